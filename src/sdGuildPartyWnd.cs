/*
 * Shows the guild's banquet list as a horizontal row of slots and keeps their countdowns running.
 * Awake wires the close and help buttons, reads the entry limit from config, and subscribes
 * Refresh to the guild manager's RefreshParty event. OnEnable rebuilds the slots and the join
 * counter. Refresh fills one slot per party in the manager's m_lstParty, turns any leftover slots
 * into empty ones that open the hold window, and collects each filled slot's time label into
 * lbtime_lst in list order. Update rewrites those labels once per second and depends on each
 * label's index matching its entry in m_lstParty.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;

public class sdGuildPartyWnd : MonoBehaviour {

    /// <summary>
    /// Countdown labels for the filled slots, indexed like m_lstParty; cleared and refilled by
    /// every Refresh so Update can reach them by the same index.
    /// </summary>
    List<UILabel> lbtime_lst = new List<UILabel>();

    UILabel lb_Count;
    GameObject scrollview_join;

    //最大參加宴會次數
    int m_MaxGuildPartyEnterCount;

    /// <summary>
    /// Time carried between frames; Update subtracts whole seconds instead of resetting to zero, so
    /// the fractional part is kept.
    /// </summary>
    float m_fDeltaTime = 0.0f;

    void Awake()
    {
        // Finds the window instance by its cloned object name; every later child lookup in Awake
        // starts from this root.
        GameObject guildPartyWnd = GameObject.Find("GuildParty(Clone)");

        GameObject btnClose = guildPartyWnd.transform.FindChild("FullscreenFrame").FindChild("btn_guildparty_close").gameObject;
        UIEventListener.Get(btnClose).onClick = btnClose_Click;

        // Refresh runs whenever the manager raises RefreshParty, not only when the window opens.
        Singleton<sdGuildManager>.Instance.RefreshParty += new RefreshPartyEvent(Refresh);

        lb_Count = guildPartyWnd.transform.FindChild("FullscreenFrame").FindChild("lb_count").GetComponent<UILabel>();

        scrollview_join = guildPartyWnd.transform.FindChild("panel").FindChild("scrollview").gameObject;

        //詢問
        GameObject btnIntroduce = guildPartyWnd.transform.FindChild("FullscreenFrame/btn_question").gameObject;
        UIEventListener.Get(btnIntroduce).onClick = btnIntroduce_Click;

        sdHashtable table = sdConfDataMgr.Instance().GetTable("config");
        // If the key is absent, the limit stays 0 and the counter reads as n/0.
        if (table.ContainsKey("MaxGuildPartyEnterCount"))
        {
            sdHashtable item = table["MaxGuildPartyEnterCount"] as sdHashtable;
            m_MaxGuildPartyEnterCount = int.Parse(item["value"].ToString());
        }
    }

    void btnIntroduce_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildPartyIntroduce(true);
    }

    void btnClose_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildParty(false);
    }

    void OnEnable()
    {
        ShowJoin();
    }

    void ShowJoin()
    {
        Refresh();
        RefreshPartyCount();
    }

    void RefreshPartyCount()
    {
        // Shows the manager's m_JoinPartyTimes against the configured maximum, for example 1/3.
        lb_Count.text = "可參加的會餐次數：" +
            Singleton<sdGuildManager>.Instance.m_JoinPartyTimes.ToString() + "/" + m_MaxGuildPartyEnterCount.ToString();
    }

    /// <summary>
    /// Computes what is left of a 15-minute window measured from the party's start time. The hour
    /// field is fixed at 00. Minutes and seconds are zero-padded to two digits, and a zero or
    /// negative component prints as 00. Example: a start 4 min 30 s ago gives 15:00 − 4:30 = 10:30,
    /// shown as 00:10:30. Once more than 15 minutes have passed the span is negative, so the text
    /// shows 00:00:00.
    /// </summary>
    string GetTimeLeft(DateTime serverTime, UInt64 startime)
    {
        string strLeftTime = "剩餘時間：00:";

        // The start time arrives as a server timestamp and is converted to a DateTime before
        // subtracting.
        DateTime dNow = sdGlobalDatabase.ConvertServerTimeToClientTime(startime); 
        
        TimeSpan span = serverTime - dNow;

        span = new TimeSpan(0, 15, 0) - span;

        if (span.Minutes >= 10)
        {
            strLeftTime +=span.Minutes.ToString()+":";
        }
        else if (span.Minutes > 0)
        {
            strLeftTime += "0" + span.Minutes.ToString() + ":";
        }
        else
        {
            strLeftTime += "00" + ":";
        }

        if (span.Seconds >= 10)
        {
            strLeftTime += span.Seconds.ToString();
        }
        else if (span.Seconds > 0)
        {
            strLeftTime += "0" + span.Seconds.ToString();
        }
        else
        {
            strLeftTime += "00";
        }
    
        return strLeftTime;
    }

    void Refresh()
    {
        // Unity's overloaded == reports a destroyed component as null. The event subscription can
        // still invoke this method after the window object has been destroyed, and this guard
        // stops it touching dead objects.
        if (this == null)
        {
            return;
        }

        // While the hold-party window is open, the list is not rebuilt.
        if (Singleton<sdUICharacter>.Instance.guildPartyHold != null &&
            Singleton<sdUICharacter>.Instance.guildPartyHold.activeSelf)
        {
            return;
        }

        sdHashtable table = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildparty");

        // Captured before any clones are added, so the cleanup loop below only visits slots that
        // existed when this pass began.
        int allChildCount = scrollview_join.transform.childCount;

        int i = 0;

        // item0 is the template for any missing slot, and it is also reused as the first slot.
        GameObject item0 = scrollview_join.transform.FindChild("item0").gameObject;

        DateTime serverTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;

        lbtime_lst.Clear();

        for (; i < Singleton<sdGuildManager>.Instance.m_lstParty.Count; i++)
        {
            stParty partyItem = Singleton<sdGuildManager>.Instance.m_lstParty[i];
            // Slots are matched only by the name item{i}, so slot numbering must stay in step with
            // m_lstParty.
            Transform childobj = scrollview_join.transform.FindChild("item" + i.ToString());
            GameObject itemobj = null;
            if (childobj != null)
            {
                itemobj = childobj.gameObject;
            }
            else
            {
                itemobj = GameObject.Instantiate(item0) as GameObject;
                itemobj.transform.parent = scrollview_join.transform;
                // New slots are spaced 250 units to the right of item0; for example, the slot for
                // i = 2 sits at item0.x + 500.
                itemobj.transform.localPosition = new Vector3(item0.transform.localPosition.x+250f*i, item0.transform.localPosition.y, item0.transform.localPosition.z);
                itemobj.transform.localScale = Vector3.one;
                itemobj.transform.localRotation = Quaternion.identity;
            }
            itemobj.name = "item"+i.ToString();

            GameObject Sprite_party = itemobj.transform.FindChild("Sprite_party").gameObject;
            Sprite_party.SetActive(true);

            GameObject Sprite_empty = itemobj.transform.FindChild("Sprite_empty").gameObject;
            Sprite_empty.SetActive(false);

            //每一轮的参加人数上限配置
            int MaxParticipants = 6;

            // The party type keys the guildparty table. The row's Type chooses the artwork, and
            // its MaxParticipants replaces the default.
            if (table.ContainsKey((int)partyItem.party.m_PartyType))
            {
                sdHashtable party = table[(int)partyItem.party.m_PartyType] as sdHashtable;

                //用几个专门Image实现不同会餐样式底图
                UISprite spType = itemobj.transform.FindChild("Sprite_party").FindChild("Sprite_type").GetComponent<UISprite>();

                UISprite spName = itemobj.transform.FindChild("Sprite_party").FindChild("Sprite_top").FindChild("Sprite_name").GetComponent<UISprite>();

                int iType = (int)party["Type"];
                switch (iType)
                {
                    case 1:
                        {
                            spName.spriteName = "dc5";
                            spType.spriteName = "dc18";
                            spType.width = 190;
                            spType.height = 197;
                        }
                        break;
                    case 2:
                        {
                            spName.spriteName = "dc6";
                            spType.spriteName = "dc17";
                            spType.width = 233;
                            spType.height = 214;
                        }
                        break;
                    // Any other Type leaves whatever sprites the reused or cloned slot already
                    // had.
                    default:
                        break;
                }
                MaxParticipants = (int)party["MaxParticipants"];
            }

            //立即参与
            UILabel hold_name = itemobj.transform.FindChild("Sprite_party").FindChild("hold_name").GetComponent<UILabel>();
            // m_Sponsor indexes the participant array. The name bytes are decoded as UTF-8 and NUL
            // padding is trimmed. The bracketed hex codes are NGUI colour tags.
            hold_name.text = "[dad0c8]由" + "[00ff00]" + Encoding.UTF8.GetString(partyItem.party.m_Participants[(int)partyItem.party.m_Sponsor].m_Name).Trim('\0') + 
                "[dad0c8]舉辦";
            //这里用Sprite_type也可以
            GameObject goJoin = itemobj.transform.FindChild("Sprite_party").FindChild("Sprite_type").gameObject;
            // Clicking the artwork joins the party or opens it; JoinParty finds the index from
            // this object's grandparent name.
            UIEventListener.Get(goJoin).onClick = JoinParty;

            UISprite sp_progress = itemobj.transform.FindChild("Sprite_party").FindChild("Sprite_progress").GetComponent<UISprite>();
            // Bar width reaches 195 for a full party. 195f forces float math: for example, 3 of 6
            // gives 97.5, which truncates to 97.
            sp_progress.width = (int)(195f * partyItem.party.m_Count / MaxParticipants);

            UILabel LabelPerson = itemobj.transform.FindChild("Sprite_party").FindChild("Sprite_progress").FindChild("Label").GetComponent<UILabel>();

            LabelPerson.text = partyItem.party.m_Count.ToString() + "/" + MaxParticipants.ToString();

            //剩余时间
            UILabel labelTime = itemobj.transform.FindChild("Sprite_party").FindChild("Label_time").GetComponent<UILabel>();

            // Added in loop order so that lbtime_lst[i] matches m_lstParty[i].
            lbtime_lst.Add(labelTime);

            labelTime.text = GetTimeLeft(serverTime, partyItem.party.m_StartTime);
        }

        //找出没要的那些个obj
        for(; i < allChildCount; i ++ )
        {
            Transform childobj = scrollview_join.transform.FindChild("item" + i.ToString());
            if (childobj != null)
            {
                GameObject Sprite_party = childobj.FindChild("Sprite_party").gameObject;
                Sprite_party.SetActive(false);

                GameObject Sprite_empty = childobj.FindChild("Sprite_empty").gameObject;
                Sprite_empty.SetActive(true);

                GameObject go = childobj.FindChild("Sprite_empty").gameObject;
                UIEventListener.Get(go).onClick = HoldParty;
            }
        }
    }

    void HoldParty(GameObject obj)
    {
        // Holding a banquet requires level 30; a lower character gets a warning line and nothing
        // opens.
        if(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level < 30)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("角色等級達到30級才能舉辦大餐！", MSGCOLOR.Yellow);

            return;
        }

        //自己组建聚餐
        Singleton<sdUICharacter>.Instance.ShowGuildPartyHoldWnd(true);
    }

    void JoinParty(GameObject obj)
    {
        // The clicked Sprite_type sits under Sprite_party under the slot, so two parents up is the
        // slot named item{n}.
        GameObject goItem = obj.transform.parent.parent.gameObject;

        string itemName = goItem.name;

        // Drops the four-letter item prefix, for example item3 becomes 3.
        itemName = itemName.Substring(4);

        int nIndex = int.Parse(itemName);

        // Scanned before the range check: if the player is already in any other party, the click
        // is refused.
        for (int k = 0; k < Singleton<sdGuildManager>.Instance.m_lstParty.Count; k++)
        {
            if (Singleton<sdGuildManager>.Instance.m_lstParty[k].bIn && k != nIndex)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("您已經參加其他宴會！", MSGCOLOR.Yellow);
                return;
            }
        }

        if (nIndex < 0 || nIndex >= Singleton<sdGuildManager>.Instance.m_lstParty.Count)
        {
            return;
        }

        // If the player is already in this party, its detail view opens by UID instead of sending
        // another enter request.
        if (Singleton<sdGuildManager>.Instance.m_lstParty[nIndex].bIn)
        {
            Singleton<sdUICharacter>.Instance.ShowGuildPartyDetail(true,
                Singleton<sdGuildManager>.Instance.m_lstParty[nIndex].party.m_UID, false);
        }
        else
        {
            //加入聚餐
            sdGuildMsg.Send_CS_GUILD_PARTY_ENTER_REQ(Singleton<sdGuildManager>.Instance.m_lstParty[nIndex].party.m_UID);
        }
    }

    void Update()
    {
        m_fDeltaTime += Time.deltaTime;

        //面板每秒1次刷新
        if (m_fDeltaTime >= 1.0f)
        {
            // Subtracting keeps the overflow; for example, 0.98 + 0.05 = 1.03 leaves 0.03 toward
            // the next tick.
            m_fDeltaTime -= 1.0f;

            DateTime serverTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;

            //刷新每一个time上的逻辑
            for (int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstParty.Count; i++)
            {
                // Skips entries that have no label yet, which happens when the party list has
                // grown since the last Refresh.
                if (lbtime_lst.Count > i)
                {
                    lbtime_lst[i].text = GetTimeLeft(serverTime, Singleton<sdGuildManager>.Instance.m_lstParty[i].party.m_StartTime);
                }
            }
        }
    }
}
