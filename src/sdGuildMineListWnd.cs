/*
 * Runs the guild mine list window for one mine type. It pages the manager's mine list into ten
 * sdGuildMineItem slots, shows guild contribution, refreshes three own-mine panels and shows the
 * remaining rob count. ActiveGuildMineListWnd must run first, because it locates the child objects
 * and stores the type and page that every later refresh reads. The page buttons move m_iCurPage
 * and redraw the list. The buy button checks limit and cost, then opens a confirm dialog whose
 * callback sends the purchase. The rob button checks level and remaining count before asking the
 * server to search for an enemy.
 */
using UnityEngine;

public class sdGuildMineListWnd : MonoBehaviour
{
	public enum ListType { IL_ALL = 1 }   // passed as the page to open: the whole list from its first page

	private bool m_bInitGUI = false;
	private GameObject m_preWnd = null;
	private GameObject lbMineName = null;
	private GameObject lbGuildContribution = null;

	/// <summary>
	/// Fixed ten slots; InitGUI fills one per page entry, so m_iPerPage must not exceed 10.
	/// </summary>
	private GameObject[] mineObj = new GameObject[10];
	private GameObject btnLast = null;
	private GameObject btnNext = null;

	private GameObject mylistmine0 = null;
	private GameObject mylistmine1 = null;
	private GameObject mylistmine2 = null;

	private GameObject lbPageNum = null;
	private GameObject btnRob = null;
	private GameObject lbRobTime = null;

	private int m_iMineType = (int)EnGuildMineType.GuildMine_Cristal;
	public int m_iPerPage = 10;         // 每页条目数
	public int m_iCurPage = 1;          // 当前页
	/// <summary>
	/// Overwritten on every list refresh with the entry count for the type, capped at the guild
	/// member maximum; the page buttons reuse that value.
	/// </summary>
	public int m_iMaxCount = 50;        // 最多显示50个，策划需求

	void Awake()
	{
	}

	void Start()
	{
	}

	void Update()
	{
	}

	void OnClick()
	{
	}

	public void InitGUI()
	{
		// Child paths are fixed. The prefab must contain each one, because a missing child makes
		// the .gameObject access throw.
		lbMineName = this.gameObject.transform.FindChild("mines/mineName/lbMineName").gameObject;
		lbGuildContribution = this.gameObject.transform.FindChild("Coin2/bg_guildgx/label_money").gameObject;

		for (int i = 0; i < m_iPerPage; ++i)
		{
			mineObj[i] = this.gameObject.transform.FindChild("mines/mine" + i.ToString()).gameObject;
		}
		btnLast = this.gameObject.transform.FindChild("mines/btnLast").gameObject;
		btnNext = this.gameObject.transform.FindChild("mines/btnNext").gameObject;

		mylistmine0 = this.gameObject.transform.FindChild("bottom/mylistmine0").gameObject;
		mylistmine1 = this.gameObject.transform.FindChild("bottom/mylistmine1").gameObject;
		mylistmine2 = this.gameObject.transform.FindChild("bottom/mylistmine2").gameObject;

		lbPageNum = this.gameObject.transform.FindChild("bottom/lbPageNum").gameObject;
		btnRob = this.gameObject.transform.FindChild("bottom/btnRob").gameObject;
		lbRobTime = this.gameObject.transform.FindChild("bottom/lbRobTime").gameObject;

		m_bInitGUI = true;
	}

	/// <summary>
	/// Initialises once, then stores caller, type and page before redrawing, since both refreshes
	/// read m_iMineType.
	/// </summary>
	public void ActiveGuildMineListWnd(GameObject PreWnd, int iMineType, int iCurPage = 1)
	{
		if (m_bInitGUI == false)
		{
			InitGUI();
		}
		m_preWnd = PreWnd;
		m_iMineType = iMineType;
		m_iCurPage = iCurPage;

		ReflashMineListUI();
		ReflashRobTimeUI();
	}

	public void ReflashMineListUI()
	{
		// An unknown type leaves the count at 0 and the title empty.
		m_iMaxCount = 0;
		string strTitle = string.Empty;
		if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
		{
			m_iMaxCount = Singleton<sdGuildMineMgr>.Instance.m_lstMineCristal.Count;
			strTitle = "水晶礦洞";
		}
		else if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
		{
			m_iMaxCount = Singleton<sdGuildMineMgr>.Instance.m_lstMineCoin.Count;
			strTitle = "金幣礦山";
		}
		else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
		{
			m_iMaxCount = Singleton<sdGuildMineMgr>.Instance.m_lstMineEquip.Count;
			strTitle = "神器鑄造廠";
		}

		if (lbMineName != null)
		{
			lbMineName.GetComponent<UILabel>().text = strTitle;
		}

		ReflashGx();
	
		int iMemMax = Singleton<sdGuildManager>.Instance.m_membersMax;
		if (m_iMaxCount > iMemMax) // 显示最多公会人员数量
			m_iMaxCount = iMemMax;

		// Page count rounds up: 23 entries at 10 per page give 2 full pages plus 1 for the
		// remainder, so 3.
		int iMaxPage = (int)m_iMaxCount / m_iPerPage;
		int iRemain = m_iMaxCount % m_iPerPage; // 计算还剩多少
		// 有剩余就多算一页
		if (iRemain > 0)
			++iMaxPage;

		// Clamps the page to the valid range. With no entries iMaxPage is 0, so the page is first
		// set to 0 and then raised back to 1.
		if (m_iCurPage > iMaxPage)
			m_iCurPage = iMaxPage;
		if (m_iCurPage < 1)
			m_iCurPage = 1;

		if (lbPageNum != null)
		{
			lbPageNum.GetComponent<UILabel>().text = "第" + m_iCurPage.ToString() + "頁" + " / 共" + iMaxPage.ToString() + "頁";
		}

		//显示箭头
		if (btnLast != null)
		    btnLast.SetActive(true);
		if (btnNext != null)
		    btnNext.SetActive(true);

		// Both arrows start visible and are hidden on the first and last page; with a single page
		// both are hidden.
		if (m_iCurPage == 1)
		{
			if (btnLast != null)
				btnLast.SetActive(false);
		}
		if (m_iCurPage == iMaxPage)
		{
			if (btnNext != null)
				btnNext.SetActive(false);
		}

		// Maps the page to list indexes. Page 3 of 23 entries covers 20..29, cut to 20..22, so
		// three slots are bound and the other seven are hidden with index -1. With no entries the
		// range is 0..-1 and no slot is bound.
		int iPageBeginIndex = (m_iCurPage - 1) * m_iPerPage;
		int iPageEndIndex = m_iCurPage * m_iPerPage - 1;
		if (iPageEndIndex > m_iMaxCount - 1)
			iPageEndIndex = m_iMaxCount - 1;

		int iListInd = 0;
		for (int i = iPageBeginIndex; i <= iPageEndIndex; ++i)
		{
			// Slot position restarts at 0 on each page, while i is the index in the manager list.
			GameObject obj = mineObj[iListInd];
			if (obj != null)
			{
				sdGuildMineItem comp = obj.GetComponent<sdGuildMineItem>();
				if (comp != null)
				{
					comp.ReflashItemUI(i, m_iMineType);
				}
			}
			++iListInd;
		}

		//剩余空闲的位置
		if (iListInd < m_iPerPage)
		{
			// A negative index makes the slot hide itself and reset its state.
			for (int i = iListInd; i < m_iPerPage; ++i)
			{
				GameObject obj = mineObj[i];
				if (obj != null)
				{
					sdGuildMineItem comp = obj.GetComponent<sdGuildMineItem>();
					if (comp != null)
					{
						comp.ReflashItemUI(-1, m_iMineType);
					}
				}
			}
		}

		// Own-mine panels are redrawn on every list refresh as well.
		UpdateMyMineUI();
	}	

	/// <summary>
	/// Shows guild contribution with digit grouping and a colour tag per tier: 100,000 to 999,999;
	/// 1,000,000 to 9,999,999; and above 10,000,000. Other non-zero values are grouped without
	/// colour. Zero uses plain ToString because the "#,###" format yields an empty string for 0.
	/// </summary>
	public void ReflashGx()
	{
		if (lbGuildContribution != null)
		{
			int iGx = (int)Singleton<sdGuildManager>.Instance.m_contribution;
			string strShowPic = string.Empty;
			if (iGx >= 100000 && iGx < 1000000)
			{
				// Colour components are byte values divided by 255 to fit Unity's 0..1 range.
				Color cl = new Color(0x2d / 255f, 0xd2 / 255f, 0x12 / 255f, 255 / 255f);
				strShowPic = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(cl), iGx.ToString("#,###"));
			}
			else if (iGx >= 1000000 && iGx < 10000000)
			{
				Color cl = new Color(0x00 / 255f, 0x90 / 255f, 0xff / 255f, 255 / 255f);
				strShowPic = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(cl), iGx.ToString("#,###"));
			}
			else if (iGx > 10000000)
			{
				Color cl = new Color(0xa4 / 255f, 0x54 / 255f, 0xfe / 255f, 255 / 255f);
				strShowPic = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(cl), iGx.ToString("#,###"));
			}
			else if (iGx != 0)
			{
				strShowPic = iGx.ToString("#,###");
			}
			else
			{
				strShowPic = iGx.ToString();
			}

			lbGuildContribution.GetComponent<UILabel>().text = strShowPic;
		}
	}

	public void UpdateMyMineUI()
	{
		// Panels 0, 1 and 2 are bound to crystal, coin and equip in that fixed order.
		if (mylistmine0 != null)
		{
			mylistmine0.GetComponent<sdGuildMineMyCave>().ReflashUI((int)EnGuildMineType.GuildMine_Cristal);
		}
		if (mylistmine1 != null)
		{
			mylistmine1.GetComponent<sdGuildMineMyCave>().ReflashUI((int)EnGuildMineType.GuildMine_Coin);
		}
		if (mylistmine2 != null)
		{
			mylistmine2.GetComponent<sdGuildMineMyCave>().ReflashUI((int)EnGuildMineType.GuildMine_Equip);
		}
	}

	/// <summary>
	/// Remaining robs equal the configured count plus bought extras minus robs used. Example:
	/// config 5, bought 2, used 4 gives "3 / 7".
	/// </summary>
	public void ReflashRobTimeUI()
	{
		int iHasRobTime = 0;
		int iMaxRobTime = (int)sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).iMaxPirateCount;
		int iAlreadyRobTime = 0;
		int iAlreadyBuyTime = 0;

		if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
		{
			iAlreadyRobTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasRobed;
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasBuyed;
		}
		else if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
		{
			iAlreadyRobTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasRobed;
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasBuyed;
		}
		else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
		{
			iAlreadyRobTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasRobed;
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasBuyed;
		}

		iMaxRobTime += iAlreadyBuyTime;
		iHasRobTime = iMaxRobTime - iAlreadyRobTime;

		if (lbRobTime != null)
		{
			lbRobTime.GetComponent<UILabel>().text = "剩餘掠奪次數：" + iHasRobTime.ToString() + " / " + iMaxRobTime.ToString();
		}
	}

	public void OnClickLastBtn()
	{
		// Steps back one page; ReflashMineListUI clamps again using the count from the last
		// refresh.
		--m_iCurPage;

		int iMaxPage = (int)m_iMaxCount / m_iPerPage;
		int iRemain = m_iMaxCount % m_iPerPage; // 计算还剩多少
		// 有剩余就多算一页
		if (iRemain > 0)
			++iMaxPage;
		if (m_iCurPage < 1)
			m_iCurPage = 1;

		ReflashMineListUI();
	}

	public void OnClickNextBtn()
	{
		// Steps forward, clamped to the page count derived from the capped m_iMaxCount of the last
		// refresh; with 23 entries the page stops at 3.
		++m_iCurPage;

		int iMaxPage = (int)m_iMaxCount / m_iPerPage;
		int iRemain = m_iMaxCount % m_iPerPage; // 计算还剩多少
		// 有剩余就多算一页
		if (iRemain > 0)
			++iMaxPage;
		if (m_iCurPage > iMaxPage)
			m_iCurPage = iMaxPage;

		ReflashMineListUI();
	}

	/// <summary>
	/// Buying is refused once purchases for this type reach the configured limit. The price is the
	/// entry of lstBuyPirateCostCash at the number already bought, so the first purchase costs
	/// entry 0 and the second costs entry 1. Cash and NonCash are added together for the check. The
	/// request is sent only after the player confirms the dialog.
	/// </summary>
	public void OnClickBuyRobTimes()
	{
		int iMaxBuyTime = (int)sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).iMaxBuyPirateCount;
		int iAlreadyBuyTime = 0;
		if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
		{
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasBuyed;
		}
		else if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
		{
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasBuyed;
		}
		else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
		{
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasBuyed;
		}

		if (iAlreadyBuyTime >= iMaxBuyTime)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("掠奪次數每天只能購買" + iMaxBuyTime.ToString() + "次");
			return;
		}

		ulong uuCashCost = (ulong)sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).lstBuyPirateCostCash[iAlreadyBuyTime];
		ulong uuMyTotalCash = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash + Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash;
		if (uuMyTotalCash < uuCashCost)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("本次購買需要" + uuCashCost.ToString() + "鑽,您的鑽石不足!", MSGCOLOR.Yellow);
			return;
		}

		Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否需要花費" + uuCashCost.ToString() + "鑽購買掠奪次數?", new sdMsgBox.OnConfirm(BuyRobTime), null, 0, -710f);
	}

	public void OnClickRobBtn()
	{
		// Current server time; it is stored as the last rob click time once a search request is
		// sent.
		ulong uuCurTimeStamp = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
		ulong uuFromLastClickRob = 0;
		if (uuCurTimeStamp > Singleton<sdGuildMineMgr>.Instance.m_uuRobClickTimeStamp)
		{
			uuFromLastClickRob = uuCurTimeStamp - Singleton<sdGuildMineMgr>.Instance.m_uuRobClickTimeStamp;
		}
		uuFromLastClickRob /= 1000;

		//没有对应的矿洞则退出
		GuildMineCaveItem ite = sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType);
		// Missing config for the type ends the click silently; a level below the configured
		// minimum shows a message instead.
		if (ite == null )
		{
			return;
		}
		int iRoleLv = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
		if (iRoleLv < ite.iMinRoleLv)
		{
			string strErrMsg = "玩家達到" + ite.iMinRoleLv.ToString() + "級才能掠奪該種資源";
			Singleton<sdUICharacter>.Instance.ShowMsgLine(strErrMsg, MSGCOLOR.Yellow);
			return;
		}

		//检查掠夺次数
		int iHasRobTime = 0;
		int iMaxRobTime = (int)sdConfDataMgr.Instance().GetGuildMineCaveItem(m_iMineType).iMaxPirateCount;
		int iAlreadyRobTime = 0;
		int iAlreadyBuyTime = 0;

		if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
		{
			iAlreadyRobTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasRobed;
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasBuyed;
		}
		else if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
		{
			iAlreadyRobTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasRobed;
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasBuyed;
		}
		else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
		{
			iAlreadyRobTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasRobed;
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasBuyed;
		}

		// Same remaining-count rule as ReflashRobTimeUI; at zero or below a message is shown and
		// nothing is sent.
		iMaxRobTime += iAlreadyBuyTime;
		iHasRobTime = iMaxRobTime - iAlreadyRobTime;

		if (iHasRobTime > 0)
		{
			// A plain rob clears the revenge flag and guild ID, so the search goes out with guild
			// ID 0 and page 0.
			Singleton<sdGuildMineMgr>.Instance.m_bGuildBlackListRevenge = false;
			Singleton<sdGuildMineMgr>.Instance.m_bGuildBlackListRevengeGuildID = 0;
			int iMinePage = 0;
			sdGuildMineMsg.Send_CS_GUILD_SEARCH_ENEMY_REQ(m_iMineType, Singleton<sdGuildMineMgr>.Instance.m_bGuildBlackListRevengeGuildID, iMinePage);
			Singleton<sdGuildMineMgr>.Instance.m_uuRobClickTimeStamp = uuCurTimeStamp;
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("您沒有足夠的掠奪次數", MSGCOLOR.Yellow);
		}
	}

	/// <summary>
	/// 购买一次掠夺次数
	/// </summary>
	private void BuyRobTime()
	{
		// Re-reads the bought count at the moment the dialog is confirmed, then sends it as a byte
		// together with the type; the request itself carries no price.
		int iAlreadyBuyTime = 0;
		if (m_iMineType == (int)EnGuildMineType.GuildMine_Cristal)
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CristalHasBuyed;
		else if (m_iMineType == (int)EnGuildMineType.GuildMine_Coin)
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_CoinHasBuyed;
		else if (m_iMineType == (int)EnGuildMineType.GuildMine_Equip)
			iAlreadyBuyTime = Singleton<sdGuildMineMgr>.Instance.m_RobTimes.m_EquipHasBuyed;

		sdGuildMineMsg.Send_CS_GUILD_PIRATE_MINE_BUY_TIMES_REQ(m_iMineType, (byte)iAlreadyBuyTime);
	}
}
