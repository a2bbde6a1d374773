/*
 * Handles clicks for the buttons of a layered tower mode: one component sits on many buttons, and
 * OnClick branches on the GameObject's name to open or close windows, toggle one of three buffs,
 * buy shop items, open boxes, buy resets and sweep layers. Most branches read and write shared
 * state on the sdFmTowerManager singleton (current tower ID, m_SDMax, sweep flags, buy counts) and
 * end by sending a request through sdFmTowerMsg. Paid actions run in two steps: a click computes a
 * price from config tables and shows a confirm box, and the confirm callback recomputes the price,
 * checks the player's balance and only then sends. Sweep prices come from rows of the fmt_moneysd
 * table, with 20 used whenever a row is missing.
 */
using UnityEngine; 
using System;

public class sdUIFmTowerBtnClick : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance of this component.
    /// </summary>
    public static float ms_ReadyTime = 10.9f;
    public static float ms_pkTime = 120.0f;

    /// <summary>
    /// Battle type this button stands for; nothing in this class assigns it, so each instance's
    /// value comes from outside, such as its serialized field. It is passed to enter-level requests
    /// and compared with the manager's stored type in the btnKill branch.
    /// </summary>
    public int m_CurBattleType;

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
	/// Nothing in this class calls this private method, so it is reached by name rather than by a
	/// direct call. The branch is picked only by the clicked object's own name.
	/// </summary>
	private void OnClick() 
	{
        // Names are compared exactly, so renaming a button in a scene or prefab silently drops it
        // out of every branch; several pairs of names share one action.
        if (gameObject.name == "btnFMTClose")
        {
            Singleton<sdUIFmTowerControl>.Instance.CloseFmTowerWnd();
        }
        else if(gameObject.name == "btnEnterKill" || gameObject.name == "btnEnterBox")
        {
            OnClickEnterTowerLevel();
        }
        else if (gameObject.name == "close_FmTsweepBtn")
        {
            // Both the sweep window object and its sdFMTowerSweep component may be missing, and
            // then the click does nothing.
            if (Singleton<sdFmTowerManager>.Instance.m_FMTowerSweepWnd != null)
            {
                sdFMTowerSweep comp_FMTowerSweep = Singleton<sdFmTowerManager>.Instance.m_FMTowerSweepWnd.GetComponent<sdFMTowerSweep>();
                if (comp_FMTowerSweep != null)
                {
                    comp_FMTowerSweep.ClosePanel(Singleton<sdFmTowerManager>.Instance.m_FMTowerSweepWnd);
                }
            }
        }
        else if (gameObject.name == "btnFastSweep")
        {
            //计算消耗
            int total_cost = 0;

            // The row read is index m_fastkill_cost_level, because ValueByIndex gets fast_level -
            // 1: with m_fastkill_cost_level 3, fast_level is 4 and row 3 (zero-based) is read.
            int fast_level = Singleton<sdFmTowerManager>.Instance.m_fastkill_cost_level + 1;

            int single_cost = 0;
            sdHashtable table_fmt_money = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.fmt_moneysd");
            sdHashtable itemSD = (sdHashtable)table_fmt_money.ValueByIndex(fast_level - 1);
            // A missing row falls back to 20 and is logged; an SDCostMoney value that is not
            // numeric makes Convert.ToInt32 throw.
            if (itemSD != null)
                single_cost = System.Convert.ToInt32(itemSD["SDCostMoney"]);
			else
			{
				single_cost = 20;
				
				Debug.LogError("FMT fast kill level " + Singleton<sdFmTowerManager>.Instance.m_fastkill_cost_level);
				
			}
            //最大层数
            int tower_layer = Singleton<sdFmTowerManager>.Instance.m_CurTowerID;

            // Layers up to m_SDMax are free: with m_SDMax 12, sweeping layer 12 costs 0 while
            // layer 13 is priced from the table.
            if (tower_layer <= Singleton<sdFmTowerManager>.Instance.m_SDMax)
                single_cost = 0;

            // total_cost holds only the current layer's price, while cost below holds the sum up
            // to the next multiple of five; the sweep window receives both.
            total_cost = single_cost;





            int cost = 0;
            int total_add_cost = 0;

            // Just opening this window sets the manager's quick-sweep flag and target layer,
            // before the player confirms anything.
            Singleton<sdFmTowerManager>.Instance.m_bQuickSaodang = true;

            // Integer division gives the next multiple of five strictly above the current layer:
            // layer 7 gives (1 + 1) * 5 = 10, and layer 10 gives 15.
            int max_sd_level = (tower_layer / 5 + 1) * 5;

            Singleton<sdFmTowerManager>.Instance.m_CurMaxLayerID = max_sd_level;

            int loop_count = 0;

            // Walks from the current layer up to but not including the target, so from layer 7 it
            // prices layers 7, 8 and 9.
            for (; tower_layer < max_sd_level; tower_layer++)
            {
                if (tower_layer <= Singleton<sdFmTowerManager>.Instance.m_SDMax)
                    total_add_cost += 0;
                else
                {
                    // loop_count counts only charged layers, so each later paid layer reads the
                    // next row: with m_fastkill_cost_level 2, m_SDMax 7 and current layer 7, layer
                    // 7 is free, layer 8 reads row 2 and layer 9 row 3.
                    fast_level = Singleton<sdFmTowerManager>.Instance.m_fastkill_cost_level + 1 + loop_count;
                    table_fmt_money = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.fmt_moneysd");
                    itemSD = (sdHashtable)table_fmt_money.ValueByIndex(fast_level - 1);
                    if (itemSD != null)
                        total_add_cost += System.Convert.ToInt32(itemSD["SDCostMoney"]);
                    else
                    {
                        total_add_cost += 20;

                        Debug.LogError("FMT fast kill level " + Singleton<sdFmTowerManager>.Instance.m_fastkill_cost_level);
                    }

                    loop_count++;
                }
            }

            cost = total_add_cost;

            // The window gets the single-layer price first and the multi-layer total second.
            Singleton<sdFmTowerManager>.Instance.ShowFMTowerSweepWnd(total_cost, cost);
        }
        else if (gameObject.name == "btnFastKill" || gameObject.name == "sweepCurLayerBtn")
        {
            // A free layer skips pricing and the confirm box: the target becomes the next layer,
            // quick sweep is cleared, the sweep panel closes and the enter request goes out with
            // last argument 2. Above m_SDMax, Fastkill_REQ handles pricing and confirmation.
            if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID <= Singleton<sdFmTowerManager>.Instance.m_SDMax)
            {
                Singleton<sdFmTowerManager>.Instance.m_CurMaxLayerID = Singleton<sdFmTowerManager>.Instance.m_CurTowerID + 1;

                Singleton<sdFmTowerManager>.Instance.m_bQuickSaodang = false;

                Singleton<sdFmTowerManager>.Instance.CloseSweepPanel();

                sdFmTowerMsg.Send_CS_FMTOWER_ENTERLEVEL_REQ(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, m_CurBattleType, 2);
            }
            else
                Fastkill_REQ();
        }
        else if (gameObject.name == "btnTotalFastKill" || gameObject.name == "sweepAllLayerBtn")
        {
            TotalFastkill_REQ();
        }
        else if(gameObject.name == "btnEnterBuff")
        {
            // The main window object and its sdUIFmTowerWnd component are both checked; if either
            // is missing the click does nothing.
            if(sdUIFmTowerControl.m_UIFmTowerWnd != null)
            {
                sdUIFmTowerWnd comp_FmWnd = sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
                if(comp_FmWnd != null)
                {
                    // -1 is the no-selection value written by the buff toggles below; entering
                    // without a buff asks first and then calls OnClickEnterTowerNewLevel, which
                    // sends the step-next request rather than the open-level one.
                    if(comp_FmWnd.m_iSelectBuffIndex < 0)
                    {
						sdMsgBox.OnConfirm onOk = new sdMsgBox.OnConfirm(OnClickEnterTowerNewLevel);
						Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否不選擇任何BUFF直接進入下一層？", onOk, null);
                    }
                    else
                    {
                        int star_number = Singleton<sdFmTowerManager>.Instance.m_Stars;
                        int cost = 0;
                        // Slots 0, 1 and 2 map to the TowerBuff1..3 config keys for the current
                        // tower; the buff ID and its star price are written to static fields on
                        // sdFmTowerMsg for the later request. An index above 2 leaves cost 0 and
                        // those fields unchanged, and int.Parse throws if a config value is not
                        // numeric.
                        if (comp_FmWnd.m_iSelectBuffIndex == 0)
                        {
                            cost = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TowerBuff1.Cost"));
                            sdFmTowerMsg.iBuffID = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TowerBuff1.BuffID"));
                            sdFmTowerMsg.iNeedStar = cost;
                        }
                        else if (comp_FmWnd.m_iSelectBuffIndex == 1)
                        {
                            cost = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TowerBuff2.Cost"));
                            sdFmTowerMsg.iBuffID = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TowerBuff2.BuffID"));
                            sdFmTowerMsg.iNeedStar = cost;
                        }
                        else if (comp_FmWnd.m_iSelectBuffIndex == 2)
                        {
                            cost = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TowerBuff3.Cost"));
                            sdFmTowerMsg.iBuffID = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TowerBuff3.BuffID"));
                            sdFmTowerMsg.iNeedStar = cost;
                        }
                        // Stars are compared with the price after the static buff fields have
                        // already been written, so they keep the chosen values even when this
                        // returns.
                        if (cost > star_number)
                        {
                            Singleton<sdUICharacter>.Instance.ShowMsgLine("封魔星數量不足,兌換失敗！", MSGCOLOR.Red);
                            return;
                        }

                        // Stored before entering so the window knows which slot was bought.
                        sdUIFmTowerWnd.iBuffFlyIndex = comp_FmWnd.m_iSelectBuffIndex;

                        OnClickEnterTowerLevel();
                    }
                }
            }
        }
        else if (gameObject.name == "btnResetAll")
        {
            // Without a VIP row for the character's level the click does nothing.
            sdHashtable table = sdConfDataMgr.Instance().GetVIPTableDBItem(Singleton<sdGlobalDatabase>.Instance.mainChar.VipLevel);
            if (table == null) return;

            // Buying a reset needs all three: a positive FMTowerBuyResetTimeEx in the VIP row,
            // m_BuyCount below it and m_BuyCountLeft above 0; any failure shows the
            // nonFmtResetCount line.
            int maxResetTimes = int.Parse(table["FMTowerBuyResetTimeEx"].ToString());
            int resetTimes = Singleton<sdFmTowerManager>.Instance.m_BuyCount;
            int restResetTimes = Singleton<sdFmTowerManager>.Instance.m_BuyCountLeft;
            if (maxResetTimes > 0 && resetTimes < maxResetTimes && restResetTimes > 0)
            {
                // Row m_BuyCount + 1 holds the price of the next purchase; a missing row is
                // treated like having no resets left.
                sdHashtable tableItem = sdConfDataMgr.Instance().GetFmTowerResetBuyTableItem(Singleton<sdFmTowerManager>.Instance.m_BuyCount + 1);
                if (tableItem != null)
                {
                    ulong buyCost = ulong.Parse(tableItem["BuyMoney"].ToString());
                    int type = int.Parse(tableItem["MoneyType"].ToString());
                    string strType = string.Empty;
                    // Only money types 1 and 2 get a label; any other type leaves it empty in the
                    // prompt.
                    if (type == 1)
                    {
                        strType = "鑽石";
                    }
                    else if (type == 2)
                    {
                        strType = "金幣";
                    }

                    // The second line shows remaining over maximum: with a maximum of 3 and 1
                    // already bought, it reads 2/3.
                    string stringMsg = string.Format(sdConfDataMgr.Instance().GetShowStr("resetFmTAllTowers"), buyCost.ToString(), strType.ToString()) + '\n' +
                        string.Format(sdConfDataMgr.Instance().GetShowStr("restResetFmTAllTowersCount"), (maxResetTimes - resetTimes).ToString() + "/" + maxResetTimes.ToString());

                    // No balance is checked here; OnConfirmResetAllTowers does that when the
                    // player confirms.
                    sdMsgBox.OnConfirm onOk = new sdMsgBox.OnConfirm(OnConfirmResetAllTowers);
                    Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(stringMsg, onOk, null);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("nonFmtResetCount"), Color.yellow);
                }
            }
            else
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("nonFmtResetCount"), Color.yellow);
            }
        }
        else if (gameObject.name == "buff1")
        {
            if (sdUIFmTowerControl.m_UIFmTowerWnd != null)
            {
                sdUIFmTowerWnd comp_FmWnd = sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
                if (comp_FmWnd != null)
                {
                    // Clicking a selected buff clears every selection; clicking an unselected one
                    // selects it alone. So at most one of buff1..buff3 is selected, and
                    // m_iSelectBuffIndex is 0, 1, 2 or -1 to match; the buff2 and buff3 branches
                    // follow the same pattern.
                    if(comp_FmWnd.buff1.GetComponent<sdUIFmTowerBuffIcon>().m_bSelected == true)
                    {
                        comp_FmWnd.m_iSelectBuffIndex = -1;

                        comp_FmWnd.buff1.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                        comp_FmWnd.buff2.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                        comp_FmWnd.buff3.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false); 
                    }
                    else
                    {
                        comp_FmWnd.m_iSelectBuffIndex = 0;

                        comp_FmWnd.buff1.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(true);
                        comp_FmWnd.buff2.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                        comp_FmWnd.buff3.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                    }
                }
            }

        }
        else if (gameObject.name == "buff2")
        {
            if (sdUIFmTowerControl.m_UIFmTowerWnd != null)
            {
                sdUIFmTowerWnd comp_FmWnd = sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
                if (comp_FmWnd != null)
                {
                    if (comp_FmWnd.buff2.GetComponent<sdUIFmTowerBuffIcon>().m_bSelected == true)
                    {
                        comp_FmWnd.m_iSelectBuffIndex = -1;

                        comp_FmWnd.buff1.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                        comp_FmWnd.buff2.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                        comp_FmWnd.buff3.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false); 
                    }
                    else
                    {
                        comp_FmWnd.m_iSelectBuffIndex = 1;

                        comp_FmWnd.buff1.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                        comp_FmWnd.buff2.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(true);
                        comp_FmWnd.buff3.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                    }
                }
            }
        }
        else if (gameObject.name == "buff3")
        {
            if (sdUIFmTowerControl.m_UIFmTowerWnd != null)
            {
                sdUIFmTowerWnd comp_FmWnd = sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
                if (comp_FmWnd != null)
                {
                    if (comp_FmWnd.buff3.GetComponent<sdUIFmTowerBuffIcon>().m_bSelected == true)
                    {
                        comp_FmWnd.m_iSelectBuffIndex = -1; 

                        comp_FmWnd.buff1.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                        comp_FmWnd.buff2.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                        comp_FmWnd.buff3.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                    }
                    else
                    {
                        comp_FmWnd.m_iSelectBuffIndex = 2; 
                        comp_FmWnd.buff1.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                        comp_FmWnd.buff2.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(false);
                        comp_FmWnd.buff3.GetComponent<sdUIFmTowerBuffIcon>().SetSelect(true); 
                    }
                }
            }
        }
        //封神点Shop
        else if(gameObject.name == "btnShop")
        {
            // The shop window is activated first, and only then is the main window told through
            // OnShopWndShow.
            Singleton<sdUIFmTowerControl>.Instance.ActiveFmTowerShopWnd(null);

            if (sdUIFmTowerControl.m_UIFmTowerWnd != null)
            {
                sdUIFmTowerWnd comp_FmWnd = sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
                if (comp_FmWnd != null)
                {
                    comp_FmWnd.OnShopWndShow();
                }
            }
        }
        //活动说明
        else if(gameObject.name == "btnDesc")
        {
            Singleton<sdUIFmTowerControl>.Instance.ActiveFmTowerDescWnd(null);
        }
        //关闭活动说明
        else if(gameObject.name == "fmDescClose")
        {
            Singleton<sdUIFmTowerControl>.Instance.CloseFmTowerDescWnd();
        }
        //关闭封神点shop界面
        else if(gameObject.name == "btnFmshopClose")
        {
            Singleton<sdUIFmTowerControl>.Instance.CloseFmTowerShopWnd();
        }
        //购买
        else if (gameObject.name == "Button_buy")
        {
            // One free bag slot is required before buying.
            if (Singleton<sdUICharacter>.Instance.CheckBagFull(1))
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("背包已滿,購買失敗！", MSGCOLOR.Red);
                return;
            }

            // The parent's name must be a four-character prefix followed by the item's numeric ID,
            // e.g. a parent named Item7 buys ID 7; a shorter name makes Substring throw and a
            // non-numeric rest makes int.Parse throw.
            string strObjName = gameObject.transform.parent.name;//obj name
			strObjName = strObjName.Substring(4);
			
            Singleton<sdMysteryShopMgr>.Instance.Buy(int.Parse(strObjName),sdUIFmTowerShopWnd.m_ShopType);
        }
        else if (gameObject.name == "btnKillClose")
        {
            Singleton<sdUIFmTowerControl>.Instance.CloseFmTowerKillWnd();
        }
        else if (gameObject.name == "btnKill")
        {
            // When m_LK is positive, only a button whose m_CurBattleType equals the type the
            // manager already holds may go on; any other shows a warning and returns before the
            // windows below are hidden.
            if (Singleton<sdFmTowerManager>.Instance.m_LK > 0)
            {
                //验证-是否使用之前的对手
                if (Singleton<sdFmTowerManager>.Instance.m_CurBattleType != m_CurBattleType)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("不能更改已經選擇的對手！", MSGCOLOR.Yellow);
                    return;
                }
                else
                {
                    // The request is sent only for a positive tower ID on a layer whose
                    // m_CurTowerType is 0; SetPVPROLEInfo stores this button's battle type before
                    // it.
                    if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID > 0 && Singleton<sdFmTowerManager>.Instance.m_CurTowerType == 0)
                    {
                        Singleton<sdFmTowerManager>.Instance.SetPVPROLEInfo(m_CurBattleType);
                        sdFmTowerMsg.Send_CS_FMTOWER_ENTERLEVEL_REQ(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, m_CurBattleType, 0);
                    }
                }
            }
            else
            {
                if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID > 0 && Singleton<sdFmTowerManager>.Instance.m_CurTowerType == 0)
                {
                    Singleton<sdFmTowerManager>.Instance.SetPVPROLEInfo(m_CurBattleType);
                    sdFmTowerMsg.Send_CS_FMTOWER_ENTERLEVEL_REQ(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, m_CurBattleType, 0);
                }
            }

            // Both windows are hidden whether or not a request went out, unless the mismatch
            // return above was taken.
            if (sdUIFmTowerControl.m_UIFmTowerWnd != null)
            {
                sdUIFmTowerControl.m_UIFmTowerWnd.SetActive(false);
            }

            if (sdUIFmTowerControl.m_UIFmTowerKillWnd != null)
            {
                sdUIFmTowerControl.m_UIFmTowerKillWnd.SetActive(false);
            }
        }
        else if (gameObject.name == "btnResetKiller")
        {
            // The 20-diamond price in the prompt matches the fixed check in OnClickResetKiller.
            sdMsgBox.OnConfirm onOk = new sdMsgBox.OnConfirm(OnClickResetKiller);
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否花費20鑽石重選對手？", onOk, null);
        }
       
        //开宝箱
        else if (gameObject.name == "btnOpen")
        {
            // Boxes open only on a positive tower ID whose m_CurTowerType is 1; m_CurKillCount is
            // used as the count of boxes already opened here, capped by the layer's TreasureTimes.
            if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID > 0 && Singleton<sdFmTowerManager>.Instance.m_CurTowerType == 1)
            {
                int curBox = Singleton<sdFmTowerManager>.Instance.m_CurKillCount;
                int maxBox = int.Parse(sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TreasureTimes"));
                if (curBox >= maxBox)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("當前層寶箱已全部開啟,請選擇下一層繼續冒險。", MSGCOLOR.Yellow); 
                    return;
                }

                // Price and money type come from box row curBox + 1, the next box: with 2 opened,
                // row 3 is read.
                int type = sdConfDataMgr.Instance().GetFmTowerBoxValueByStringKey(curBox + 1, "MoneyType");
                int cost = sdConfDataMgr.Instance().GetFmTowerBoxValueByStringKey(curBox + 1, "BuyMoney");

                uint my_money = 0;
                string strType = string.Empty;
                // An unmatched money type leaves my_money at 0 and the label empty, so any
                // positive price fails the check below.
                if (type == (int)ENUM_MONEY_UNIT.DIAMOND)
                {
                    my_money = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash + Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash;
                    strType = "鑽石";
                }
                else if (type == (int)ENUM_MONEY_UNIT.COIN)
                {
                    my_money = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney;
                    strType = "金幣";
                }
                else if (type == (int)ENUM_MONEY_UNIT.FM_COIN3)
                {
                    my_money = (uint)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NewCoin3;
                    strType = "封魔幣";
                }

                // uint and int are compared after both widen to long; when short, the player gets
                // a message and the recharge prompt.
                if (my_money < cost)
                {
                    strType += "不足,寶箱開啟失敗";
                    Singleton<sdUICharacter>.Instance.ShowMsgLine(strType, MSGCOLOR.Yellow);

                    //充值
                    Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
                    return;
                }

                if (sdUIFmTowerControl.m_UIFmTowerBoxWnd != null)
                {
                    sdUIFmTowerBoxWnd comp_FmWnd = sdUIFmTowerControl.m_UIFmTowerBoxWnd.GetComponent<sdUIFmTowerBoxWnd>();
                    if (comp_FmWnd != null)
                    {
                        // The box window's buttons are hidden and the static m_bBoxOpenAgain flag
                        // set before the request goes out; battle type and last argument are both
                        // 0 here.
                        comp_FmWnd.ShowBtns(false);
                    }
                }

                sdUIFmTowerWnd.m_bBoxOpenAgain = true;

                sdFmTowerMsg.Send_CS_FMTOWER_ENTERLEVEL_REQ(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, 0, 0);
            }
        }
        else if (gameObject.name == "btnNext" || gameObject.name == "btnBoxClose")
        {
            Singleton<sdUIFmTowerControl>.Instance.CloseFmTowerBoxWnd();
        }
	}


    #region 重置

    /// <summary>
    /// Confirm callback for btnResetAll. It re-reads the price row and re-checks the balance at
    /// confirm time, since counts or money may have changed while the box was open. Diamonds are
    /// Cash plus NonCash, each widened to ulong before adding; coins are NonMoney; any other money
    /// type skips the balance check. The request always asks for one purchase.
    /// </summary>
    public void OnConfirmResetAllTowers()
    {
        sdHashtable tableItem = sdConfDataMgr.Instance().GetFmTowerResetBuyTableItem(Singleton<sdFmTowerManager>.Instance.m_BuyCount + 1);
        if (tableItem == null)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("nonFmtResetCount"), Color.yellow);

            return;
        }

        ulong buyCost = ulong.Parse(tableItem["BuyMoney"].ToString());
        int type = int.Parse(tableItem["MoneyType"].ToString());
        if (type == 1)
        {
            ulong my_money = (ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash + (ulong)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash;
            if (buyCost > my_money)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足！", MSGCOLOR.Red);
                return;
            }
        }
        else if (type == 2)
        {
            ulong my_money = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney;
            if (buyCost > my_money)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("金幣不足！", MSGCOLOR.Red);
                return;
            }
        }
        sdFmTowerMsg.Send_CS_FMTOWER_BUY_TIME_REQ(1);
    }

    /// <summary>
    /// Sweeps from the current layer up to the next multiple of five, using the same row walk as
    /// the btnFastSweep branch but without logging missing rows. It sets the quick-sweep flag and
    /// target before pricing and closes the sweep panel, then either asks for confirmation of the
    /// total or, when every layer is free, calls OnResetTotalTimes at once.
    /// </summary>
    public void TotalFastkill_REQ()
    {
        int tower_layer = Singleton<sdFmTowerManager>.Instance.m_CurTowerID;

        Singleton<sdFmTowerManager>.Instance.m_bQuickSaodang = true;

        int max_sd_level = (tower_layer / 5 + 1) * 5;

        Singleton<sdFmTowerManager>.Instance.m_CurMaxLayerID = max_sd_level;

        //计算消耗
        int total_cost = 0;

        int loop_count = 0;

        for (; tower_layer < max_sd_level; tower_layer++)
        {
            if (tower_layer <= Singleton<sdFmTowerManager>.Instance.m_SDMax)
                total_cost += 0;
            else
            {
                int fast_level = Singleton<sdFmTowerManager>.Instance.m_fastkill_cost_level + 1 + loop_count;
                sdHashtable table_fmt_money = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.fmt_moneysd");
                sdHashtable itemSD = (sdHashtable)table_fmt_money.ValueByIndex(fast_level - 1);
                if (itemSD != null)
                    total_cost += System.Convert.ToInt32(itemSD["SDCostMoney"]);
                else
                {
                    total_cost += 20;
                }

                loop_count++;
            }
        }

        Singleton<sdFmTowerManager>.Instance.CloseSweepPanel();

        if (total_cost > 0)
        {
            sdMsgBox.OnConfirm onOk = new sdMsgBox.OnConfirm(OnResetTotalTimes);

            // The bracketed hex code and [-] mark the price in the prompt; the confirm path leads
            // to OnResetTotalTimes, which prices everything again.
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否花費[FFEE00]" + total_cost + "[-]      掃蕩到寶箱層？", onOk, null);

            // SetIcon's third argument switches with whether the price is below 100, i.e. has at
            // most two digits.
            Singleton<sdUICharacter>.Instance.GetMsgBox().SetIcon(0, "icon_xz", total_cost < 100 ? -25 : -18 , 30, 55, 55);
        }
        else
        {
            OnResetTotalTimes();
        }
    }

    /// <summary>
    /// Single-layer sweep: the target is the next layer and quick sweep is off. Only the current
    /// layer is priced, free up to m_SDMax; a positive price goes through a confirm box to
    /// OnResetTimes, otherwise OnResetTimes runs at once. From the btnFastKill branch this is
    /// reached only above m_SDMax.
    /// </summary>
    public void Fastkill_REQ()
    {
        Singleton<sdFmTowerManager>.Instance.m_CurMaxLayerID = Singleton<sdFmTowerManager>.Instance.m_CurTowerID + 1;

        Singleton<sdFmTowerManager>.Instance.m_bQuickSaodang = false;
        //计算消耗
        int fast_level = Singleton<sdFmTowerManager>.Instance.m_fastkill_cost_level + 1;

        int single_cost = 0;
        sdHashtable table_fmt_money = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.fmt_moneysd");
        sdHashtable itemSD = (sdHashtable)table_fmt_money.ValueByIndex(fast_level - 1);
        if (itemSD != null)
            single_cost = System.Convert.ToInt32(itemSD["SDCostMoney"]);
        else
        {
            single_cost = 20;
        }

        if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID <= Singleton<sdFmTowerManager>.Instance.m_SDMax)
            single_cost = 0;

        Singleton<sdFmTowerManager>.Instance.CloseSweepPanel();

        if (single_cost > 0)
        {
            sdMsgBox.OnConfirm onOk = new sdMsgBox.OnConfirm(OnResetTimes);

            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否花費[FFEE00]" + single_cost + "[-]      掃蕩該層？", onOk, null);

            // As in TotalFastkill_REQ, the icon's third argument depends on whether the price is
            // below 100.
            Singleton<sdUICharacter>.Instance.GetMsgBox().SetIcon(0, "icon_xz", single_cost < 100 ? 0 : 10, 30, 55, 55);
        }
        else
        {
            OnResetTimes();
        }
    }

    /// <summary>
    /// Confirm callback for the multi-layer sweep. It reprices the walk from the current layer,
    /// then picks the request by the current layer alone: at or below m_SDMax it sends last
    /// argument 2 with no balance check; above it compares diamonds (Cash plus NonCash) with the
    /// total, opening the recharge prompt when short, and sends 3.
    /// </summary>
    void OnResetTotalTimes()
    {
        int tower_layer = Singleton<sdFmTowerManager>.Instance.m_CurTowerID;

        int max_sd_level = (tower_layer / 5 + 1) * 5;

        int total_cost = 0;

        int loop_count = 0;

        for (; tower_layer < max_sd_level; tower_layer++)
        {
            if (tower_layer <= Singleton<sdFmTowerManager>.Instance.m_SDMax)
                total_cost += 0;
            else
            {
                // Same row walk as TotalFastkill_REQ, so the confirmed price equals the quoted one
                // unless manager state changed in between.
                int fast_level = Singleton<sdFmTowerManager>.Instance.m_fastkill_cost_level + 1 + loop_count;
                sdHashtable table_fmt_money = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.fmt_moneysd");
                sdHashtable itemSD = (sdHashtable)table_fmt_money.ValueByIndex(fast_level - 1);
                if (itemSD != null)
                    total_cost += System.Convert.ToInt32(itemSD["SDCostMoney"]);
                else
                {
                    total_cost += 20;
                }

                loop_count++;
            }
        }

        // tower_layer was advanced by the loop, so it is reloaded before the free-layer test.
        tower_layer = Singleton<sdFmTowerManager>.Instance.m_CurTowerID;
        if (tower_layer <= Singleton<sdFmTowerManager>.Instance.m_SDMax)
        {
            sdFmTowerMsg.Send_CS_FMTOWER_ENTERLEVEL_REQ(tower_layer, m_CurBattleType, 2);
        }
        else
        {
            uint my_money = 0;
            my_money = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash + Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash;

            if (my_money < total_cost)
            {
                string strCost = "鑽石不足,掃蕩失敗";
                Singleton<sdUICharacter>.Instance.ShowMsgLine(strCost, MSGCOLOR.Yellow);

                //充值
                Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
                return;
            }
            sdFmTowerMsg.Send_CS_FMTOWER_ENTERLEVEL_REQ(tower_layer, m_CurBattleType, 3);
        }
    }

    /// <summary>
    /// Reprices the current layer at confirm time and checks diamonds against it; a free layer
    /// prices 0, so the check passes and the request still goes out with last argument 3.
    /// </summary>
    void OnResetTimes( )
    { 
        //计算消耗
        int fast_level = Singleton<sdFmTowerManager>.Instance.m_fastkill_cost_level + 1;

        int single_cost = 0;
        sdHashtable table_fmt_money = sdConfDataMgr.Instance().GetTable("dmdsxactivitytemplateconfig.fmt_moneysd");
        sdHashtable itemSD = (sdHashtable)table_fmt_money.ValueByIndex(fast_level - 1);
        if (itemSD != null)
            single_cost = System.Convert.ToInt32(itemSD["SDCostMoney"]);
        else
        {
            single_cost = 20;
        }

        if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID <= Singleton<sdFmTowerManager>.Instance.m_SDMax)
            single_cost = 0;

        uint my_money = 0; 
        my_money = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash + Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash;
        
        if (my_money < single_cost)
        {
            string strCost = "鑽石不足,掃蕩失敗";
            Singleton<sdUICharacter>.Instance.ShowMsgLine(strCost, MSGCOLOR.Yellow);

            //充值
            Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
            return;
        }


        sdFmTowerMsg.Send_CS_FMTOWER_ENTERLEVEL_REQ(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, m_CurBattleType, 3);
    }

    #endregion
    
    #region 开始匹配
    /// <summary>
    /// Used by btnEnterKill, btnEnterBox and the buff entry. Nothing is sent for tower ID 0 or
    /// below; otherwise the target becomes the next layer and quick sweep is cleared before the
    /// open-level request.
    /// </summary>
    public void OnClickEnterTowerLevel()
    {
        if (Singleton<sdFmTowerManager>.Instance.m_CurTowerID > 0)
        {
            Singleton<sdFmTowerManager>.Instance.m_CurMaxLayerID = Singleton<sdFmTowerManager>.Instance.m_CurTowerID + 1;


            Singleton<sdFmTowerManager>.Instance.m_bQuickSaodang = false;
            sdFmTowerMsg.Send_CS_FMTOWER_OPENLEVEL_REQ(Singleton<sdFmTowerManager>.Instance.m_CurTowerID);
        }
    }

    /// <summary>
    /// Confirm callback for entering without a buff; the step-next request carries no tower ID or
    /// buff values.
    /// </summary>
    public void OnClickEnterTowerNewLevel() 
    {
        sdFmTowerMsg.Send_CS_FMTOWER_STEP_NEXT_REQ();
    }
    #endregion

    #region 重置魔灵
    /// <summary>
    /// Confirm callback for btnResetKiller; it needs at least 20 diamonds summed from Cash and
    /// NonCash, then sends the unlock request for the current tower.
    /// </summary>
    protected void OnClickResetKiller()
    {
        ulong my_money = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash + Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash;
        if (my_money < 20)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("您的鑽石不足！", MSGCOLOR.Yellow);
            return;
        }

        sdFmTowerMsg.Send_CS_FMTOWER_UNLOCK_REQ(Singleton<sdFmTowerManager>.Instance.m_CurTowerID);
    }

    #endregion
}
