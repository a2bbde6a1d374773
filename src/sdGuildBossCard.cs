/*
 * Shows and handles one boss in the guild boss list. ReflashCardUI combines the boss's config
 * template from sdConfDataMgr, its server record from sdGuildBossMgr, the player's guild position
 * and level, and this character's attack count. From these it fills the labels, picks the enter
 * button's word sprite, toggles the effect, and stores a click code in iCanClick. The card's own
 * OnClick and the enter-button branch in sdGuildBossBtn both act on that code. CallBoss checks
 * every summon condition before it sends the open request. m_iBossTID, iCanClick and iCost are
 * rewritten on each refresh, so they reflect the last refresh rather than live data.
 */
using UnityEngine;

public class sdGuildBossCard : MonoBehaviour
{
    /// <summary>
    /// Config template ID of the boss on this card; 0 means the card is unused and hidden.
    /// </summary>
    public int m_iBossTID = 0;
    /// <summary>
    /// Click code set by ReflashCardUI: 0 no action (unset or not summoned), 1 an officer may
    /// summon, 2 the player may enter the fight, 3 view only.
    /// </summary>
    public int iCanClick = 0;
    /// <summary>
    /// Guild activity cost copied from the template at refresh; it appears in the confirmation text
    /// and CallBoss compares it with the guild's activity.
    /// </summary>
    public int iCost = 0;

    public GameObject title1;
    public GameObject title2;
    public GameObject card;
    public GameObject bg;
    /// <summary>
    /// Inside this class, name means this label field and not the object's name, which is why the
    /// code uses gameObject.name for the object.
    /// </summary>
    public GameObject name;
    public GameObject lbmoney;
    public GameObject money;
    public GameObject lbCost;
    public GameObject lbnumber;
    public GameObject lbzhcs;
    public GameObject level;
    public GameObject btnEnter;
    public GameObject needLevel;
    public GameObject effect;
    /// <summary>
    /// Position of this card in the list, set by sdGuildBossListWnd when it creates the card and
    /// reset to -1 when the card is hidden.
    /// </summary>
    public int index = -1;

    private void Awake()
    {
    }

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    /// <summary>
    /// A click on the card body. Unlike the enter button, code 1 opens the boss window here instead
    /// of asking to summon. Code 2 checks the player level against the template again, and does
    /// nothing if the template is missing.
    /// </summary>
    private void OnClick()
    {
        if (gameObject.activeSelf)
        {
            if (iCanClick == 0)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("該BOSS暫未召喚！", MSGCOLOR.Red);
            }
            else if (iCanClick == 1)
            {
                Singleton<sdGuildBossControl>.Instance.ActiveGuildBossWnd(null, m_iBossTID);
            }
            else if (iCanClick == 2)
            {
                GuildBossLevelItem bossLevelItem = sdConfDataMgr.Instance().GetGuildBossLevelItem(m_iBossTID);
                if (bossLevelItem == null)
                {
                    return;
                }
                if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= bossLevelItem.iPlayerLevel)
                {
                    Singleton<sdGuildBossControl>.Instance.ActiveGuildBossWnd(null, m_iBossTID);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您的等級不足，無法挑戰！", MSGCOLOR.Yellow);
                }
            }
            else if (iCanClick == 3)
            {
                Singleton<sdGuildBossControl>.Instance.ActiveGuildBossWnd(null, m_iBossTID);
            }
        }
    }

    //iBossTID==0表示未更新
    public void ReflashCardUI(int iBossTID)
    {
        // A TID of 0 or less clears the card's state and hides it; the list uses this for cards
        // beyond the configured bosses.
        if (iBossTID <= 0)
        {
            #region 未更新
            m_iBossTID = 0;
            index = -1;
            iCanClick = 0;
            iCost = 0;
            gameObject.SetActive(false);
            #endregion
        }
        else
        {
            m_iBossTID = iBossTID;
            // Resetting the code and cost before the lookups means that a missing template or
            // server record returns with the card visible, clicks reporting "not summoned", and
            // labels and effect keeping their previous contents.
            iCanClick = 0;
            iCost = 0;
            gameObject.SetActive(true);

            bool bEffect = false;
            GuildBossLevelItem bossLevelItem = sdConfDataMgr.Instance().GetGuildBossLevelItem(m_iBossTID);
            if (bossLevelItem == null)
            {
                return;
            }
            HeaderProto.SGuildBoss bossServerItem = Singleton<sdGuildBossMgr>.Instance.GetGuildBossByTID(m_iBossTID);
            if (bossServerItem == null)
            {
                return;
            }
            iCost = bossLevelItem.iCostGuildActivity;
            bool bPriKey = false;
            // Only the president or vice president get the summon path; every other position sees
            // codes 2 or 3 only.
            if (Singleton<sdGuildManager>.Instance.m_position == HeaderProto.EGuildPosition.EGuildPosition_President
                || Singleton<sdGuildManager>.Instance.m_position == HeaderProto.EGuildPosition.EGuildPosition_VicePresident)
            {
                bPriKey = true;
            }

            #region
            if (name)
            {
                name.GetComponent<UILabel>().text = bossLevelItem.strName;
            }
            if (card)
            {
                card.GetComponent<UISprite>().spriteName = bossLevelItem.strIcon;
            }
            if (lbCost)
            {
                lbCost.GetComponent<UILabel>().text = bossLevelItem.iCostGuildActivity.ToString();
            }
            // Summons left. Example: iSummonCount 2 and m_SummonCount 1 give 1; a server count
            // above the limit is clamped to 0.
            int iCalTime = bossLevelItem.iSummonCount - bossServerItem.m_SummonCount;
            if (iCalTime < 0)
            {
                iCalTime = 0;
            }
            ulong dbid = Singleton<sdGlobalDatabase>.Instance.mainChar.DBID;
            int iAttackCount = 0;
            // Same participant lookup as the enter button: this character's attack count, or 0 if
            // it is not listed.
            for (int i = 0; i < bossServerItem.m_Count; i++)
            {
                HeaderProto.SBossParticipant p = bossServerItem.m_Participants[i];
                if (p.m_RoleDBID == dbid)
                {
                    iAttackCount = p.m_AttackCount;
                    break;
                }
            }
            // Example: a limit of 3 with 1 attack used shows "2/3"; usage above the limit is
            // clamped to show 0.
            int iLeaveAttackCount = bossLevelItem.iAttackCount - iAttackCount;
            if (iLeaveAttackCount < 0)
            {
                iLeaveAttackCount = 0;
            }
            if (level)
            {
                //需要公会等级
                level.GetComponent<UILabel>().text = "公會" + bossLevelItem.iNeedGuildLevel.ToString() + "級可召喚";
                // The label turns white once the guild level meets the requirement, and red-orange
                // (232, 63, 18) otherwise; the player-level label below follows the same rule.
                if (Singleton<sdGuildManager>.Instance.m_level >= bossLevelItem.iNeedGuildLevel)
                {
                    level.GetComponent<UILabel>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                }
                else
                {
                    level.GetComponent<UILabel>().color = new Color(232.0f / 255.0f, 63.0f / 255.0f, 18.0f / 255.0f, 1.0f);
                }
            }
            if (needLevel)
            {
                //需要玩家等级
                needLevel.GetComponent<UILabel>().text = "挑戰需達到Lv." + bossLevelItem.iPlayerLevel.ToString();
                if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= bossLevelItem.iPlayerLevel)
                {
                    needLevel.GetComponent<UILabel>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                }
                else
                {
                    needLevel.GetComponent<UILabel>().color = new Color(232.0f / 255.0f, 63.0f / 255.0f, 18.0f / 255.0f, 1.0f);
                }
            }
            #endregion
            #region
            // Officer branch. In state 6 (not summoned) with summons left, the card shows the
            // summon count with the "Tkq" word and gets code 1. With no summons left it shows
            // attacks left with "Tck" and gets code 3.
            if (bPriKey) //有权限
            {
                if (bossServerItem.m_State == 6) //未召唤
                {
                    if (iCalTime > 0)
                    {
                        if (lbnumber)
                        {
                            lbnumber.GetComponent<UILabel>().text = "召喚次數:";
                        }
                        if (lbzhcs)
                        {
                            lbzhcs.GetComponent<UILabel>().text = iCalTime.ToString() + "/" + bossLevelItem.iSummonCount.ToString();
                            if (iCalTime == 0)
                            {
                                lbzhcs.GetComponent<UILabel>().color = Color.red;
                            }
                            else
                            {
                                lbzhcs.GetComponent<UILabel>().color = Color.green;
                            }
                        }
                        if (btnEnter)
                        {
                            btnEnter.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tkq";
                            btnEnter.SetActive(true);
                        }
                        iCanClick = 1;
                    }
                    else
                    {
                        if (lbnumber)
                        {
                            lbnumber.GetComponent<UILabel>().text = "挑戰次數:";
                        }
                        if (lbzhcs)
                        {
                            lbzhcs.GetComponent<UILabel>().text = iLeaveAttackCount.ToString() + "/" + bossLevelItem.iAttackCount.ToString();
                            if (iLeaveAttackCount == 0)
                            {
                                lbzhcs.GetComponent<UILabel>().color = Color.red;
                            }
                            else
                            {
                                lbzhcs.GetComponent<UILabel>().color = Color.green;
                            }
                        }
                        if (btnEnter)
                        {
                            btnEnter.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tck";
                            btnEnter.SetActive(true);
                        }
                        iCanClick = 3;
                    }
                }
                else if (bossServerItem.m_State == 1 || bossServerItem.m_State == 3) //已召唤
                {
                    // The card is enterable (code 2, "Tjs" word) only while attacks remain and the
                    // base-prop level meets iPlayerLevel; otherwise it is view only. bEffect is
                    // set only when btnEnter exists.
                    if (bossLevelItem.iAttackCount > iAttackCount && Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level >= bossLevelItem.iPlayerLevel)
                    {
                        if (btnEnter)
                        {
                            bEffect = true;
                            btnEnter.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tjs";
                            btnEnter.SetActive(true);
                        }
                        iCanClick = 2;
                    }
                    else
                    {
                        if (btnEnter)
                        {
                            btnEnter.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tck";
                            btnEnter.SetActive(true);
                        }
                        iCanClick = 3;
                    }
                    if (lbnumber)
                    {
                        lbnumber.GetComponent<UILabel>().text = "挑戰次數:";
                    }
                    if (lbzhcs)
                    {
                        lbzhcs.GetComponent<UILabel>().text = iLeaveAttackCount.ToString() + "/" + bossLevelItem.iAttackCount.ToString();
                        if (iLeaveAttackCount == 0)
                        {
                            lbzhcs.GetComponent<UILabel>().color = Color.red;
                        }
                        else
                        {
                            lbzhcs.GetComponent<UILabel>().color = Color.green;
                        }
                    }
                }
                else
                {
                    if (btnEnter)
                    {
                        btnEnter.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tck";
                        btnEnter.SetActive(true);
                    }
                    iCanClick = 3;

                    if (lbnumber)
                    {
                        lbnumber.GetComponent<UILabel>().text = "挑戰次數:";
                    }
                    if (lbzhcs)
                    {
                        lbzhcs.GetComponent<UILabel>().text = iLeaveAttackCount.ToString() + "/" + bossLevelItem.iAttackCount.ToString();
                        if (iLeaveAttackCount == 0)
                        {
                            lbzhcs.GetComponent<UILabel>().color = Color.red;
                        }
                        else
                        {
                            lbzhcs.GetComponent<UILabel>().color = Color.green;
                        }
                    }
                }
            }
                #endregion
            else //没有权限
            {
                #region
                // Non-officers follow the same summoned-state rules as officers but never get code
                // 1, so they cannot summon from the card.
                if (bossServerItem.m_State == 1 || bossServerItem.m_State == 3) //已召唤
                {
                    if (bossLevelItem.iAttackCount > iAttackCount && Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level >= bossLevelItem.iPlayerLevel)
                    {
                        if (btnEnter)
                        {
                            bEffect = true;
                            btnEnter.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tjs";
                            btnEnter.SetActive(true);
                        }
                        iCanClick = 2;
                    }
                    else
                    {
                        if (btnEnter)
                        {
                            btnEnter.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tck";
                            btnEnter.SetActive(true);
                        }
                        iCanClick = 3;
                    }
                    if (lbnumber)
                    {
                        lbnumber.GetComponent<UILabel>().text = "挑戰次數:";
                    }
                    if (lbzhcs)
                    {
                        lbzhcs.GetComponent<UILabel>().text = iLeaveAttackCount.ToString() + "/" + bossLevelItem.iAttackCount.ToString();
                        if (iLeaveAttackCount == 0)
                        {
                            lbzhcs.GetComponent<UILabel>().color = Color.red;
                        }
                        else
                        {
                            lbzhcs.GetComponent<UILabel>().color = Color.green;
                        }
                    } 
                }
                else // bossServerItem.m_State == 6 //该BOSS未召唤 不管是活动是否开始，都按钮基本是一样的显示
                {
                    if (btnEnter)
                    {
                        btnEnter.transform.FindChild("Word").gameObject.GetComponent<UISprite>().spriteName = "Tck";
                        btnEnter.SetActive(true);
                    }
                    iCanClick = 3;

                    if (lbnumber)
                    {
                        lbnumber.GetComponent<UILabel>().text = "挑戰次數:";
                    }
                    if (lbzhcs)
                    {
                        lbzhcs.GetComponent<UILabel>().text = iLeaveAttackCount.ToString() + "/" + bossLevelItem.iAttackCount.ToString();
                        if (iLeaveAttackCount == 0)
                        {
                            lbzhcs.GetComponent<UILabel>().color = Color.red;
                        }
                        else
                        {
                            lbzhcs.GetComponent<UILabel>().color = Color.green;
                        }
                    }
                }
            }
                #endregion
            // The glow effect is turned on only for a card that can be entered (code 2) and is
            // turned off otherwise.
            effect.SetActive(bEffect);
        }
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure shows its message and returns: officer
    /// rank, template, server record, guild level, activity against iCost, state 6, then summons
    /// left. Only if all pass is the open request sent, with the TID and the template's monster ID.
    /// </summary>
    public void CallBoss()
    {
        if (Singleton<sdGuildManager>.Instance.m_position != HeaderProto.EGuildPosition.EGuildPosition_President &&
            Singleton<sdGuildManager>.Instance.m_position != HeaderProto.EGuildPosition.EGuildPosition_VicePresident)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("會長或者副會長才能召喚公會BOSS！", MSGCOLOR.Red);
            return;
        }
        GuildBossLevelItem bossLevelItem = sdConfDataMgr.Instance().GetGuildBossLevelItem(m_iBossTID);
        if (bossLevelItem == null)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("公會BOSS模板數據有誤！", MSGCOLOR.Red);
            return;
        }
        HeaderProto.SGuildBoss bossServerItem = Singleton<sdGuildBossMgr>.Instance.GetGuildBossByTID(m_iBossTID);
        if (bossServerItem == null)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("服務器端沒有該BOSS的數據！", MSGCOLOR.Red);
            return;
        }
        //需要公会等级
        if (Singleton<sdGuildManager>.Instance.m_level < bossLevelItem.iNeedGuildLevel)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("公會等級不足,無法召喚！", MSGCOLOR.Red);
            return;
        }
        // iCost comes from the last refresh. Example: guild activity 100 against a cost of 120
        // refuses the summon.
        if (Singleton<sdGuildManager>.Instance.m_activity < iCost) //公会活跃度不够
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("公會活躍度不足,無法召喚！", MSGCOLOR.Red);
            return;
        }
        if (bossServerItem.m_State != 6) //公会活动还没开始 不能召唤boss
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("暫時還不能召喚該BOSS！", MSGCOLOR.Red);
            return;
        }

        // Unlike the display, this is not clamped; 0 or a negative value both refuse the summon.
        int iCalTime = bossLevelItem.iSummonCount - bossServerItem.m_SummonCount;
        if (iCalTime <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("召喚次數不足！", MSGCOLOR.Red);
            return;
        }
        sdGuildBossMsg.Send_CS_GUILD_BOSS_OPEN_REQ(m_iBossTID, bossLevelItem.iMonsterTemplateID);
    }
}
