/*
 * Drives one activity card in an activity list. ReflashCardUI looks up the card's entry in
 * sdConfDataMgr's m_actCenterDB, decides whether the card is greyed and why, and fills the icon,
 * name, schedule text, remaining-times labels and the dot marker. ShowGrayUI applies grey or
 * normal colours from bGray, and GetTimeString turns the seven weekday flags into the schedule
 * text. Update keeps the dot of items 1002 and 1006 in step with two static flags shared by every
 * card. OnClick either opens the activity through the static OnClickActCard dispatcher or shows a
 * message explaining why it cannot be entered, so ReflashCardUI must have set the private fields
 * first.
 */
using System.Collections.Generic;
using UnityEngine;
using static HeaderProto;

public class sdUIActCard : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every card; Update copies it each frame to the dot of
	/// whichever card has item ID 1002.
	/// </summary>
	public static bool bWorldBossBegin = false;
	/// <summary>
	/// Shared the same way as bWorldBossBegin, but it drives the dot of the card with item ID 1006.
	/// </summary>
	public static bool bChaosBegin = false;

	public int index;					// 活动的位置

	/// <summary>
	/// Key given to ReflashCardUI and matched against iUID in the config list; 0 means the card is
	/// hidden.
	/// </summary>
	private int iActID;					// 活动表中的ID
	/// <summary>
	/// Taken from the matched entry's iActID; this, not iActID, selects the branch in Update,
	/// OnClick and OnClickActCard.
	/// </summary>
	private int iActItemID;				// StringTable配置中的ID
	/// <summary>
	/// ReflashCardUI also sets 3 when the card is not grey but the current count is 0 and the
	/// maximum is positive.
	/// </summary>
	private int iGrayType;				// 0开发 1等级不足 2时间不够
	private int iCurTimes;				// 可参加剩余次数

	/// <summary>
	/// Set from the bHuise argument of ReflashCardUI; ShowGrayUI reads it to pick colours, and the
	/// gray type is only 1 or 2 when it is true.
	/// </summary>
	bool bGray = true;					// 默认是灰色的

	public GameObject bg;
	public GameObject card;
	public GameObject name;
	public GameObject time;
	public GameObject dot;
	public GameObject canplay;			// 文本：剩余次数
	public GameObject canplay2;			// 文本：可参加次数UI

	public GameObject desc;

    public int GetActID()
    {
        return iActID;
    }

    // 获取活动是否激活
    public bool GetIsActive()
	{
		// Returns the grey flag as stored, so true means the card was last refreshed as grey.
		return bGray;
	}

    void Update()
    {
		if (gameObject.activeSelf)
		{
			// Cards with no times left never have their dot touched here, so it keeps the state
			// ReflashCardUI gave it.
			if (iCurTimes <= 0)
				return;

			// Only these two item IDs follow a shared flag; ReflashCardUI leaves their dot off for
			// this method to set.
			if (iActItemID == 1002)
			{
				if (bWorldBossBegin)
				{
					dot.SetActive(true);
				}
				else
				{
					dot.SetActive(false);
				}
			}
			else if (iActItemID == 1006)
			{
				if (bChaosBegin)
				{
					dot.SetActive(true);
				}
				else
				{
					dot.SetActive(false);
				}
			}
		}
    }

	// 鼠标按下事件
	void OnClick()
	{
		if (gameObject)
		{
		    // Type 3 (no times left) still opens the activity; only the level and schedule cases
		    // are stopped with a message.
		    if (iGrayType == 0 || iGrayType == 3)
		    {
		        OnClickActCard(iActItemID);
		    }
		    else if (iGrayType == 1)
		    {
                // 等级不满足参与该活动的条件
				Singleton<sdUICharacter>.Instance.ShowMsgLine("您還未達到參加該活動的等級！", MSGCOLOR.Yellow);
		    }
		    else if (iGrayType == 2)
		    {
                // 时间不满足参与该活动的条件
				Singleton<sdUICharacter>.Instance.ShowMsgLine("該活動今天未開啟！", MSGCOLOR.Yellow);
		    }
		    else
		    {
                // 脚本或者MODEL配置没有该活动
				Singleton<sdUICharacter>.Instance.ShowMsgLine("該活動今天出BUG了！", MSGCOLOR.Yellow);
		    }
		}
	}

	// 刷新卡片的UI
	public void ReflashCardUI(int id, bool bHuise)
	{
		// Id 0 clears all state, applies the colour for bHuise and hides the card, so an empty
		// slot keeps no stale IDs.
		if (id == 0)
		{
			iActID = 0;
			iActItemID = 0;

			bGray = bHuise;
			iGrayType = 0;
			iCurTimes = 0;
			ShowGrayUI();
			gameObject.SetActive(false);
			return;
		}

		// Every refresh first resets the fields and hides dot and desc; if no config entry matches
		// id, the card stays visible in this reset state with item ID 0.
		gameObject.SetActive(true);
		iActID = id;
		iActItemID = 0;

		bGray = bHuise;
		iGrayType = 0;
		iCurTimes = 0;
		ShowGrayUI();

		if (dot != null)
			dot.SetActive(false);

		if (desc != null)
			desc.SetActive(false);
		
		// Compared with each entry's iOpenLevel to tell a level lock from a schedule lock.
		int iLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level;

		// 读取配置表
		List<ActCenterItem> list = sdConfDataMgr.Instance().m_actCenterDB;

		string str = string.Empty;
		int iTableID = 0;

		// Linear search for the first entry whose iUID equals id; the break at the end stops at
		// that match.
		for (int i = 0; i < list.Count; i++)
		{
			ActCenterItem item = list[i];
			iTableID = item.iUID;

			if (iTableID != id)
				continue;

			iActItemID = item.iActID;
			iCurTimes = item.iCurTimes;

			// 判斷活動是否滿足可參加條件
			if (bGray)
			{
				// 赋值
				if (iLevel < item.iOpenLevel)	// 等级不满足要求
				{
					// A grey card is put down to level when the character is below iOpenLevel,
					// otherwise to the schedule; level 20 against iOpenLevel 25 gives type 1.
					iGrayType = 1;
				}
				else							// 时间不满足要求
				{
					iGrayType = 2;
				}
			}
			else
			{
				// 次数不满足要求
				if (item.iCurTimes == 0 && item.iMaxTimes > 0)
				{
					// iCurTimes 0 with iMaxTimes 3 gives type 3; with iMaxTimes 0 the type stays 0
					// even though no times are left.
					iGrayType = 3;
				}
			}
			
			// 头像
			if (card != null)
			{
				card.GetComponent<UISprite>().spriteName = item.strIcon;
			}
			
			// 活动名称
			if (name != null)
			{
				name.GetComponent<UILabel>().text = item.strActName;
			}
			
			// 活动时间
			if (iGrayType == 0)
			{
				// 活动时间
				str = GetTimeString(item);
				time.GetComponent<UILabel>().text = str;
				
				// 如果可以参加及提示的文本，可用
				if (canplay != null)
				{
					// Item 1017 gets its own label text; every other item uses the remaining-times
					// label.
					if (iActItemID == 1017 /*宝藏探索*/)
					{
						canplay.GetComponent<UILabel>().text = "可探寶藏:";
					}
					else
					{
						canplay.GetComponent<UILabel>().text = "剩餘次數:";
					}

					canplay.SetActive(true);
				}
				// 可参加投次数的值
				if (canplay2 != null)
				{
					// Shows current count over bought plus maximum; iCurTimes 2, iBuyTimes 1 and
					// iMaxTimes 3 give "2/4" in green.
					canplay2.GetComponent<UILabel>().text = (item.iCurTimes).ToString() + "/" + (item.iBuyTimes + item.iMaxTimes).ToString();
					canplay2.GetComponent<UILabel>().color = Color.green;
					canplay2.SetActive(true);
				}

                // No dot change for 1002 and 1006, because Update drives their dot from the static
                // flags.
                if (iActItemID == 1002 || iActItemID == 1006)
                {
                }
				else if (iActItemID == 1010)
				{
					//如果是竞技场
					Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_PVPCenter);
					// The arena case records new info for the PVP center and returns, leaving the
					// method before the desc step below.
					return;
				}
				else if (iActItemID == 1017)
				{
					// 如果是宝藏探索
					if (Singleton<sdOfflineAwardMgr>.Instance.IsPtTreasureEnd() || Singleton<sdOfflineAwardMgr>.Instance.IsPtTreasureCanPlay())
					{
						// 如果结果已经过了，等待领取
						// 如果可以播放动画了
						if (dot != null)
						{
							// When neither treasure check holds, the dot keeps the off state set
							// at the start of the refresh.
							dot.SetActive(true);
						}
					}
				}
				else
				{
					// Any other item that can be played is marked with the dot.
					if (dot != null)
						dot.SetActive(true);
				}
			}
			else if (iGrayType == 1)  // 等级不满足要求
			{
				// 活动时间
				if (time != null)
				{
					// Level-locked cards show the opening level instead of a schedule; iOpenLevel
					// 30 gives "30級開放".
					str = item.iOpenLevel.ToString() + "級開放";
					time.GetComponent<UILabel>().text = str;
				}

				// 如果可以参加及提示的文本，不可用
				if (canplay != null)
					canplay.SetActive(false);

				// 可参加投次数的值
				if (canplay2 != null)
					canplay2.SetActive(false);

                if (iActItemID == 1002 || iActItemID == 1006)
                {
                }
				else if (iActItemID == 1010)
				{
					//如果是竞技场
					Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_PVPCenter);
					// Every type other than 0 clears the PVP center new info, so only a playable
					// arena card creates it.
					return;
				}
				else if (iActItemID == 1017)
				{
					// 如果是宝藏探索
					if (Singleton<sdOfflineAwardMgr>.Instance.IsPtTreasureEnd() || Singleton<sdOfflineAwardMgr>.Instance.IsPtTreasureCanPlay())
					{
						// 如果结果已经过了，等待领取
						// 如果可以播放动画了
						if (dot != null)
						{
							dot.SetActive(true);
						}
					}
				}
				else
				{
					if (dot != null)
						dot.SetActive(false);
				}
			}
			else if (iGrayType == 2)  // 时间不满足要求
			{
				// 活动时间
				str = GetTimeString(item);
				// A card shut by schedule still shows which weekdays it opens on.
				time.GetComponent<UILabel>().text = str;

				// 如果可以参加及提示的文本，不可用
				if (canplay != null)
					canplay.SetActive(false);
				
				// 可参加投次数的值
				if (canplay2 != null)
					canplay2.SetActive(false);

                if (iActItemID == 1002 || iActItemID == 1006)
                {
                }
				else if (iActItemID == 1010)
				{
					//如果是竞技场
					Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_PVPCenter);
					return;
				}
				else if (iActItemID == 1017)
				{
					// 如果是宝藏探索
					if (Singleton<sdOfflineAwardMgr>.Instance.IsPtTreasureEnd() || Singleton<sdOfflineAwardMgr>.Instance.IsPtTreasureCanPlay())
					{
						// 如果结果已经过了，等待领取
						// 如果可以播放动画了
						if (dot != null)
						{
							dot.SetActive(true);
						}
					}
				}
				else
				{
					// 不在活动时间已经可以参与
					if (dot != null)
						dot.SetActive(false);
				}
			}
			else if (iGrayType == 3)  
			{
				// 活动时间
				str = GetTimeString(item);
				time.GetComponent<UILabel>().text = str;

				// 如果可以参加及提示的文本，可用
				if (canplay != null)
				{
					if (iActItemID == 1017 /*宝藏探索*/)
					{
						canplay.GetComponent<UILabel>().text = "可探寶藏:";
					}
					else
					{
						canplay.GetComponent<UILabel>().text = "剩餘次數:";
					}
					canplay.SetActive(true);
				}
				// 可参加投次数的值
				if (canplay2 != null)
				{
					// Same count text as type 0, but red, because the current count is zero, such
					// as "0/3".
					canplay2.GetComponent<UILabel>().text = (item.iCurTimes).ToString() + "/" + (item.iBuyTimes + item.iMaxTimes).ToString();

					// 如果没有可参加的次数则显示红色
					canplay2.GetComponent<UILabel>().color = Color.red;

					canplay2.SetActive(true);
				}

                if (iActItemID == 1002 || iActItemID == 1006)
                {
                }
				else if (iActItemID == 1010)
				{
					//如果是竞技场
					Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_PVPCenter);
					return;
				}
				else if (iActItemID == 1017)
				{
					// 如果是宝藏探索
					if (Singleton<sdOfflineAwardMgr>.Instance.IsPtTreasureEnd() || Singleton<sdOfflineAwardMgr>.Instance.IsPtTreasureCanPlay())
					{
						// 如果结果已经过了，等待领取
						// 如果可以播放动画了
						if (dot != null)
						{
							dot.SetActive(true);
						}
					}
				}
				else
				{
					if (dot != null)
						dot.SetActive(false);
				}
			}
			
			// 刷新下iActID
			iActItemID = item.iActID;
			
			// Only item 1002 shows desc; it was hidden at the start, so every other item keeps it
			// off.
			if (iActItemID == 1002 && desc != null)
			{
				// 升群雄基友活动
				desc.SetActive(true);
			}
			
			break;
		}
	}

	// 角标带有活动列表的灰色 与其它颜色显示
	public void ShowGrayUI()
	{
		// Grey halves the background and icon RGB and drops name and time text alpha to 0.7; the
		// normal branch uses white and full alpha with the same text hues.
		if (bGray == true)
		{
			// UI color
			Color iconColor = new Color(0.5f, 0.5f, 0.5f, 1);
			Color nameColor = new Color(255.0f/255.0f, 200.0f/255.0f, 0, 0.7f);
			Color timeColor = new Color(255.0f/255.0f, 223.0f/255.0f, 176.0f/255.0f, 0.7f);
			if (bg != null)
			{
				bg.GetComponent<UISprite>().color = iconColor;
			}
			if (card != null)
			{
				card.GetComponent<UISprite>().color = iconColor;
			}
			if (name != null)
			{
				name.GetComponent<UILabel>().color = nameColor;
			}
			if (time != null)
			{
				time.GetComponent<UILabel>().color = timeColor;
			}
		}
		else
		{
			// UI color
			Color iconColor = new Color(255.0f/255.0f, 255.0f/255.0f, 255.0f/255.0f, 1);
			Color nameColor = new Color(255.0f/255.0f, 200.0f/255.0f, 0, 255.0f/255.0f);
			Color timeColor = new Color(255.0f/255.0f, 223.0f/255.0f, 176.0f/255.0f, 255.0f/255.0f);
			if (bg != null)
			{
				bg.GetComponent<UISprite>().color = iconColor;
			}
			if (card != null)
			{
				card.GetComponent<UISprite>().color = iconColor;
			}
			if (name != null)
			{
				name.GetComponent<UILabel>().color = nameColor;
			}
			if (time != null)
			{
				time.GetComponent<UILabel>().color = timeColor;
			}
		}
	}

	// 获取时间的字符串
	public string GetTimeString(ActCenterItem item)
	{
		// 活动时间设置
		string str = "每週";
		// bExist decides whether a comma goes before the next day, and iCount counts open days for
		// the two special cases below.
		bool bExist = false;
		int iCount = 0;
		
		// Each iOpenTimeN flag counts only when exactly 1, in order Monday to Sunday; flags 1 and
		// 3 set give "每週一,三開放".
		if (item.iOpenTime1 == 1)
		{
			str = str + "一";
			bExist = true;
			iCount += 1;
		}
		
		if (item.iOpenTime2 == 1)
		{
			if (bExist == true)
			{
				str = str + ",二";
			}
			else
			{
				str = str + "二";
				bExist = true;
			}
			iCount += 1;
		}
		
		if (item.iOpenTime3 == 1)
		{
			if (bExist == true)
			{
				str = str + ",三";
			}
			else
			{
				str = str + "三";
				bExist = true;
			}
			iCount += 1;
		}
		
		if (item.iOpenTime4 == 1)
		{
			if (bExist == true)
			{
				str = str + ",四";
			}
			else
			{
				str = str + "四";
				bExist = true;
			}
			iCount += 1;
		}
		
		if (item.iOpenTime5 == 1)
		{
			if (bExist == true)
			{
				str = str + ",五";
			}
			else
			{
				str = str + "五";
				bExist = true;
			}
			iCount += 1;
		}
		
		if (item.iOpenTime6 == 1)
		{
			if (bExist == true)
			{
				str = str + ",六";
			}
			else
			{
				str = str + "六";
				bExist = true;
			}
			iCount += 1;
		}
		
		if (item.iOpenTime7 == 1)
		{
			if (bExist == true)
			{
				str = str + ",日";
			}
			else
			{
				str = str + "日";
				bExist = true;
			}
			iCount += 1;
		}
		
		str = str + "開放";
		
		// 每天开放
		if (iCount == 7)
		{
			// Both checks run after the suffix is added, so seven days or zero days replace the
			// whole built string.
			str = "每天開放";
		}
		
		// 暂未开放
		if (iCount == 0)
		{
			str = "暫未開放";
		}

		return str;
	}

	// 点击活动的触发函数
	public static void OnClickActCard(int iActItemID)
	{
		// Static so sdUIActHintIcon can share the same dispatch; the switch keys on the item ID,
		// not on the card's table key.
		switch(iActItemID)
		{
		case 1001://勇者试炼
		{
			// 打开试炼战斗窗口 为了加载场景  带参数防止下次打开窗口显示战力光效
			Singleton<sdActGameControl>.Instance.ActiveLapBossWnd(null, 1, "noshow");
		}
		break;
		
		case 1002://勇者之战
		{
			Singleton<sdActGameControl>.Instance.ActiveWorldBossWnd(null);
		}
		break;
		
		case 1003://弱小拍卖
		{
			Singleton<sdUICharacter>.Instance.ShowPTWnd(true, eActivityType.eAT_PT, Vector3.zero, true);
		}
		break;
		
		case 1004://拍卖师的盛宴
		{
			Singleton<sdUICharacter>.Instance.ShowPTWnd(true, eActivityType.eAT_MD, Vector3.zero, true);
		}
		break;
		
		case 1005://极品拍卖
		{
			Singleton<sdUICharacter>.Instance.ShowPTWnd(true, eActivityType.eAT_FD, Vector3.zero, true);
		}
		break;
		
		case 1006://大混战
		{
			Singleton<ChaosEnterPanel>.Instance.OpenPanel();
		}
		break;
		
		case 1007://闯塔行动
		{
			Singleton<sdUIFmTowerControl>.Instance.ActiveFmTowerWnd(null, -1);
		}
		break;
		
		case 1008://黑石军团
		{
			Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(1);
		}
		break;
		
		case 1009://英雄挑战
		{
			Singleton<sdUICharacter>.Instance.ShowWorldHero(true);
		}
		break;
		
		case 1010://竞技场
		{
			Singleton<sdUICharacter>.Instance.ShowPVPMain(true);

			// The match request is sent only when m_bRequestMatch is set, and the flag is cleared
			// so the next open does not resend it; the self PVP request goes out on every open.
			if( Singleton<sdPVPManager>.Instance.m_bRequestMatch )
			{
				sdPVPMsg.Send_CSID_GET_PVP_MATCH_REQ();
				Singleton<sdPVPManager>.Instance.m_bRequestMatch = false;
			}
			
			sdPVPMsg.Send_CSID_SELF_PVP_PRO_REQ();
		}
		break;
		
		case 1011://切磋
		{
			// 请找玩家切磋
			Singleton<sdUICharacter>.Instance.ShowMsgLine("請找玩家切磋！", MSGCOLOR.Yellow);
			// Cases that only show a message, or do nothing else here, clear
			// sdUIPetBagHelpItem.bNeedCloseWnd.
			sdUIPetBagHelpItem.bNeedCloseWnd = false;
		}
		break;

		case 1012://3v3竞选
		{
			// 开启3v3匹配的窗口
			Singleton<sdTeamMgr>.Instance.CreateTeam(0, EDSTeamType.DSTEAM_TYPE_PVP3V3);
		}
		break;

		case 1013://开服基金
		{
			// 1013 to 1015 open nothing here; sdUIActHintIcon opens their windows after calling
			// this method.
			sdUIPetBagHelpItem.bNeedCloseWnd = false;
		}
		break;

		case 1014://福利卡
		{
			sdUIPetBagHelpItem.bNeedCloseWnd = false;
		}
		break;

		case 1015://魔石酬宾
		{
			// 魔石酬宾活动
			sdUIPetBagHelpItem.bNeedCloseWnd = false;
		}
		break;

		case 1016://跨服竞技场
		{
			// 跨服竞技场
			Singleton<sdUICharacter>.Instance.ShowMsgLine("該功能暫未開放。", MSGCOLOR.Yellow);
			sdUIPetBagHelpItem.bNeedCloseWnd = false;
		}
		break;

		case 1017://宝藏探索
		{
			// 宝藏探索
			Singleton<sdOfflineAwardControl>.Instance.ActiveOfflineAwardWnd(null);
		}
		break;

		case 1018://宠物熔炼
		{
			// 开启卡片-宠物熔炼的窗口
			Singleton<sdUICharacter>.Instance.ShowSmeltWnd(true);
		}
		break;
			
		case 1019://魔法塔商店
		{
			Singleton<sdMallManager>.Instance.ActiveMagicTowerPanel(null);
		}
		break;

		case 1020://宝箱-金宝箱
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("開啟金寶箱有概率獲得。", MSGCOLOR.Yellow);
			sdUIPetBagHelpItem.bNeedCloseWnd = false;
		}
		break;

		case 1021://宝箱-银宝箱
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("開啟銀寶箱有概率獲得。", MSGCOLOR.Yellow);
			sdUIPetBagHelpItem.bNeedCloseWnd = false;
		}
		break;

		case 1022://宝箱-木宝箱
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("開啟木寶箱有概率獲得。", MSGCOLOR.Yellow);
			sdUIPetBagHelpItem.bNeedCloseWnd = false;
		}
		break;
			
		case 1023://神秘商店
		{
			// The shop window opens only when IsOpen reports the secret shop type as open;
			// otherwise a message is shown.
			if (Singleton<sdMysteryShopMgr>.Instance.IsOpen(eShopType.eST_Secret))
			{
				Singleton<sdUICharacter>.Instance.ShowMysteryShop(true);
			}
			else
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("神秘商店暫未解鎖！", MSGCOLOR.Yellow);
			}
		}
		break;

		case 1024://神兵战场
		{
			Singleton<sdUICharacter>.Instance.ShowBattleWnd();
		}
		break;

		case 1025://军团战
		{
			// Passes the guild manager's stored war scene ID to the team list window.
			Singleton<sdUICharacter>.Instance.ShowGuildWarTeamlistWnd(true, Singleton<sdGuildManager>.Instance.m_WarSceneID);
		}
		break;

		case 1029:
			{
				// 1029 opens no window here; it only sends the info request.
				sdPVP15V15Msg.Send_CS_15V15_INFO_REQ();
			}
			break;

		default:
		{
			// Any item ID without a case gets a message that no jump exists.
			Singleton<sdUICharacter>.Instance.ShowMsgLine("該來源無法實現跳轉！", MSGCOLOR.Yellow);
			sdUIPetBagHelpItem.bNeedCloseWnd = false;
		}
		break;
		}
	}
}
