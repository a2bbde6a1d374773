/*
 * Routes clicks from several guild boss UI buttons that share this script, choosing the action by
 * the clicked GameObject's exact name. It can close the boss list window, act on a boss card's
 * enter button, close or step back from the boss window, switch the boss window's right-hand tab,
 * or ask to enter a boss fight. The window references it reads are the static fields on
 * sdGuildBossControl. The enter button acts on the iCanClick code that
 * sdGuildBossCard.ReflashCardUI stores, so it works correctly only after the card has been
 * refreshed. Renaming a button in the prefab silently turns its branch off.
 */
using UnityEngine;

/// <summary>
/// sdGuildBossBtn 
/// 工会 各个按钮功能
/// </summary>
public class sdGuildBossBtn : MonoBehaviour
{
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Only one branch runs per click, picked by an exact match on gameObject.name; a name that
    /// matches no branch does nothing.
    /// </summary>
    void OnClick()
    {
        if (gameObject.name == "gbListClose")
        {
            // CloseGuildBossListWnd dereferences m_GuildBossListWnd without checking it, so this
            // null guard is what keeps a close before the first load from throwing.
            if (sdGuildBossControl.m_GuildBossListWnd != null)
            {
                sdGuildBossControl.CloseGuildBossListWnd();
            }
            // In any level other than the main city or world map, closing the list also leaves
            // that level for the world map, so closing the window is also how the player exits the
            // level.
            if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.MainCity &&
                sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
            {
                //退到大地图
                Singleton<sdUICharacter>.Instance.TuiTu_To_WorldMap();
            }
        }
        else if (gameObject.name == "btnEnter")
        {
            // The enter button must be a direct child of its card; if the parent has no
            // sdGuildBossCard, the click does nothing.
            sdGuildBossCard card = gameObject.transform.parent.gameObject.GetComponent<sdGuildBossCard>();
            if (card != null)
            {
                // The codes come from ReflashCardUI: 0 is unset or not summoned, 1 lets an officer
                // summon, 2 lets the player enter the fight, and 3 only opens the boss window to
                // view it. Unlike the card's own OnClick, code 1 here asks to summon instead of
                // opening the window.
                if (card.iCanClick == 0)
                {
                    //该BOSS暂未召唤
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("該BOSS暫未召喚！", MSGCOLOR.Red);
                }
                else if (card.iCanClick == 1)
                {
                    //可以召唤
                    string str = "你確定要消耗" + card.iCost.ToString() + "公會活躍度召喚該BOSS?";
                    // CallBoss runs only when the player confirms. It checks rank, guild level,
                    // activity, boss state and remaining summons again before it sends the summon
                    // request.
                    Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(str, card.CallBoss, null, 0, -710.0f);
                }
                else if (card.iCanClick == 2 || card.iCanClick == 3)
                {
                    //进入BOSS界面
                    Singleton<sdGuildBossControl>.Instance.ActiveGuildBossWnd(null, card.m_iBossTID);
                }
            }
        }
        else if (gameObject.name == "guildbossWndClose")
        {
            // In the main city or world map, closing just hides the boss window. Elsewhere,
            // closing hides it and shows the boss list again, loading the list first if it has
            // never been created.
            if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.MainCity ||
                sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
            {
                //退出
                if (sdGuildBossControl.m_GuildBossWnd != null)
                {
                    sdGuildBossControl.CloseGuildBossWnd();
                }
            }
            else
            {
                //返回
                if (sdGuildBossControl.m_GuildBossWnd != null)
                {
                    sdGuildBossControl.CloseGuildBossWnd();
                }
                Singleton<sdGuildBossControl>.Instance.ActiveGuildBossListWnd(null);
            }
        }
        else if (gameObject.name == "TabAward")
        {
            // Each of the three tabs sets m_iPanShow (1 award, 2 rank, 3 description) and redraws
            // the right panel, but only while the boss window exists and is active.
            if (sdGuildBossControl.m_GuildBossWnd != null)
            {
                if (sdGuildBossControl.m_GuildBossWnd.activeSelf)
                {
                    sdGuildBossWnd gbs = sdGuildBossControl.m_GuildBossWnd.GetComponent<sdGuildBossWnd>();
                    if (gbs)
                    {
                        gbs.m_iPanShow = 1;
                        gbs.ShowRightUIPanel();
                    }
                }
            }
        }
        else if (gameObject.name == "TabRank")
        {
            if (sdGuildBossControl.m_GuildBossWnd != null)
            {
                if (sdGuildBossControl.m_GuildBossWnd.activeSelf)
                {
                    sdGuildBossWnd gbs = sdGuildBossControl.m_GuildBossWnd.GetComponent<sdGuildBossWnd>();
                    if (gbs)
                    {
                        gbs.m_iPanShow = 2;
                        gbs.ShowRightUIPanel();
                    }
                }
            }
        }
        else if (gameObject.name == "TabDesc")
        {
            if (sdGuildBossControl.m_GuildBossWnd != null)
            {
                if (sdGuildBossControl.m_GuildBossWnd.activeSelf)
                {
                    sdGuildBossWnd gbs = sdGuildBossControl.m_GuildBossWnd.GetComponent<sdGuildBossWnd>();
                    if (gbs)
                    {
                        gbs.m_iPanShow = 3;
                        gbs.ShowRightUIPanel();
                    }
                }
            }
        }
        else if (gameObject.name == "btnBegin")
        {
            if (sdGuildBossControl.m_GuildBossWnd != null)
            {
                if (sdGuildBossControl.m_GuildBossWnd.activeSelf)
                {
                    sdGuildBossWnd gbs = sdGuildBossControl.m_GuildBossWnd.GetComponent<sdGuildBossWnd>();
                    if (gbs)
                    {
                        // Entry is allowed only in states 1 and 3, the summoned states; any other
                        // state shows the "cannot challenge yet" line.
                        if (gbs.bossServerItem.m_State == 1 || gbs.bossServerItem.m_State == 3) //BOSS被召唤
                        {
                            ulong dbid = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
                            int iAttackCount = 0;
                            // Finds the current character's attack count among the first m_Count
                            // participants. A player who is not listed counts as zero attacks.
                            for (int i = 0; i < gbs.bossServerItem.m_Count; i++)
                            {
                                HeaderProto.SBossParticipant p = gbs.bossServerItem.m_Participants[i];
                                if (p.m_RoleDBID == dbid)
                                {
                                    iAttackCount = p.m_AttackCount;
                                    break;
                                }
                            }
                            // Example: with an attack limit of 3, a player with 2 attacks passes
                            // (3 > 2); with 3 attacks the "no challenges left" line is shown. The
                            // level check runs only after this one.
                            if (gbs.bossLevelItem.iAttackCount > iAttackCount)//还有挑战次数
                            {
                                if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= gbs.bossLevelItem.iPlayerLevel)
                                {
                                    //进入战斗申请
                                    sdGuildBossMsg.Send_CS_GUILD_BOSS_ENTER_REQ(gbs.bossServerItem.m_UID);
                                }
                                else
                                {
                                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您的等級不足，無法挑戰！", MSGCOLOR.Yellow);
                                }
                            }
                            else
                            {
                                Singleton<sdUICharacter>.Instance.ShowMsgLine("挑戰次數已用完！", MSGCOLOR.Red);
                            }
                        }
                        else
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("暫時不能挑戰該BOSS！", MSGCOLOR.Red);
                        }
                    }
                }
            }
        }

    }
}
