/*
 * One click handler is shared by many buttons in the guild mine screens. OnClick picks what to do
 * by comparing the object's name with fixed strings. It either opens or closes windows through the
 * sdGuildMineControl singleton, or calls a panel component fetched from the static window objects
 * that sdGuildMineControl holds. The "my mine" branches read the player's mines from
 * sdGuildMineMgr and use mine types 1, 2 and 3 for the crystal, coin and equip mines. From each
 * mine ID they work out which list page to show.
 */
using UnityEngine;

public class sdGuildMineBtn : MonoBehaviour {
	
	/// <summary>
	/// Awake is empty, as are Start and Update below, so the script keeps no state of its own and
	/// all of its work happens in OnClick.
	/// </summary>
	void Awake()
	{
	
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
   
	
	
	 /// <summary>
	 /// The handler is one else-if chain of exact, case-sensitive name comparisons, so only the
	 /// first match runs. If an object is renamed or its name is misspelled, clicking it does
	 /// nothing and raises no error.
	 /// </summary>
	 void OnClick () 
	{		
		//当点击关闭按钮
		if (gameObject.name == "wndClose") {
			// Both the null check and activeSelf must pass, so the close call only runs while the
			// window exists and is shown.
			if (sdGuildMineControl.m_GuildMineWnd != null && sdGuildMineControl.m_GuildMineWnd.activeSelf) {
				Singleton<sdGuildMineControl>.Instance.CloseGuildMineWnd();
			}
			//回关卡里 sdGameLevel.cs
			if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine) {
                // This check is independent of the one above. Clicking close always leaves the
                // level for the world map whenever the current level type is GuildMine, even if
                // the mine window was already closed.
                Singleton<sdUICharacter>.Instance.TuiTu_To_WorldMap();
			}
		}
		//当点击列表关闭列表
		else if (gameObject.name == "wndListClose") {
			if (sdGuildMineControl.m_GuildMineListWnd != null && sdGuildMineControl.m_GuildMineListWnd.activeSelf) {
			 	Singleton<sdGuildMineControl>.Instance.CloseGuildMineListWnd();
			}
		}
		//当点击防守关闭防守按钮
		else if (gameObject.name == "btnDefClose") {
			if (sdGuildMineControl.m_GuildMineDefWnd != null && sdGuildMineControl.m_GuildMineDefWnd.activeSelf) {
			 	Singleton<sdGuildMineControl>.Instance.CloseGuildMineDefWnd();
			}
		}
		//当点击信息关闭按钮
		else if (gameObject.name == "btnInfoClose") {
			if (sdGuildMineControl.m_GuildMineInfoWnd != null && sdGuildMineControl.m_GuildMineInfoWnd.activeSelf) {
			 	Singleton<sdGuildMineControl>.Instance.CloseGuildMineInfoWnd();
			}
		}
		//当点击比斗列表关闭列表
		else if (gameObject.name == "btnAtkListClose") {
			if (sdGuildMineControl.m_GuildMineAtkListWnd != null && sdGuildMineControl.m_GuildMineAtkListWnd.activeSelf) {
			 	Singleton<sdGuildMineControl>.Instance.CloseGuildMineAtkListWnd();
			}
		}
		//当点击比斗关闭按钮
		else if (gameObject.name == "btnAtkClose") {
			if (sdGuildMineControl.m_GuildMineAtkWnd != null && sdGuildMineControl.m_GuildMineAtkWnd.activeSelf) {
				Singleton<sdGuildMineControl>.Instance.CloseGuildMineAtkWnd();
			}
			// This uses Unity's implicit bool conversion on the GameObject. The attack score on
			// the attack list is refreshed even when that list window is inactive.
			if(sdGuildMineControl.m_GuildMineAtkListWnd)
			{
                sdGuildMineAtkListWnd panel = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
				if (panel != null)
				{
					panel.ReflashMyAtkScore();
				}
			}
		}
		//当点击地图上的矿，跳转到列表里面
		else if (gameObject.name == "mapmine0") {			
			// Each map mine opens the list window for its own type (1, 2 or 3), always at page 1.
			Singleton<sdGuildMineControl>.Instance.ActiveGuildMineListWnd(null, 1, 1);
		}
		//当点击地图上的矿，跳转到列表里面
		else if (gameObject.name == "mapmine1") {			
			Singleton<sdGuildMineControl>.Instance.ActiveGuildMineListWnd(null, 2, 1);
		}
		//当点击地图上的矿，跳转到列表里面
		else if (gameObject.name == "mapmine2") {		
			Singleton<sdGuildMineControl>.Instance.ActiveGuildMineListWnd(null, 3, 1);
		}
        
		else if (gameObject.name == "mapmine3") {
            // mapmine3 opens the rank list window on the guild ranking, while btnGuildBlackList
            // below opens the same window on the black ranking.
            Singleton<sdGuildMineControl>.Instance.ActiveGuildMineRankListWnd(null, (int)HeaderProto.EGuildPirateRank.PIRATE_RANK_GUILD);
		}
		
		else if (gameObject.name == "btnGuildBlackList"){
			 Singleton<sdGuildMineControl>.Instance.ActiveGuildMineRankListWnd(null, (int)HeaderProto.EGuildPirateRank.PIRATE_RANK_BLACK);
		}
		
		//当点击我的矿，跳转到列表里面
		else if (gameObject.name == "mymine0") {
			// The player owns no crystal mine yet, so the level requirement from config item 1 is
			// checked first. If that config entry is missing, the click does nothing at all.
			if (Singleton<sdGuildMineMgr>.Instance.m_myMineCristal == null) {
				GuildMineCaveItem cristalItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(1);
				if (cristalItem != null) {
					int myLv = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
					// The comparison is strict, so a player whose level equals iMinRoleLv passes.
					// Failing shows the required level and returns before any window opens.
					if (myLv < cristalItem.iMinRoleLv) {
						string msg = "玩家達到" + cristalItem.iMinRoleLv.ToString() + "級才能開採該種資源";
						Singleton<sdUICharacter>.Instance.ShowMsgLine(msg, MSGCOLOR.Yellow);
						return;
					}
					// The list opens at page 1 before the defence window for the same type, so the
					// defence window is opened last.
					Singleton<sdGuildMineControl>.Instance.ActiveGuildMineListWnd(null, 1, 1);
					Singleton<sdGuildMineControl>.Instance.ActiveGuildMineDefWnd(null, 1);
				}
			}
			else {
				// The cast applies to m_MineID before the modulo, and the last three digits become
				// a zero-based index. For example, ID 3011 gives 11 - 1 = 10, and 10 / 10 + 1 =
				// page 2, which assumes ten mines per page. ID 3010 gives index 9 and page 1.
				int index = ((int)Singleton<sdGuildMineMgr>.Instance.m_myMineCristal.m_MineID % 1000 - 1);
				int page = index / 10 + 1;
				Singleton<sdGuildMineControl>.Instance.ActiveGuildMineListWnd(null, 1, page);
				// After the page containing the player's mine is shown, a detail request for that
				// mine ID is sent.
				sdGuildMineMsg.Send_CS_GUILD_MINE_Detail_REQ(Singleton<sdGuildMineMgr>.Instance.m_myMineCristal.m_MineID);
			}
		}
		//当点击我的矿，跳转到列表里面
		else if (gameObject.name == "mymine1") {
			// This is the same flow as the crystal branch, using the coin mine, config item 2 and
			// type 2.
			if (Singleton<sdGuildMineMgr>.Instance.m_myMineCoin == null) {
				GuildMineCaveItem coinItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(2);
				if (coinItem != null) {
					int myLv = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
					if (myLv < coinItem.iMinRoleLv) {
						string msg = "玩家達到" + coinItem.iMinRoleLv.ToString() + "級才能開採該種資源";
						Singleton<sdUICharacter>.Instance.ShowMsgLine(msg, MSGCOLOR.Yellow);
						return;
					}
					Singleton<sdGuildMineControl>.Instance.ActiveGuildMineListWnd(null, 2, 1);
					Singleton<sdGuildMineControl>.Instance.ActiveGuildMineDefWnd(null, 2);
				}
			}
			else {
				int index = ((int)Singleton<sdGuildMineMgr>.Instance.m_myMineCoin.m_MineID % 1000 - 1);
				int page = index / 10 + 1;
				Singleton<sdGuildMineControl>.Instance.ActiveGuildMineListWnd(null, 2, page);
				sdGuildMineMsg.Send_CS_GUILD_MINE_Detail_REQ(Singleton<sdGuildMineMgr>.Instance.m_myMineCoin.m_MineID);
			}
		}
		//当点击我的矿，跳转到列表里面
		else if (gameObject.name == "mymine2") {			
			// This is the same flow as the crystal branch, using the equip mine, config item 3 and
			// type 3.
			if (Singleton<sdGuildMineMgr>.Instance.m_myMineEquip == null) {
				GuildMineCaveItem equipItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(3);
				if (equipItem != null) {
					int myLv = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
					if (myLv < equipItem.iMinRoleLv) {
						string msg = "玩家達到" + equipItem.iMinRoleLv.ToString() + "級才能開採該種資源";
						Singleton<sdUICharacter>.Instance.ShowMsgLine(msg, MSGCOLOR.Yellow);
						return;
					}
					Singleton<sdGuildMineControl>.Instance.ActiveGuildMineListWnd(null, 3, 1);
					Singleton<sdGuildMineControl>.Instance.ActiveGuildMineDefWnd(null, 3);
				}
			}
			else {
				int index = ((int)Singleton<sdGuildMineMgr>.Instance.m_myMineEquip.m_MineID % 1000 - 1);
				int page = index / 10 + 1;
				Singleton<sdGuildMineControl>.Instance.ActiveGuildMineListWnd(null, 3, page);
				sdGuildMineMsg.Send_CS_GUILD_MINE_Detail_REQ(Singleton<sdGuildMineMgr>.Instance.m_myMineEquip.m_MineID);
			}
		}
		//上一页按钮
		else if (gameObject.name == "btnLast") {
			// btnLast and btnNext only act if the list window exists and carries an
			// sdGuildMineListWnd component. Any paging bounds are left to that panel.
			if (sdGuildMineControl.m_GuildMineListWnd != null) {
                sdGuildMineListWnd panel = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
				if (panel) {
					panel.OnClickLastBtn();
				}
			}
		}
		//下一页按钮
		else if (gameObject.name == "btnNext") {
			if (sdGuildMineControl.m_GuildMineListWnd != null) {
                sdGuildMineListWnd panel = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
				if (panel) {
					panel.OnClickNextBtn();
				}
			}
		}
		
		//我自己的水晶
		else if (gameObject.name == "mylistmine0") {
			// Unlike mymine0, this branch calls ActiveGuildMineListWnd on the existing list panel
			// rather than on the control. It switches to page 1 before the level check, so the
			// list changes even when the level is too low. Only the defence window depends on the
			// level.
			if (Singleton<sdGuildMineMgr>.Instance.m_myMineCristal == null) {				
				if (sdGuildMineControl.m_GuildMineListWnd != null) {
                    sdGuildMineListWnd panel = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
					if (panel) {
						panel.ActiveGuildMineListWnd(null, 1, 1);
					}
				}
				
				// Config item 1 gives the crystal mine's minimum role level. A missing entry skips
				// the level message and the defence window alike.
				GuildMineCaveItem cristalItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(1);
				if (cristalItem != null) {
					int myLv = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
					if (myLv < cristalItem.iMinRoleLv) {
						string msg = "玩家達到" + cristalItem.iMinRoleLv.ToString() + "級才能開採該種資源";
						Singleton<sdUICharacter>.Instance.ShowMsgLine(msg, MSGCOLOR.Yellow);
						return;
					}
					Singleton<sdGuildMineControl>.Instance.ActiveGuildMineDefWnd(null, 1);
				}			
			}
			else {
				// The page is derived as in the mymine branches, e.g. ID 1025 gives index 24 and
				// page 3.
				int index = ((int)Singleton<sdGuildMineMgr>.Instance.m_myMineCristal.m_MineID % 1000 - 1);
				int page = index / 10 + 1;
				if (sdGuildMineControl.m_GuildMineListWnd != null) {
                    sdGuildMineListWnd panel = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
					if (panel) {
						panel.ActiveGuildMineListWnd(null, 1, page);
					}
				}
				HeaderProto.SGuildPirateMine tempMine = null;
				// The entry is looked up only when the index is below the crystal list's count.
				// Otherwise tempMine stays null and no info window opens.
				if (index < Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal.Count) {
					tempMine = Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal[index];
				}
				if (tempMine != null) {
					// campTime is the server start time plus the elapsed time. Both pick fields
					// are multiplied by 1000 to match its units. For example, start 100 and period
					// 3600 give 3,700,000, and the info window opens only once campTime reaches
					// that, meaning the picking period has finished.
					ulong campTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
					ulong pickFinishedTime = tempMine.m_PickStartTime * 1000 + tempMine.m_PickLastPeriod * 1000; 
					if (campTime >= pickFinishedTime) {
						// The info window receives the mine type and the zero-based index in the
						// list, not the mine ID.
						Singleton<sdGuildMineControl>.Instance.ActiveGuildMineInfoWnd(null, 1, index);
					}
				}
			}
		}
		//我自己的灵币
		else if (gameObject.name == "mylistmine1") {
			// This mirrors the crystal branch for the coin mine, using type 2, config item 2 and
			// m_lstMineCoin.
			if (Singleton<sdGuildMineMgr>.Instance.m_myMineCoin == null) {				
				if (sdGuildMineControl.m_GuildMineListWnd != null) {
                    sdGuildMineListWnd panel = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
					if (panel) {
						panel.ActiveGuildMineListWnd(null, 2, 1);
					}
				}
				
				GuildMineCaveItem coinItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(2);
				if (coinItem != null) {
					int myLv = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
					if (myLv < coinItem.iMinRoleLv) {
						string msg = "玩家達到" + coinItem.iMinRoleLv.ToString() + "級才能開採該種資源";
						Singleton<sdUICharacter>.Instance.ShowMsgLine(msg, MSGCOLOR.Yellow);
						return;
					}
					Singleton<sdGuildMineControl>.Instance.ActiveGuildMineDefWnd(null, 2);
				}			
			}
			else {
				int index = ((int)Singleton<sdGuildMineMgr>.Instance.m_myMineCoin.m_MineID % 1000 - 1);
				int page = index / 10 + 1;
				if (sdGuildMineControl.m_GuildMineListWnd != null) {
                    sdGuildMineListWnd panel = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
					if (panel) {
						panel.ActiveGuildMineListWnd(null, 2, page);
					}
				}
				HeaderProto.SGuildPirateMine tempMine = null;
				// The upper-bound guard works as in the crystal branch, so an index beyond
				// m_lstMineCoin leaves the info window closed.
				if (index < Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin.Count) {
					tempMine = Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin[index];
				}
				if (tempMine != null) {
					ulong campTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
					ulong pickFinishedTime = tempMine.m_PickStartTime * 1000 + tempMine.m_PickLastPeriod * 1000; 
					if (campTime >= pickFinishedTime) {
						Singleton<sdGuildMineControl>.Instance.ActiveGuildMineInfoWnd(null, 2, index);
					}
				}
			}
		}
		//我自己的装备
		else if (gameObject.name == "mylistmine2") {
			// This mirrors the crystal branch for the equip mine, using type 3, config item 3 and
			// m_lstMineEquip.
			if (Singleton<sdGuildMineMgr>.Instance.m_myMineEquip == null) {				
				if (sdGuildMineControl.m_GuildMineListWnd != null) {
                    sdGuildMineListWnd panel = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
					if (panel) {
						panel.ActiveGuildMineListWnd(null, 3, 1);
					}
				}
				
				GuildMineCaveItem equipItem = sdConfDataMgr.Instance().GetGuildMineCaveItem(3);
				if (equipItem != null) {
					int myLv = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
					if (myLv < equipItem.iMinRoleLv) {
						string msg = "玩家達到" + equipItem.iMinRoleLv.ToString() + "級才能開採該種資源";
						Singleton<sdUICharacter>.Instance.ShowMsgLine(msg, MSGCOLOR.Yellow);
						return;
					}
					Singleton<sdGuildMineControl>.Instance.ActiveGuildMineDefWnd(null, 3);
				}			
			}
			else {
				int index = ((int)Singleton<sdGuildMineMgr>.Instance.m_myMineEquip.m_MineID % 1000 - 1);
				int page = index / 10 + 1;
				if (sdGuildMineControl.m_GuildMineListWnd != null) {
                    sdGuildMineListWnd panel = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
					if (panel) {
						panel.ActiveGuildMineListWnd(null, 3, page);
					}
				}
				HeaderProto.SGuildPirateMine tempMine = null;
				if (index < Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip.Count) {
					tempMine = Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip[index];
				}
				if (tempMine != null) {
					// The finish-time test works as in the crystal branch: the info window for
					// type 3 opens only after the pick period ends.
					ulong campTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
					ulong pickFinishedTime = tempMine.m_PickStartTime * 1000 + tempMine.m_PickLastPeriod * 1000; 
					if (campTime >= pickFinishedTime) {
						Singleton<sdGuildMineControl>.Instance.ActiveGuildMineInfoWnd(null, 3, index);
					}
				}
			}
		}		
		//购买讨伐令
		else if (gameObject.name == "btnRobBuy") {
			// Buying rob times is handled entirely by the list panel. This branch only finds the
			// panel and forwards the click.
			if (sdGuildMineControl.m_GuildMineListWnd != null) {
                sdGuildMineListWnd panel = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
				if (panel) {
					panel.OnClickBuyRobTimes();
				}
			}
		}
		//点击讨伐按钮
		else if (gameObject.name == "btnRob") {
			// The rob click is forwarded to the list panel, which decides what happens.
			if (sdGuildMineControl.m_GuildMineListWnd != null) {
                sdGuildMineListWnd panel = sdGuildMineControl.m_GuildMineListWnd.GetComponent<sdGuildMineListWnd>();
				if (panel) {
					panel.OnClickRobBtn();
				}
			}
		}
		//点击第0个防卫英雄
		else if (gameObject.name == "btnMineDef0") {		
	   		// If sdGuildMineMgr reports no defending pet, a message is shown and the defence
	   		// window stays open. Otherwise the chosen slot (0 here) is passed to the panel first,
	   		// and only then is the window closed, so the panel acts while it is still open.
	   		if (Singleton<sdGuildMineMgr>.Instance.IsDefPetNull()) {
				Singleton<sdUICharacter>.Instance.ShowMsgLine("請至少選擇一個防守的戰魂", MSGCOLOR.Yellow);
			}
			else {
				if (sdGuildMineControl.m_GuildMineDefWnd != null) {
                    sdGuildMineDefWnd panel = sdGuildMineControl.m_GuildMineDefWnd.GetComponent<sdGuildMineDefWnd>();
					if (panel) {
						panel.OnClickDefBtn(0);
						Singleton<sdGuildMineControl>.Instance.CloseGuildMineDefWnd();
					}
				}
			}
		}
		//点击第1个防卫英雄
		else if (gameObject.name == "btnMineDef1") {
            // Slot 1 follows the same rule: at least one defending pet is required, the slot is
            // forwarded, and the window then closes.
            if (Singleton<sdGuildMineMgr>.Instance.IsDefPetNull())
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("請至少選擇一個防守的戰魂", MSGCOLOR.Yellow);
            }
            else
            {
                if (sdGuildMineControl.m_GuildMineDefWnd != null)
                {
                    sdGuildMineDefWnd panel = sdGuildMineControl.m_GuildMineDefWnd.GetComponent<sdGuildMineDefWnd>();
                    if (panel)
                    {
                        panel.OnClickDefBtn(1);
                        Singleton<sdGuildMineControl>.Instance.CloseGuildMineDefWnd();
                    }
                }
            }
		}
		//点击第2个防卫英雄
		else if (gameObject.name == "btnMineDef2") {
            // Slot 2 follows the same rule as slots 0 and 1.
            if (Singleton<sdGuildMineMgr>.Instance.IsDefPetNull())
            {
				Singleton<sdUICharacter>.Instance.ShowMsgLine("請至少選擇一個防守的戰魂", MSGCOLOR.Yellow);
			}
			else {
				if (sdGuildMineControl.m_GuildMineDefWnd != null) {
                    sdGuildMineDefWnd panel = sdGuildMineControl.m_GuildMineDefWnd.GetComponent<sdGuildMineDefWnd>();
					if (panel) {
						panel.OnClickDefBtn(2);
						Singleton<sdGuildMineControl>.Instance.CloseGuildMineDefWnd();
					}
				}
			}
		}		
		//点击领取产出按钮
		else if (gameObject.name == "btnGetAward") {
			// Claiming the output is forwarded to the info panel.
			if (sdGuildMineControl.m_GuildMineInfoWnd != null) {
                sdGuildMineInfoWnd panel = sdGuildMineControl.m_GuildMineInfoWnd.GetComponent<sdGuildMineInfoWnd>();
				if (panel) {
					panel.OnClickGetAwardBtn();
				}
			}
		}
       
		//最终讨伐（前往讨伐逻辑）
		else if (gameObject.name == "btnFinalRob") {
			// btnFinalRob passes the static sdGuildMineAtkListWnd.m_iAtkIndex, which is set
			// outside this class, instead of a fixed slot like btnRob0 to btnRob2.
			if (sdGuildMineControl.m_GuildMineAtkListWnd != null) {
                sdGuildMineAtkListWnd panel = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
				if (panel) {
					panel.OnClickGoBtn(sdGuildMineAtkListWnd.m_iAtkIndex);
				}
			}
		}
		//比斗0（前往比斗逻辑）
		else if (gameObject.name == "btnRob0") {
			// btnRob0, btnRob1 and btnRob2 call the same OnClickGoBtn with fixed indices 0, 1 and
			// 2.
			if (sdGuildMineControl.m_GuildMineAtkListWnd != null) {
                sdGuildMineAtkListWnd panel = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
				if (panel) {
					panel.OnClickGoBtn(0);
				}
			}
		}
		//比斗1（前往比斗逻辑）
		else if (gameObject.name == "btnRob1") {
			if (sdGuildMineControl.m_GuildMineAtkListWnd != null) {
                sdGuildMineAtkListWnd panel = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
				if (panel) {
					panel.OnClickGoBtn(1);
				}
			}
		}
		//比斗2（前往比斗逻辑）
		else if (gameObject.name == "btnRob2") {
			if (sdGuildMineControl.m_GuildMineAtkListWnd != null) {
                sdGuildMineAtkListWnd panel = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
				if (panel) {
					panel.OnClickGoBtn(2);
				}
			}
		}
		//监控帮派
		else if (gameObject.name == "btnResearch") {
			// The research click is forwarded to the attack list panel.
			if (sdGuildMineControl.m_GuildMineAtkListWnd != null) {
                sdGuildMineAtkListWnd panel = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
				if (panel) {
					panel.OnClickResearchBtn();
				}
			}
		}
		//出战魂按钮 显示出战魂选择面板
		else if (gameObject.name == "btnPetConf") {
            // This branch reads the attack list window directly and toggles the pet chooser flag.
            // The flag is set before ReflashChoosePnlPosition so the position reflects the new
            // state.
            sdGuildMineAtkListWnd panel = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
			if (panel != null)
			{
				panel.SetBeNeedPetChoosePnl(!panel.GetBeNeedPetChoosePnl());
				panel.ReflashChoosePnlPosition();
			}			
		}
		//比斗前出战魂的确认点击，关闭弹框
		else if (gameObject.name == "btnPetConfirm") {
			// Confirming the pet choice does the same as btnAtkClose: it closes the attack window
			// if shown, then refreshes the attack score on the attack list.
			if (sdGuildMineControl.m_GuildMineAtkWnd != null && sdGuildMineControl.m_GuildMineAtkWnd.activeSelf) {
				Singleton<sdGuildMineControl>.Instance.CloseGuildMineAtkWnd();
			}
			if (sdGuildMineControl.m_GuildMineAtkListWnd)
			{
                sdGuildMineAtkListWnd panel = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
				if (panel != null)
				{
					panel.ReflashMyAtkScore();
				}
			}
		}
		//最终比斗的跳转逻辑
		else if (gameObject.name == "btnGo") {
			// The final go action belongs to sdGuildMineAtkWnd, which is separate from the attack
			// list's OnClickGoBtn with a slot index.
			if (sdGuildMineControl.m_GuildMineAtkWnd != null) {
				sdGuildMineAtkWnd panel = sdGuildMineControl.m_GuildMineAtkWnd.GetComponent<sdGuildMineAtkWnd>();
				if (panel) {
					panel.OnClickGoBtn();
				}
			}
		}
        else if (gameObject.name == "bt_GuildRob")
        { 
            // The three rank tabs refresh the same rank list panel with the guild, player or black
            // rank type. If the window is missing, nothing happens.
            if (sdGuildMineControl.m_GuildMineRankListWnd != null)
            {
                sdGuildMineRankListWnd panel = sdGuildMineControl.m_GuildMineRankListWnd.GetComponent<sdGuildMineRankListWnd>();
                if (panel != null)
					panel.RefreshUIPanel((int)HeaderProto.EGuildPirateRank.PIRATE_RANK_GUILD);
            }
        }
		else if (gameObject.name == "bt_PersonalRob")
		{
			if (sdGuildMineControl.m_GuildMineRankListWnd != null)
            {
                sdGuildMineRankListWnd panel = sdGuildMineControl.m_GuildMineRankListWnd.GetComponent<sdGuildMineRankListWnd>();
				if (panel != null)
					panel.RefreshUIPanel((int)HeaderProto.EGuildPirateRank.PIRATE_RANK_PLAYER);
            }
		}
		else if (gameObject.name == "bt_Blacklist")
		{
			if (sdGuildMineControl.m_GuildMineRankListWnd != null)
            {
                sdGuildMineRankListWnd panel = sdGuildMineControl.m_GuildMineRankListWnd.GetComponent<sdGuildMineRankListWnd>();
				if (panel != null)
					panel.RefreshUIPanel((int)HeaderProto.EGuildPirateRank.PIRATE_RANK_BLACK);
            }
		}
		else if(gameObject.name == "TotalGuildRankBtn")
		{
			// The total guild ranking window opens through the control with a null argument.
			Singleton<sdGuildMineControl>.Instance.ActiveGuildMineGuildRankTotalListWnd(null);
		}
        else if(gameObject.name == "GuildMineGuildRewardBtn")
        {
            // Both reward buttons call ShowGuildMinePVPRewards with true and differ only in rank
            // type, guild here and player below.
            Singleton<sdGuildMineControl>.Instance.ShowGuildMinePVPRewards(true, (int)HeaderProto.EGuildPirateRank.PIRATE_RANK_GUILD);
        }
        else if (gameObject.name == "GuildMinePersonalRewardBtn")
        {
            Singleton<sdGuildMineControl>.Instance.ShowGuildMinePVPRewards(true, (int)HeaderProto.EGuildPirateRank.PIRATE_RANK_PLAYER);
        }
		else if (gameObject.name == "bgCloseChoosePetPnl")
		{
			// A click on the chooser background always hides the pet chooser by setting false,
			// unlike btnPetConf, which toggles it. The chooser is then repositioned.
			sdGuildMineAtkListWnd panel = sdGuildMineControl.m_GuildMineAtkListWnd.GetComponent<sdGuildMineAtkListWnd>();
			if (panel != null)
			{
				panel.SetBeNeedPetChoosePnl(false);
				panel.ReflashChoosePnlPosition();
			}
		}
	}
}
