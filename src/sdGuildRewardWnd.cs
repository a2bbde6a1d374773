/*
 * Shows the guild war rewards as a vertical list of rows, one per rank band. Awake wires closing
 * to both the close button and the grey background, wires both tab buttons to Rank_Click, and
 * keeps item0 as the row template. Open selects the rank tab and calls Refresh(0); Rank_Click
 * calls Refresh with 0 for bt_rank and 1 for bt_season. Refresh picks a weekly or monthly config
 * table, using the cross-server table when the manager's flag is set. It shows only the rows for
 * the current month and hides rows left over from a longer list.
 */
using System;
using UnityEngine;

public class sdGuildRewardWnd : MonoBehaviour
{
    Transform m_panel;
    GameObject m_template;

    int m_nType;

    /// <summary>
    /// Vertical gap between rows; for example, row 2 is placed 300 below item0.
    /// </summary>
    float m_fSpaceY = 150;

    void Awake()
    {
        //点击关闭;
		GameObject closeBtn = transform.FindChild("Sprite/btn_close").gameObject;
        UIEventListener.Get(closeBtn).onClick = Close_Click;

		GameObject bgGrey = transform.FindChild("bg_grey").gameObject;
		UIEventListener.Get(bgGrey).onClick = Close_Click;

        GameObject goRank = transform.FindChild("bt_rank").gameObject;
        UIEventListener.Get(goRank).onClick = Rank_Click;
        GameObject goSeason = transform.FindChild("bt_season").gameObject;
        UIEventListener.Get(goSeason).onClick = Rank_Click;

        m_panel = transform.FindChild("Sprite/panel");

        m_template = m_panel.FindChild("item0").gameObject;
    }

    void Rank_Click(GameObject obj)
    {
        if (obj.name == "bt_rank")
        {
            Refresh(0);
        }
        else
        {
            Refresh(1);
        }

        // After refreshing, the clicked button's sdRadioButton handles the click itself.
        obj.GetComponent<sdRadioButton>().OnClick();
    }

    public void Close_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildRewardWnd(false);
    }

    public void Open()
    {
        transform.FindChild("bt_rank").GetComponent<sdRadioButton>().OnClick();
        Refresh(0);
    }

    public void Refresh(int nType)
    {
        m_nType = nType;

        sdHashtable tableRank = null;
        if (nType == 0)
        {
            if (Singleton<sdGuildManager>.Instance.m_bGuildWarCrossServer)
            {
                tableRank = sdConfDataMgr.Instance().GetTable("dmdsguildpvpconfig.crossguildpvpweekgift");
            }
            else
            {
                tableRank = sdConfDataMgr.Instance().GetTable("dmdsguildpvpconfig.guildpvpweekgift");
            }
        }
        else
        {
            if (Singleton<sdGuildManager>.Instance.m_bGuildWarCrossServer)
            {
                tableRank = sdConfDataMgr.Instance().GetTable("dmdsguildpvpconfig.crossguildpvpmonthgifts");
            }
            else
            {
		        tableRank = sdConfDataMgr.Instance().GetTable("dmdsguildpvpconfig.guildpvpmonthgifts");
            }
        }

        // From 22:00 onward, the month is taken from the next day. For example, 22:30 on 31 March
        // selects April's rows.
        DateTime dt = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        if (dt.Hour >= 22)
        {
            dt = dt.AddDays(1);
        }

        int i = 0;
        for (int k = 0; k < tableRank.Count; k++)
        {
            sdHashtable item = tableRank.ValueByIndex(k) as sdHashtable;
            int Index = int.Parse(item["Index"].ToString());
            // Each row's Index holds a month number; rows for other months are skipped and use no
            // slot.
            if (Index != dt.Month)
            {
                continue;
            }
            // Rows reuse children named item{i}, where i counts only matching rows; item0 is the
            // template itself.
            Transform child = m_panel.FindChild("item" + i.ToString());
            if (child == null)
            {
                GameObject go = GameObject.Instantiate(m_template) as GameObject;
                child = go.transform;
                child.transform.parent = m_panel;
                child.transform.localPosition = new Vector3(m_template.transform.localPosition.x, m_template.transform.localPosition.y - m_fSpaceY * i, m_template.transform.localPosition.z);
                child.transform.localScale = Vector3.one;
                child.transform.localRotation = Quaternion.identity;

                child.name = string.Format("item" + i.ToString());
            }
            child.gameObject.SetActive(true);
            // Ranks are stored from 0 and shown from 1; for example, a stored band of 0 to 0
            // displays as first place.
            int RankStart = (int)item["RankStart"] + 1;
            int RankEnd = (int)item["RankEnd"] + 1;
            // A band starting at place 1 to 3 shows a rank sprite named after RankStart, such as
            // if-n2. Other bands show a text label with either a single place or a range.
            if (RankStart <= 3)
            {
                child.transform.FindChild("Sprite_rank").gameObject.SetActive(true);
                child.transform.FindChild("Label_reward1").gameObject.SetActive(false);
                UISprite rank = child.transform.FindChild("Sprite_rank").GetComponent<UISprite>();
                rank.spriteName = "if-n" + RankStart.ToString();
            }
            else if (RankStart == RankEnd)
            {
                child.transform.FindChild("Sprite_rank").gameObject.SetActive(false);
                child.transform.FindChild("Label_reward1").gameObject.SetActive(true);
                child.transform.FindChild("Label_reward1").GetComponent<UILabel>().text = "第" + RankStart.ToString() + "名";
            }
            else
            {
                child.transform.FindChild("Sprite_rank").gameObject.SetActive(false);
                child.transform.FindChild("Label_reward1").gameObject.SetActive(true);
                child.transform.FindChild("Label_reward1").GetComponent<UILabel>().text = "第" + RankStart.ToString() + "-" + RankEnd.ToString() + "名";
            }
            
            // Slots 0 to 2 read the columns Item1 to Item3; a zero ID or zero count hides that
            // icon.
            for (int slot = 0; slot <= 2; slot++)
            {
                sdItemIcon_1 icon = child.transform.FindChild("item" + slot.ToString()).GetComponent<sdItemIcon_1>();
                icon.panelType = PanelType.Panel_PVPRankReward;
                int ItemID = (int)item["Item" + (slot + 1).ToString() + ".ItemID"];
                int Amount = (int)item["Item" + (slot + 1).ToString() + ".Count"];
                if (ItemID == 0 || Amount == 0)
                {
                    icon.gameObject.SetActive(false);
                }
                else
                {
                    icon.gameObject.SetActive(true);
                    icon.SetInfo((UInt64)ItemID, Amount);
                }
            }

            i++;
        }

        // Hides the rows after the last match; if no row matches, even item0 is hidden.
        for (; i < m_panel.childCount; i++)
        {
            Transform child = m_panel.FindChild("item" + i.ToString());
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
        }
    }
}
