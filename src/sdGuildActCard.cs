/*
 * Drives one guild activity card. sdGuildActWnd calls ReflashCardUI with a config row ID and a
 * gray flag. That call fills the icon, name and open-days text from the m_guildActDB row, tints
 * the card through ShowGrayUI and rebinds the red dot for some activity item IDs. The item ID
 * found in that lookup is what a later click uses: a gray card only shows a notice, while an
 * active card goes through the static OnClickActCard.
 */
using System.Collections.Generic;
using UnityEngine;


public class sdGuildActCard : MonoBehaviour
{
    /// <summary>
    /// Set by sdGuildActWnd to the card's pool position when the card is created; nothing in this
    /// class reads it.
    /// </summary>
    public int index;

    /// <summary>
    /// Config row ID (iUID) this card shows; 0 means the card is cleared and hidden.
    /// </summary>
    private int iActID;

    /// <summary>
    /// Activity item ID copied from the matched config row; it picks the click target and the
    /// red-dot type, and stays 0 when no row matches.
    /// </summary>
    private int iActItemID;

    /// <summary>
    /// True while the card is drawn as not open today; it starts true, so a card that was never
    /// refreshed is treated as closed.
    /// </summary>
    private bool bGray = true;

    public GameObject bg;

    public GameObject card;

    public GameObject name;

    public GameObject time;

    public GameObject dot;

    public int GetActID()
    {
        return iActID;
    }

    /// <summary>
    /// Returns the gray flag itself, so true means the card is drawn as closed.
    /// </summary>
    public bool GetIsActive()
    {
        return bGray;
    }

    // Update is called once per frame
    private void Update()
    {
    }

    /// <summary>
    /// Closed cards only show a yellow notice line; open cards dispatch on the item ID found by the
    /// last refresh.
    /// </summary>
    private void OnClick()
    {
        if (gameObject)
        {
            if (bGray)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("該活動今天未開啟！", MSGCOLOR.Yellow);
            }
            else
            {
                OnClickActCard(iActItemID);
            }
        }
    }

    public void ReflashCardUI(int id, bool bHuise)
    {
        // ID 0 resets both IDs, still applies the gray flag and tint, then hides the card;
        // sdGuildActWnd passes 0 for spare cards.
        if (id == 0)
        {
            iActID = 0;
            iActItemID = 0;
            bGray = bHuise;
            ShowGrayUI();
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        iActID = id;
        // Reset before the lookup so a reused card whose ID is missing from the table does not
        // keep the previous item ID.
        iActItemID = 0;
        bGray = bHuise;
        ShowGrayUI();

        List<ActCenterItem> dbList = sdConfDataMgr.Instance().m_guildActDB;
        var timestr = string.Empty;
        var currUID = 0;
        // Linear search on iUID where only the first match is used; each widget is filled only if
        // it is assigned.
        for(int i = 0; i < dbList.Count; ++i)
        {
            var data = dbList[i];
            currUID = data.iUID;
            if(currUID == id)
            {
                if (card) card.GetComponent<UISprite>().spriteName = data.strIcon;
                if (name) name.GetComponent<UILabel>().text = data.strActName;
                if (time)
                {
                    timestr = GetTimeString(data);
                    time.GetComponent<UILabel>().text = timestr;
                }
                iActItemID = data.iActID;
                break;
            }
        }

        if (dot != null)
        {
            // For item IDs 1002 to 1004 the dot's sdNewInfo is removed and its old type cleared
            // before the type changes. It is then registered under the new type and the matching
            // manager recomputes the dot. Any other ID, including 0 after a failed lookup, hides
            // the dot.
            if(iActItemID == 1002)
            {
                /* 帮会boss红点 */
                var info = dot.GetComponent<sdNewInfo>();
                Singleton<sdNewInfoMgr>.Instance.RemoveItem(info);
                Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(info.type);

                info.type = NewInfoType.Type_GuildActivity_Boss;
                Singleton<sdNewInfoMgr>.Instance.Register(info);
                Singleton<sdGuildBossMgr>.Instance.RefreshRedPoint();
            }
            else if( iActItemID == 1003)
            {
                /* 世界boss红点 */
                var info = dot.GetComponent<sdNewInfo>();
                Singleton<sdNewInfoMgr>.Instance.RemoveItem(info);
                Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(info.type);

                info.type = NewInfoType.Type_GuildWorldBoss;
                Singleton<sdNewInfoMgr>.Instance.Register(info);
                Singleton<sdGuildWorldBossMgr>.Instance.CreateGuildWorldBossRedPoint();
            }
            else if (iActItemID == 1004)
            {
                /* 联盟争夺战红点 */
                var info = dot.GetComponent<sdNewInfo>();
                Singleton<sdNewInfoMgr>.Instance.RemoveItem(info);
                Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(info.type);

                info.type = NewInfoType.Type_GuildMine;
                Singleton<sdNewInfoMgr>.Instance.Register(info);
                Singleton<sdGuildMineMgr>.Instance.CreateGuildMineRedPoint();
            }
            else
            {
                dot.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Gray gives 50% grey frames and 0.7-alpha text; active gives white frames and opaque text,
    /// with the same text hues in both states.
    /// </summary>
    public void ShowGrayUI()
    {
        var unactframec = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        var unactfont1c = new Color(1.0f, 200f / 255f, 0, 0.7f);
        var unactfont2c = new Color(1.0f, 223f / 255f, 176f / 255f, 0.7f);

        var actframec = new Color(1, 1, 1, 1.0f);
        var actfont1c = new Color(1.0f, 200f / 255f, 0, 1.0f);
        var actfont2c = new Color(1.0f, 223f / 255f, 176f / 255f, 1.0f);

        if (bGray)
        {
            if (bg) bg.GetComponent<UISprite>().color = unactframec;
            if (card) card.GetComponent<UISprite>().color = unactframec;
            if (name) name.GetComponent<UILabel>().color = unactfont1c;
            if (time) time.GetComponent<UILabel>().color = unactfont2c;
        }
        else
        {
            if (bg) bg.GetComponent<UISprite>().color = actframec;
            if (card) card.GetComponent<UISprite>().color = actframec;
            if (name) name.GetComponent<UILabel>().color = actfont1c;
            if (time) time.GetComponent<UILabel>().color = actfont2c;
        }
    }

    /// <summary>
    /// Checks the flags from iOpenTime1 to iOpenTime7 in order, and only a value of 1 counts. Each
    /// enabled day is appended, with a comma before every day but the first. Flags 1 and 3 give the
    /// prefix, day one, a comma, day three and the suffix. All seven set replaces the text with the
    /// every-day string, and none set replaces it with the not-open string.
    /// </summary>
    public string GetTimeString(ActCenterItem item)
    {
        string timeStr = "每週";
        bool isStart = false;
        int count = 0;
        if (item.iOpenTime1 == 1)
        {
            timeStr += "一";
            isStart = true;
            count++;
        }
        if (item.iOpenTime2 == 1)
        {
            if (isStart)
            {
                timeStr += ",二";
            }
            else
            {
                timeStr += "二";
                isStart = true;
            }
            count++;
        }
        if (item.iOpenTime3 == 1)
        {
            if (isStart)
            {
                timeStr += ",三";
            }
            else
            {
                timeStr += "三";
                isStart = true;
            }
            count++;
        }
        if (item.iOpenTime4 == 1)
        {
            if (isStart)
            {
                timeStr += ",四";
            }
            else
            {
                timeStr += "四";
                isStart = true;
            }
            count++;
        }
        if (item.iOpenTime5 == 1)
        {
            if (isStart)
            {
                timeStr += ",五";
            }
            else
            {
                timeStr += "五";
                isStart = true;
            }
            count++;
        }
        if (item.iOpenTime6 == 1)
        {
            if (isStart)
            {
                timeStr += ",六";
            }
            else
            {
                timeStr += "六";
                isStart = true;
            }
            count++;
        }
        if (item.iOpenTime7 == 1)
        {
            if (isStart)
            {
                timeStr += ",日";
            }
            else
            {
                timeStr += "日";
                isStart = true;
            }
            count++;
        }
        timeStr += "開放";
        if (count == 7)
        {
            timeStr = "每天開放";
        }
        else if (count == 0)
        {
            timeStr = "暫未開放";
        }
        return timeStr;
    }

    /// <summary>
    /// Static, so callers can open an activity by item ID without a card. IDs 1001 to 1004 each
    /// open their own window, and any other ID shows the config's in-development string.
    /// </summary>
    public static void OnClickActCard(int iActItemID)
    {
        if (iActItemID == 1001)
        {
            Singleton<sdUICharacter>.Instance.ShowGuildPrayWnd(true);
        }
        else if (iActItemID == 1002)
        {
            Singleton<sdGuildBossControl>.Instance.ActiveGuildBossListWnd(null);
        }
        else if (iActItemID == 1003)
        {
            Singleton<sdGuildWorldBossControl>.Instance.ActiveGuildWorldBossWnd(null);
        }
        else if (iActItemID == 1004)
        {
            Singleton<sdGuildMineControl>.Instance.ActiveGuildMineWnd(null);
        }
        else
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("InDevelop"), MSGCOLOR.Yellow);
        }
    }
}
