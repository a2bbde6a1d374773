/*
 * Drives a treasure-box panel: it greys or enables the open button, shows the price of the next
 * box, toggles the open/next buttons and a star, and on activation may check the player's currency
 * and send the tower enter-level request. The box limit comes from the tower config key
 * "TreasureTimes", and prices come from the box config row one past the current kill count.
 * ActiveFmTowerBoxWnd calls ReflashBoxWndUI and then ShowBtns(false), and both read the bShowBtns
 * flag that ShowBtns writes.
 */
using UnityEngine;


public class sdUIFmTowerBoxWnd : MonoBehaviour {
	public GameObject m_preWnd;	

	public GameObject btnOpen;
	public GameObject btnNext;

	public GameObject star;
	public GameObject lbNowMoney;

	/// <summary>
	/// Last value passed to ShowBtns; ReflashBoxWndUI uses it so the star stays hidden while the
	/// buttons are hidden.
	/// </summary>
	private bool bShowBtns;

	// Use this for initialization
	void Awake(){
	
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
	
	}

	//Active
	public void ActiveFmTowerBoxWnd(GameObject PreWnd)
	{
		// Stored only; nothing in this class reads it back.
		m_preWnd = PreWnd;	

		// The refresh runs with the old bShowBtns, so the star follows the previous state until
		// ShowBtns(false) below turns it off.
		ReflashBoxWndUI();	//UI刷新。
		
		ShowBtns(false);	//关闭按钮。
		

		// The purchase path runs only for tower type 1 with no kills yet; otherwise activation
		// just refreshes and hides the buttons.
		if (Singleton<sdFmTowerManager>.Instance.m_CurKillCount == 0
		    && Singleton<sdFmTowerManager>.Instance.m_CurTowerType == 1)
		{
			int iCurKillCount = Singleton<sdFmTowerManager>.Instance.m_CurKillCount;
			int nBoxCount = int.Parse( sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TreasureTimes"));
			// The kill count is 0 here, so this limit triggers only when TreasureTimes is 0 or
			// negative; int.Parse throws if the value isn't numeric.
			if(iCurKillCount >= nBoxCount)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("寶箱開啟次數已經用完,請進入下一層繼續冒險。",MSGCOLOR.Yellow);
				return;
			}
			else
			{
				//开启次数没有耗尽，则检查条件是不是可以买。
				int iCostType = sdConfDataMgr.Instance().GetFmTowerBoxValueByStringKey(iCurKillCount+1, "MoneyType");
				int iCostMoney = sdConfDataMgr.Instance().GetFmTowerBoxValueByStringKey(iCurKillCount+1, "BuyMoney");
				
				uint nCharMoney = 0;
				string msg = string.Empty;
				// Type 1 sums both diamond balances, 0 uses gold, 13 uses NewCoin3; any other type
				// leaves the balance 0 and the name empty, so any positive price fails.
				if(iCostType == 1)	//RMB
				{
					nCharMoney = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonCash + Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Cash;
					msg = "鑽石";
				}
				else if(iCostType == 0)	//非付费货币。
				{
					nCharMoney = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NonMoney;
					msg = "金幣";
				}
				else if (iCostType == 13)
				{
					nCharMoney = (uint)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.NewCoin3;
					msg = "封魔幣";
				}

				if(nCharMoney < iCostMoney)
				{
					msg += "不足,寶箱開啟失敗";
					Singleton<sdUICharacter>.Instance.ShowMsgLine(msg,MSGCOLOR.Yellow);
					return;
				}

				// Cleared before the request is sent.
				sdUIFmTowerWnd.m_bBoxOpenAgain = false;
				sdFmTowerMsg.Send_CS_FMTOWER_ENTERLEVEL_REQ(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, 0, 0);
			}

		}
	}
	//ReflashBoxWndUI
	public void ReflashBoxWndUI()
	{
		int nCurKillCount = Singleton<sdFmTowerManager>.Instance.m_CurKillCount;
		string strBoxCount = sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TreasureTimes");
		int nBoxCount = int.Parse(strBoxCount);
		// Example: TreasureTimes 3 with kill count 3 shows the grey sprite and "x0"; kill count 2
		// shows the price from box row 3.
		if(nCurKillCount >= nBoxCount  )	//超过宝箱次数了。   
		{
			if (btnOpen)
			{
				btnOpen.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_2d";	//显示灰色按钮
			}
			if (lbNowMoney)
			{
				int iCostType = sdConfDataMgr.Instance().GetFmTowerBoxValueByStringKey(nCurKillCount+1, "MoneyType");
				int iCostMoney = sdConfDataMgr.Instance().GetFmTowerBoxValueByStringKey(nCurKillCount+1, "BuyMoney");
				lbNowMoney.GetComponent<UILabel>().text = "x0";	//能开启的次数已经用完		
			}
			if (star)
			{
				star.SetActive(false);		//关闭星星。
			}
		}
		else
		{
			if (btnOpen)
			{
				btnOpen.transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn";	//拨开该按钮
			}
			if (lbNowMoney)
			{
				int iCostType = sdConfDataMgr.Instance().GetFmTowerBoxValueByStringKey(nCurKillCount+1, "MoneyType");
				int iCostMoney = sdConfDataMgr.Instance().GetFmTowerBoxValueByStringKey(nCurKillCount+1, "BuyMoney");
				lbNowMoney.GetComponent<UILabel>().text = "x" + iCostMoney.ToString();				
			}
			if (star)
			{
				star.SetActive(bShowBtns);
			}
		}
	}

	public void ShowBtns(bool bShow)
	{
		bShowBtns = bShow;
		if (btnOpen)
		{
			btnOpen.SetActive(bShow);
		}
		if (btnNext)
		{
			btnNext.SetActive(bShow);
		}
		if (star)
		{
			//获得当前次数。
			int nCurKillCount = Singleton<sdFmTowerManager>.Instance.m_CurKillCount;
			string strBoxCount = sdConfDataMgr.Instance().GetFmTowerValueByStringKey(Singleton<sdFmTowerManager>.Instance.m_CurTowerID, "TreasureTimes");
			int nBoxCount = int.Parse(strBoxCount);
			
			// The star needs visible buttons and at least one remaining opening.
			if(bShow && nCurKillCount < nBoxCount)
			{
				star.SetActive(true);
			}
			else
			{
				star.SetActive(false);
			}
		}
		
	}
}
