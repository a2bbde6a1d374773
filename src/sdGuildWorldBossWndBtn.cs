/*
 * Handles clicks on the guild world boss window's buttons, and OnClick picks the action from the
 * name of the GameObject it sits on. The close buttons go through sdGuildWorldBossControl. The tab
 * buttons switch the right panel of the sdGuildWorldBossWnd held in
 * sdGuildWorldBossControl.m_GuildWorldBossWnd. The buff and begin buttons send requests through
 * sdGuildWorldBossMsg, using the boss record in sdGuildWorldBossMgr.
 */
using UnityEngine;
using System;

public class sdGuildWorldBossWndBtn : MonoBehaviour {
    // Use this for initialization
    void Awake() {

    }
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Names must match exactly, so renaming a button in the scene disconnects it. A name that
    /// matches no branch does nothing.
    /// </summary>
    void OnClick()
    {
        if(this.gameObject.name == "btnWndClose")
        {
            Singleton<sdGuildWorldBossControl>.Instance.CloseGuildWorldBossWnd();
        }
        else if(this.gameObject.name == "btnRmb")
        {
            if(Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo != null)
            {
                // The buff request goes out only while m_Atk.m_Buf is 0; any other value shows a
                // message instead. Cash and NonCash are added as ulong, and the sum must reach 100
                // before the request with m_WBDBID is sent. No reply is awaited here.
                if(Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_Atk.m_Buf == 0)
                {
                    ulong PlayerMonetary = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash + Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash;
                    if(PlayerMonetary >= 100)
                    {
                        sdGuildWorldBossMsg.Send_CS_GUILD_WB_ADD_BUF_REQ(Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_WBDBID);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("您的鑽石不足！", MSGCOLOR.Yellow);
                    }
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("該活動只能鼓舞一次", MSGCOLOR.Yellow);
                }
            }
        }
        else if(this.gameObject.name == "TabRank")
        {
            if(sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
            {
                sdGuildWorldBossWnd item = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
                if(item)
                {
                    // m_iPanShow chooses the panel that ShowRightUIPanel draws: 1 here, 2 for
                    // TabAward and 3 for TabDesc. It must be set before the call.
                    item.m_iPanShow = 1;
                    item.ShowRightUIPanel();
                }
            }
        }
        else if(this.gameObject.name == "TabAward")
        {
            if(sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
            {
                sdGuildWorldBossWnd item = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
                if(item)
                {
                    item.m_iPanShow = 2;
                    item.ShowRightUIPanel();
                }
            }
        }
        else if(this.gameObject.name == "TabDesc")
        {
            if (sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
            {
                sdGuildWorldBossWnd item = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
                if(item)
                {
                    item.m_iPanShow = 3;
                    item.ShowRightUIPanel();
                }
            }
        }
        else if(this.gameObject.name == "btnBegin")
        {
            // Entering needs three things: the current level is the world map, the boss status is
            // 1, and GetLevelIDByBossTmpID returns a positive ID. Otherwise the click does nothing
            // and shows no message.
            if((sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)&& (Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_Status == 1))
            {
                int tLevelID = Singleton<sdGuildWorldBossMgr>.Instance.GetLevelIDByBossTmpID();
                if (tLevelID > 0)
                {
                    sdGuildWorldBossMsg.Send_CS_GUILD_WB_ENTER_REQ(Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_WBDBID);
                }
            }
        }
        else if(this.gameObject.name == "btnDetailClose")
        {
            // After the detail window closes, the boss model is shown again, but only if the main
            // window exists and is active.
            Singleton<sdGuildWorldBossControl>.Instance.CloseGuildWorldBossDetailWnd();
            if(sdGuildWorldBossControl.m_GuildWorldBossWnd != null)
            {
                if(sdGuildWorldBossControl.m_GuildWorldBossWnd.activeSelf == true)
                {
                    sdGuildWorldBossWnd tWorldBossWnd = sdGuildWorldBossControl.m_GuildWorldBossWnd.GetComponent<sdGuildWorldBossWnd>();
                    if(tWorldBossWnd != null)
                    {
                        tWorldBossWnd.setbossmodelVisible(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resource-load callback with the same signature as LoadTexCallback. It only writes a log line
    /// and ignores both arguments.
    /// </summary>
    public static void OnLoadFightUI(ResLoadParams param,UnityEngine.Object obj)
    {
        SDGlobal.Log("PreLoad FightUI!");
    }
}
