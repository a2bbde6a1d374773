/*
 * Runs the window for timed pet expeditions into holes. It shows either a not-started panel, with
 * hole config and the bonus from the selected pets, or a started panel, with the dispatched pets
 * and a timeline of event rows that appear as server time passes. ActiveOfflineAwardWnd resets to
 * hole 2001, then ReflashCurMapState reads the manager's hole info to pick a state, and
 * ReflashCurMapRightUI fills the matching panel. CreateCurMapTreastureDesItem builds the timeline
 * once. Update then reveals due rows each frame, switches state 1 to 2 at the end time, and
 * refreshes the four cave buttons. All times are treated as milliseconds.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using static CliProto;

/// <summary>
/// One timeline row: its color-tagged text, the server time from which it may show, and whether it
/// has already been revealed.
/// </summary>
public class OfflineAwardDescItem
{
    public string strDesc = string.Empty;
    /// <summary>
    /// Server time in milliseconds at or after which the row is revealed; 0 makes it show on the
    /// first update.
    /// </summary>
    public ulong uuShowTime = 0;
    /// <summary>
    /// Set once the row is counted as revealed, so later updates count it as shown rather than
    /// newly added.
    /// </summary>
    public bool bHasShow = false;
}

public class sdOfflineAwardWnd : MonoBehaviour {
	public GameObject m_preWnd;
	public GameObject m_Cave0;
	public GameObject m_Cave1;
	public GameObject m_Cave2;
	public GameObject m_Cave3;
	public GameObject m_CaveTimeBg0;
	public GameObject m_CaveTimeBg1;
	public GameObject m_CaveTimeBg2;
	public GameObject m_CaveTimeBg3;
	public GameObject m_CaveTime0;
	public GameObject m_CaveTime1;
	public GameObject m_CaveTime2;
	public GameObject m_CaveTime3;
	public GameObject m_lbAwardName;
	public GameObject m_lbTime;
	public GameObject m_pnlNostart;
	public GameObject m_lbDesc;
	public GameObject m_startPet0;
	public GameObject m_startPet1;
	public GameObject m_startPet2;
	public GameObject m_lbAward0;
	public GameObject m_lbAward1;
	public GameObject m_lbAward2;
	public GameObject m_lbAward3;
	public GameObject m_lbMoney;
	public GameObject m_pnlStart;
	public GameObject findAwardItem;
	public GameObject arrowBar;
	public GameObject m_startedPet0;
	public GameObject m_startedPet1;
	public GameObject m_startedPet2;
	public GameObject m_btnGetAward;
	public int m_iCurMapState = 0;//0为未打开，1为正在探索，2为已结束
	/// <summary>
	/// Hole being viewed. Reset to 2001 on every activation and passed to each cave button so the
	/// button can compare it with its own hole.
	/// </summary>
	public int m_iCurHoleIndex = 2001;
	/// <summary>
	/// Manager's started-hole record for m_iCurHoleIndex; null while state is 0. Update and the
	/// timeline code do nothing without it.
	/// </summary>
	public SPTHoleInfo m_curHoleInfo = null;
	/// <summary>
	/// Pool of cloned timeline rows. It only grows; rows past the visible count are hidden rather
	/// than destroyed.
	/// </summary>
	public List<GameObject> findAwardItemList = new List<GameObject>();
	/// <summary>
	/// Timeline entries in list order with nondecreasing show times, rebuilt by
	/// CreateCurMapTreastureDesItem.
	/// </summary>
	public List<OfflineAwardDescItem> m_OfflineAwardDescItemList = new List<OfflineAwardDescItem>();
	/// <summary>
	/// Unscaled seconds since the last red-point call; 0 means the next UpdateRedPoint call fires.
	/// </summary>
	float fCreateTime = 0;

	void Awake() {
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (this.gameObject.activeSelf)
		{
			// Only a running expedition with known hole info needs per-frame work on the timeline
			// and the end check.
			if (m_iCurMapState == 1 && m_curHoleInfo != null)
			{
				ulong uuNowTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
				ulong uuEndTime = m_curHoleInfo.m_End;
				// Rows are revealed before the end check so rows that come due this frame appear
				// even if the run also ends now.
				UpdateCurMapTreastureDesItem();
				if (uuNowTime >= uuEndTime)
				{
					// Switching to state 2 and redrawing shows the award button and rebuilds the
					// timeline, which then shows every row because now is past the end.
					m_iCurMapState = 2;
					ReflashCurMapRightUI();
				}
			}
			// Cave timers and the red point refresh every active frame, whether or not the current
			// hole is running.
			ReflashCaveButtonUI();
			UpdateRedPoint();
		}
	}

	/// <summary>
	/// Calls the manager's red-point refresh on the first call and then about once per second. The
	/// counter adds unscaled frame time and drops back to 0 after reaching 1, so at 60 fps about 60
	/// frames pass between calls.
	/// </summary>
	public void UpdateRedPoint()
	{
		if (this.gameObject.activeSelf == false)
		{
			return;
		}
		if (fCreateTime == 0)
		{
			Singleton<sdOfflineAwardMgr>.Instance.CreateOrClearPtTreasureRedPoint();
		}
		fCreateTime += Time.unscaledDeltaTime;
		if (fCreateTime >= 1)
		{
			fCreateTime = 0;
		}
	}
	
	void OnClick () 
	{
	}

	/// <summary>
	/// Entry point for showing the window. It keeps the window it came from, forces hole 2001 and
	/// state 0, then recomputes state from the manager before drawing the cave buttons.
	/// </summary>
	public void ActiveOfflineAwardWnd(GameObject PreWnd)
	{
		m_preWnd = PreWnd;
		m_iCurHoleIndex = 2001;
		m_iCurMapState = 0;
		ReflashCurMapState();
		ReflashCaveButtonUI();
	}

	public void ReflashCurMapState()
	{
		// Cleared first so a hole with no started info leaves no stale record for Update to act
		// on.
		m_curHoleInfo = null;
		SPTHoleInfo holeInfo = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(m_iCurHoleIndex);
		if (holeInfo != null)
		{
			m_curHoleInfo = holeInfo;
			ulong uuNowTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime +Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
			ulong uuEndTime = holeInfo.m_End;
			// A hole whose end time has passed counts as finished (2) even if nobody has opened it
			// since; otherwise it is still exploring (1).
			if (uuNowTime >= uuEndTime)
			{
				m_iCurMapState = 2;
			}
			else
			{
				m_iCurMapState = 1;
			}
		}
		else
		{
			m_iCurMapState = 0;
		}
		ReflashCurMapRightUI();
	}

	/// <summary>
	/// State 0 shows the setup panel. States 1 and 2 show the started panel, with the award button
	/// only in state 2.
	/// </summary>
	public void ReflashCurMapRightUI()
	{
		if (m_iCurMapState == 0)
		{
			if (m_pnlNostart != null)
			{
				m_pnlNostart.SetActive(true);
			}
			if (m_pnlStart != null)
			{
				m_pnlStart.SetActive(false);
			}

			ReflashCurMapNoStartUI();
		}
		else
		{
			if (m_pnlNostart != null)
			{
				m_pnlNostart.SetActive(false);
			}
			if (m_pnlStart != null)
			{
				m_pnlStart.SetActive(true);
			}

			if (m_btnGetAward != null)
			{
				if (m_iCurMapState == 1)
				{
					m_btnGetAward.SetActive(false);
				}
				else
				{
					m_btnGetAward.SetActive(true);
				}
			}

			ReflashCurMapStartedUI();
		}
	}

	/// <summary>
	/// Fills the setup panel from the hole's config. If the config lookup fails, every label keeps
	/// its previous text and the pet slots are not refreshed.
	/// </summary>
	public void ReflashCurMapNoStartUI()
	{
		PtTreasureHoleItem item = sdConfDataMgr.Instance().GetPtTreasureHoleItem(m_iCurHoleIndex);
		if (item != null)
		{
			if (m_lbAwardName != null)
			{
				UILabel lb = m_lbAwardName.GetComponent<UILabel>();
				lb.text = item.strHoleName;
			}
			if (m_lbTime != null)
			{
				UILabel lb = m_lbTime.GetComponent<UILabel>();
				// iTime is in minutes, so whole hours are shown and truncated: 90 minutes shows as
				// 1.
				int iHour = item.iTime / 60;
				lb.text = "探索時間：" + iHour.ToString() + "小時";
			}
			if (m_lbDesc != null)
			{
				UILabel lb = m_lbDesc.GetComponent<UILabel>();
				lb.text = item.strHoleDes;
			}
			if (m_lbMoney != null)
			{
				UILabel lb = m_lbMoney.GetComponent<UILabel>();
				lb.text = item.iSuperCash.ToString();
			}

			ReflashPetSelectedUI();
		}
	}

	/// <summary>
	/// Draws the three selection slots from the manager's m_uuSelectPetID, then writes each pet's
	/// award text into the award labels in order. A final line gives the percentage bonus.
	/// </summary>
	public void ReflashPetSelectedUI()
	{
		if (m_startPet0 != null)
		{
			sdOfflineAwardPetCard petCard = m_startPet0.GetComponent<sdOfflineAwardPetCard>();
			petCard.ReflashPetIconUI(Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID[0]);
		}
		if (m_startPet1 != null)
		{
			sdOfflineAwardPetCard petCard = m_startPet1.GetComponent<sdOfflineAwardPetCard>();
			petCard.ReflashPetIconUI(Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID[1]);
		}
		if (m_startPet2 != null)
		{
			sdOfflineAwardPetCard petCard = m_startPet2.GetComponent<sdOfflineAwardPetCard>();
			petCard.ReflashPetIconUI(Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID[2]);
		}

		// Labels are emptied first so fewer pets than before leave no old text behind.
		ClearPetAwardLabelTxt();
		int iPetAwardLblIndex = 0;
		int iSelectPetCount = 0;
		int iSelectPetAllLevel = 0;
		GameObject lblPetAward = null;
		for (int i = 0; i < Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID.Length; ++i)
		{
			// UInt64.MaxValue marks an empty slot; a pet id the pet manager cannot resolve is also
			// skipped.
			if (Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID[i] != UInt64.MaxValue)
			{
				sdPetProperty propPet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(Singleton<sdOfflineAwardMgr>.Instance.m_uuSelectPetID[i]);
				if (propPet != null)
				{
					// Bonus points per pet are Level*iParamLevel + Up*iParamJinhua +
					// Tupo*iParamTupo. For example, Level 30, Up 2 and Tupo 1 with parameters 10,
					// 50 and 100 give 300+100+100 = 500.
					iSelectPetAllLevel += propPet.Level * sdConfDataMgr.Instance().m_PtTreasureAwardEx.iParamLevel + propPet.Up * sdConfDataMgr.Instance().m_PtTreasureAwardEx.iParamJinhua + propPet.Tupo * sdConfDataMgr.Instance().m_PtTreasureAwardEx.iParamTupo;

					string strPetAward = sdConfDataMgr.Instance().GetPtTreasurePetAwardString((int)propPet.TemplateID, propPet.Level);
					if (strPetAward != string.Empty)
					{
						lblPetAward = GetPetAwardLabelByIndex(iPetAwardLblIndex);
						if (lblPetAward != null)
						{
							UILabel lbl = lblPetAward.GetComponent<UILabel>();
							lbl.text = strPetAward;

							// Only labels actually written advance the index, so pets with no
							// award string leave no gap.
							++iPetAwardLblIndex;
						}
					}

					++iSelectPetCount;
				}
			}
		}

		if (Singleton<sdOfflineAwardMgr>.Instance.IsSelectPetIDNull() == false)
		{
			if (iSelectPetCount > 0)
			{
				// Points become a whole percent by integer division: 500 becomes 5%, and 99
				// becomes 0%. With no resolved pet the sum stays 0.
				iSelectPetAllLevel /= 100;
			}

			// The bonus line takes the next free label. With three award strings already written
			// that is index 3, the last label.
			lblPetAward = GetPetAwardLabelByIndex(iPetAwardLblIndex);
			if (lblPetAward != null)
			{
				UILabel lbl = lblPetAward.GetComponent<UILabel>();
				lbl.text = "[ffb30f]可額外獲得[2dd212]" + iSelectPetAllLevel.ToString() + "%[ffb30f]探寶基礎獎勵產出量";
			}
		}
	}

	/// <summary>
	/// Draws the started panel from m_curHoleInfo, then always rebuilds the timeline, which only
	/// clears it when there is no hole info.
	/// </summary>
	public void ReflashCurMapStartedUI()
	{
		if (m_curHoleInfo != null)
		{
			PtTreasureHoleItem item = sdConfDataMgr.Instance().GetPtTreasureHoleItem(m_iCurHoleIndex);
			if (item != null)
			{
				if (m_lbAwardName != null)
				{
					UILabel lb = m_lbAwardName.GetComponent<UILabel>();
					lb.text = item.strHoleName;
				}
			}

			// Slots default to the empty marker, and at most three ids are copied, also bounded by
			// m_PtCount, so unused slots show no pet.
			ulong[] petIDList = new ulong[]{UInt64.MaxValue, UInt64.MaxValue, UInt64.MaxValue};
			for (int i = 0; i < m_curHoleInfo.m_PtCount && i < petIDList.Length; ++i)
			{
				petIDList[i] = m_curHoleInfo.m_PtList[i];
			}
			if (m_startedPet0 != null)
			{
				sdOfflineAwardPetCard petCard = m_startedPet0.GetComponent<sdOfflineAwardPetCard>();
				petCard.ReflashPetIconUI(petIDList[0]);
			}
			if (m_startedPet1 != null)
			{
				sdOfflineAwardPetCard petCard = m_startedPet1.GetComponent<sdOfflineAwardPetCard>();
				petCard.ReflashPetIconUI(petIDList[1]);
			}
			if (m_startedPet2 != null)
			{
				sdOfflineAwardPetCard petCard = m_startedPet2.GetComponent<sdOfflineAwardPetCard>();
				petCard.ReflashPetIconUI(petIDList[2]);
			}
		}

		CreateCurMapTreastureDesItem();
	}

	/// <summary>
	/// Rebuilds the timeline. An opening row shows at once, and one row follows per treasure entry.
	/// Only type 1 entries move the clock forward, spreading the hole's duration evenly across
	/// them. A closing row comes at m_End. If the hole config is missing the list stays empty.
	/// </summary>
	public void CreateCurMapTreastureDesItem()
	{
		m_OfflineAwardDescItemList.Clear();
		ClearTreastureDes();
		if (m_curHoleInfo != null)
		{
			// Counted first because the per-row time step depends on how many type 1 entries there
			// are.
			int iFindTreasureCount = 0;
			for(int i = 0; i < m_curHoleInfo.m_TreasureCount; ++i)
			{
				if (m_curHoleInfo.m_TreasureList[i].m_Type == 1)
				{
					++iFindTreasureCount;
				}
			}

			PtTreasureHoleItem item = sdConfDataMgr.Instance().GetPtTreasureHoleItem(m_curHoleInfo.m_TreasureId);
			if (item != null)
			{
				ulong uuEachItemTime = 0;
				if (iFindTreasureCount > 0)
				{
					// Duration in minutes is converted to milliseconds and split evenly. For
					// example, 120 minutes with 4 found entries gives 7,200,000 / 4 = 1,800,000 ms
					// per row. With no found entries the step is 0 and every row shows at m_Begin.
					uuEachItemTime = (ulong)(item.iTime * 60L * 1000L) / (ulong)iFindTreasureCount;
				}
				// The first found row comes one step after m_Begin, clamped to m_End. In the
				// example, rows come at +30, +60, +90 and +120 minutes.
				ulong uuTimeInterval = m_curHoleInfo.m_Begin + uuEachItemTime;
				if (uuTimeInterval > m_curHoleInfo.m_End)
				{
					uuTimeInterval = m_curHoleInfo.m_End;
				}

				OfflineAwardDescItem spTreasureDesItem = new OfflineAwardDescItem();
				spTreasureDesItem.uuShowTime = 0;
				spTreasureDesItem.bHasShow = false;
				spTreasureDesItem.strDesc = "[ffb30f]戰魂探寶小隊如脫韁的野狗一般，衝向了寶藏。";
				m_OfflineAwardDescItemList.Add(spTreasureDesItem);

				// The rows keep the order of m_TreasureList, and their show times never decrease,
				// which lets the reveal code treat visible rows as a prefix.
				for (int i = 0; i < m_curHoleInfo.m_TreasureCount; ++i)
				{
					if (m_curHoleInfo.m_TreasureList[i].m_Type == 1) //1为find认为正常类型
					{
						OfflineAwardDescItem spTreasureDesItemDirt = new OfflineAwardDescItem();
						spTreasureDesItemDirt.uuShowTime = uuTimeInterval;
						spTreasureDesItemDirt.bHasShow = false;
						spTreasureDesItemDirt.strDesc = string.Empty;

						PtTreasureDesItem desItem = sdConfDataMgr.Instance().GetPtTreasureDesItem(m_curHoleInfo.m_TreasureList[i].m_DesId);
						sdPetProperty propPet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_curHoleInfo.m_TreasureList[i].m_PetUID);
						// If the description or pet lookup fails, the row is still added with
						// empty text, so it keeps its place in the timeline.
						if (desItem != null && propPet != null)
						{
							// Row text is the pet name, tinted by the pet's ability, then the
							// description, then the items as "NamexCount" joined by commas.
							spTreasureDesItemDirt.strDesc = Singleton<sdOfflineAwardMgr>.Instance.GetColorHexByAbility(propPet.Ability);
							spTreasureDesItemDirt.strDesc += propPet.Name;
							spTreasureDesItemDirt.strDesc += "[e6d2bd]" + desItem.strDes;

							for (int j = 0; j < m_curHoleInfo.m_TreasureList[i].m_Items.m_Count; ++j)
							{
								sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(m_curHoleInfo.m_TreasureList[i].m_Items.m_Items[j].m_TID);
								if (j == 0)
								{
									if (itemProperty != null){
										// Items with Class 51 and SubClass 10 get a fixed color;
										// all others are colored by quality through the manager.
										if (itemProperty.Class == 51 && itemProperty.SubClass == 10){
											spTreasureDesItemDirt.strDesc += "[ffb30f]";
										}
										else
										{
											spTreasureDesItemDirt.strDesc += Singleton<sdOfflineAwardMgr>.Instance.GetColorHexByAbility(itemProperty.Quility);
										}
										spTreasureDesItemDirt.strDesc += itemProperty.ShowName + "x" + m_curHoleInfo.m_TreasureList[i].m_Items.m_Items[j].m_CT.ToString();
									}
								}
								else
								{
									if (itemProperty != null)
									{
										spTreasureDesItemDirt.strDesc += "[e6d2bd],";
										if (itemProperty.Class == 51 && itemProperty.SubClass == 10){
											spTreasureDesItemDirt.strDesc += "[ffb30f]";
										}
										else
										{
											spTreasureDesItemDirt.strDesc += Singleton<sdOfflineAwardMgr>.Instance.GetColorHexByAbility(itemProperty.Quility);
										}
										spTreasureDesItemDirt.strDesc += itemProperty.ShowName + "x" + m_curHoleInfo.m_TreasureList[i].m_Items.m_Items[j].m_CT.ToString();;
									}
								}
							}
						}

						m_OfflineAwardDescItemList.Add(spTreasureDesItemDirt);

						// Only found rows advance the clock, clamped so no row shows after m_End.
						uuTimeInterval += uuEachItemTime;
						if (uuTimeInterval > m_curHoleInfo.m_End)
						{
							uuTimeInterval = m_curHoleInfo.m_End;
						}
					}
					else if (m_curHoleInfo.m_TreasureList[i].m_Type == 4)
					{ //4为没有找到
						OfflineAwardDescItem spTreasureDesItemDirt = new OfflineAwardDescItem();
						spTreasureDesItemDirt.uuShowTime = uuTimeInterval;
						spTreasureDesItemDirt.bHasShow = false;
						spTreasureDesItemDirt.strDesc = string.Empty;
						
						PtTreasureDesItem desItem = sdConfDataMgr.Instance().GetPtTreasureDesItem(m_curHoleInfo.m_TreasureList[i].m_DesId);
						if (desItem != null)
						{
							spTreasureDesItemDirt.strDesc = "[e6d2bd]" + desItem.strDes;

							for (int j = 0; j < m_curHoleInfo.m_TreasureList[i].m_Items.m_Count; ++j)
							{
								sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(m_curHoleInfo.m_TreasureList[i].m_Items.m_Items[j].m_TID);
								if (j == 0)
								{
									if (itemProperty != null){
										if (itemProperty.Class == 51 && itemProperty.SubClass == 10){
											spTreasureDesItemDirt.strDesc += "[ffb30f]";
										}
										else
										{
											spTreasureDesItemDirt.strDesc += Singleton<sdOfflineAwardMgr>.Instance.GetColorHexByAbility(itemProperty.Quility);
										}
										spTreasureDesItemDirt.strDesc += itemProperty.ShowName + "x" + m_curHoleInfo.m_TreasureList[i].m_Items.m_Items[j].m_CT.ToString();
									}
								}
								else
								{
									if (itemProperty != null)
									{
										spTreasureDesItemDirt.strDesc += "[e6d2bd],";
										if (itemProperty.Class == 51 && itemProperty.SubClass == 10){
											spTreasureDesItemDirt.strDesc += "[ffb30f]";
										}
										else
										{
											spTreasureDesItemDirt.strDesc += Singleton<sdOfflineAwardMgr>.Instance.GetColorHexByAbility(itemProperty.Quility);
										}
										spTreasureDesItemDirt.strDesc += itemProperty.ShowName + "x" + m_curHoleInfo.m_TreasureList[i].m_Items.m_Items[j].m_CT.ToString();;
									}
								}
							}
						}
						
						m_OfflineAwardDescItemList.Add(spTreasureDesItemDirt);
					}
					else
					{
						OfflineAwardDescItem spTreasureDesItemDirt = new OfflineAwardDescItem();
						spTreasureDesItemDirt.uuShowTime = uuTimeInterval;
						spTreasureDesItemDirt.bHasShow = false;
						spTreasureDesItemDirt.strDesc = string.Empty;
						
						PtTreasureDesItem desItem = sdConfDataMgr.Instance().GetPtTreasureDesItem(m_curHoleInfo.m_TreasureList[i].m_DesId);
						sdPetProperty propPet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(m_curHoleInfo.m_TreasureList[i].m_PetUID);
						if (desItem != null && propPet != null)
						{
							spTreasureDesItemDirt.strDesc = Singleton<sdOfflineAwardMgr>.Instance.GetColorHexByAbility(propPet.Ability);
							spTreasureDesItemDirt.strDesc += propPet.Name;
							spTreasureDesItemDirt.strDesc += "[e6d2bd]" + desItem.strDes;
							
							for (int j = 0; j < m_curHoleInfo.m_TreasureList[i].m_Items.m_Count; ++j)
							{
								sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(m_curHoleInfo.m_TreasureList[i].m_Items.m_Items[j].m_TID);
								if (j == 0)
								{
									if (itemProperty != null){
										if (itemProperty.Class == 51 && itemProperty.SubClass == 10){
											spTreasureDesItemDirt.strDesc += "[ffb30f]";
										}
										else
										{
											spTreasureDesItemDirt.strDesc += Singleton<sdOfflineAwardMgr>.Instance.GetColorHexByAbility(itemProperty.Quility);
										}
										spTreasureDesItemDirt.strDesc += itemProperty.ShowName + "x" + m_curHoleInfo.m_TreasureList[i].m_Items.m_Items[j].m_CT.ToString();
									}
								}
								else
								{
									if (itemProperty != null)
									{
										spTreasureDesItemDirt.strDesc += "[e6d2bd],";
										if (itemProperty.Class == 51 && itemProperty.SubClass == 10){
											spTreasureDesItemDirt.strDesc += "[ffb30f]";
										}
										else
										{
											spTreasureDesItemDirt.strDesc += Singleton<sdOfflineAwardMgr>.Instance.GetColorHexByAbility(itemProperty.Quility);
										}
										spTreasureDesItemDirt.strDesc += itemProperty.ShowName + "x" + m_curHoleInfo.m_TreasureList[i].m_Items.m_Items[j].m_CT.ToString();;
									}
								}
							}
						}
						
						m_OfflineAwardDescItemList.Add(spTreasureDesItemDirt);
					}
				}

				// The closing row is timed at m_End, so it appears only when the expedition
				// finishes.
				OfflineAwardDescItem spTreasureDesItemEnd = new OfflineAwardDescItem();
				spTreasureDesItemEnd.uuShowTime = m_curHoleInfo.m_End;
				spTreasureDesItemEnd.bHasShow = false;
				spTreasureDesItemEnd.strDesc = "[ffb30f]戰魂探寶小隊完成探寶，滿載而歸。";
				m_OfflineAwardDescItemList.Add(spTreasureDesItemEnd);
			}
		}

		UpdateCurMapTreastureDesItem();
	}

	/// <summary>
	/// Hides every pooled row without destroying it, so the pool can be reused.
	/// </summary>
	public void ClearTreastureDes()
	{
		for(int i = 0; i < findAwardItemList.Count; ++i)
		{
			findAwardItemList[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// Counts rows that are due and how many became due in this call. Only when some are new does
	/// it grow the pool, then write and show the first iSumPicCont rows.
	/// </summary>
	public void UpdateCurMapTreastureDesItem()
	{
		if (m_curHoleInfo == null)
		{
			return;
		}
		int iSumPicCont = 0;
		int iAddPiceCount = 0;
			
		ulong uuNowTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime +Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
		ulong uuEndTime = m_curHoleInfo.m_End;
		// Once ended, every row counts as visible and as new, so all rows are rewritten on every
		// call. This branch does not set bHasShow.
		if (uuNowTime >= uuEndTime)
		{
			iSumPicCont = m_OfflineAwardDescItemList.Count;
			iAddPiceCount = m_OfflineAwardDescItemList.Count;
		}
		else
		{
			for(int i = 0; i < m_OfflineAwardDescItemList.Count; ++i)
			{
				OfflineAwardDescItem spTreasureDesItem = m_OfflineAwardDescItemList[i];
				if (spTreasureDesItem.bHasShow == false)
				{
					// A due row is flagged so that later calls count it as already shown, not as
					// new.
					if (uuNowTime >= spTreasureDesItem.uuShowTime)
					{
						++iAddPiceCount;
						++iSumPicCont;
						spTreasureDesItem.bHasShow = true;
					}
				}
				else
				{
					++iSumPicCont;
				}
			}
		}

		if (iAddPiceCount > 0)
		{
			int iSum = iSumPicCont;
			int iExit = findAwardItemList.Count;
			// Clones the template for each missing row. Each clone is placed 70 units below the
			// template per existing row, so going from 2 rows to 5 places clones at offsets 140,
			// 210 and 280.
			if (iSum > iExit)
			{
				iSum -= iExit;
				for(int i = 0; i < iSum; ++i)
				{
					GameObject PicObj = GameObject.Instantiate(findAwardItem) as GameObject;
					PicObj.transform.parent = findAwardItem.transform.parent;
					PicObj.transform.localPosition = findAwardItem.transform.localPosition;
					PicObj.transform.localScale = findAwardItem.transform.localScale;
					Vector3 pos = PicObj.transform.localPosition;
					pos.y -= 70 * iExit;
					PicObj.transform.localPosition = pos;
					findAwardItemList.Add(PicObj);
					++iExit;
				}
			}

			for(int i = 0; i < findAwardItemList.Count; ++i)
			{
				// Because revealed rows form a prefix of the list, pooled row i shows entry i, and
				// rows past the count are hidden.
				if(i >= iSumPicCont)
				{
					findAwardItemList[i].SetActive(false);
				}
				else
				{
					// Even-indexed rows show their "bg" child, giving alternating row backgrounds.
					int iImod = i % 2;
					if (iImod == 0)
					{
						findAwardItemList[i].transform.FindChild("bg").gameObject.SetActive(true);
					}
					else
					{
						findAwardItemList[i].transform.FindChild("bg").gameObject.SetActive(false);
					}

					findAwardItemList[i].transform.FindChild("lbTitle").gameObject.GetComponent<UILabel>().text = m_OfflineAwardDescItemList[i].strDesc;

					findAwardItemList[i].SetActive(true);
				}
			}

			if (findAwardItem != null)
			{
				// Resets the parent scroll view so newly added rows are laid out from the top.
				findAwardItem.transform.parent.GetComponent<UIScrollView>().ResetPosition();
			}
		}

		// The arrow shows only when more than five rows are visible.
		if (iSumPicCont > 5)
		{
			if (arrowBar != null)
			{
				arrowBar.SetActive(true);
			}
		}
		else
		{
			if (arrowBar != null)
			{
				arrowBar.SetActive(false);
			}
		}
	}

	/// <summary>
	/// For each of the four caves, the button is refreshed with the current hole index. The time
	/// badge shows only when the manager has started info for that hole: completed text if the
	/// manager reports it ended, otherwise a countdown.
	/// </summary>
	public void ReflashCaveButtonUI()
	{
		if (m_Cave0 != null)
		{
			sdOfflineAwardCaveBtn caveBtn = m_Cave0.GetComponent<sdOfflineAwardCaveBtn>();
			caveBtn.ReflashCaveBtnUI(m_iCurHoleIndex);
		}
		SPTHoleInfo holeInfo = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(1001);
		if (holeInfo != null)
		{
			if (m_CaveTimeBg0 != null)
			{
				m_CaveTimeBg0.SetActive(true);
				if (Singleton<sdOfflineAwardMgr>.Instance.IsFingerPtTreasureEnd(1001))
				{
					if (m_CaveTime0 != null)
					{
						UILabel lb = m_CaveTime0.GetComponent<UILabel>();
						lb.text = "[2dd212]已完成";
					}
				}
				else
				{
					if (m_CaveTime0 != null)
					{
						string strTime = GetTimeStringOfPtHole(holeInfo);
						UILabel lb = m_CaveTime0.GetComponent<UILabel>();
						lb.text = strTime;
					}
				}
			}
		}
		else
		{
			if (m_CaveTimeBg0 != null)
			{
				m_CaveTimeBg0.SetActive(false);
			}
		}

		if (m_Cave1 != null)
		{
			sdOfflineAwardCaveBtn caveBtn = m_Cave1.GetComponent<sdOfflineAwardCaveBtn>();
			caveBtn.ReflashCaveBtnUI(m_iCurHoleIndex);
		}
		holeInfo = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(2001);
		if (holeInfo != null)
		{
			if (m_CaveTimeBg1 != null)
			{
				m_CaveTimeBg1.SetActive(true);
				if (Singleton<sdOfflineAwardMgr>.Instance.IsFingerPtTreasureEnd(2001))
				{
					if (m_CaveTime1 != null)
					{
						UILabel lb = m_CaveTime1.GetComponent<UILabel>();
						lb.text = "[2dd212]已完成";
					}
				}
				else
				{
					if (m_CaveTime1 != null)
					{
						string strTime = GetTimeStringOfPtHole(holeInfo);
						UILabel lb = m_CaveTime1.GetComponent<UILabel>();
						lb.text = strTime;
					}
				}
			}
		}
		else
		{
			if (m_CaveTimeBg1 != null)
			{
				m_CaveTimeBg1.SetActive(false);
			}
		}

		if (m_Cave2 != null)
		{
			sdOfflineAwardCaveBtn caveBtn = m_Cave2.GetComponent<sdOfflineAwardCaveBtn>();
			caveBtn.ReflashCaveBtnUI(m_iCurHoleIndex);
		}
		holeInfo = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(3001);
		if (holeInfo != null)
		{
			if (m_CaveTimeBg2 != null)
			{
				m_CaveTimeBg2.SetActive(true);
				if (Singleton<sdOfflineAwardMgr>.Instance.IsFingerPtTreasureEnd(3001))
				{
					if (m_CaveTime2 != null)
					{
						UILabel lb = m_CaveTime2.GetComponent<UILabel>();
						lb.text = "[2dd212]已完成";
					}
				}
				else
				{
					if (m_CaveTime2 != null)
					{
						string strTime = GetTimeStringOfPtHole(holeInfo);
						UILabel lb = m_CaveTime2.GetComponent<UILabel>();
						lb.text = strTime;
					}
				}
			}
		}
		else
		{
			if (m_CaveTimeBg2 != null)
			{
				m_CaveTimeBg2.SetActive(false);
			}
		}

		if (m_Cave3 != null)
		{
			sdOfflineAwardCaveBtn caveBtn = m_Cave3.GetComponent<sdOfflineAwardCaveBtn>();
			caveBtn.ReflashCaveBtnUI(m_iCurHoleIndex);
		}
		holeInfo = Singleton<sdOfflineAwardMgr>.Instance.GetStartHoleInfo(4001);
		if (holeInfo != null)
		{
			if (m_CaveTimeBg3 != null)
			{
				m_CaveTimeBg3.SetActive(true);
				if (Singleton<sdOfflineAwardMgr>.Instance.IsFingerPtTreasureEnd(4001))
				{
					if (m_CaveTime3 != null)
					{
						UILabel lb = m_CaveTime3.GetComponent<UILabel>();
						lb.text = "[2dd212]已完成";
					}
				}
				else
				{
					if (m_CaveTime3 != null)
					{
						string strTime = GetTimeStringOfPtHole(holeInfo);
						UILabel lb = m_CaveTime3.GetComponent<UILabel>();
						lb.text = strTime;
					}
				}
			}
		}
		else
		{
			if (m_CaveTimeBg3 != null)
			{
				m_CaveTimeBg3.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Returns the remaining time as a white HH:MM:SS string, or 00:00:00 when there is no hole
	/// info.
	/// </summary>
	public string GetTimeStringOfPtHole(SPTHoleInfo holeInfo)
	{
		string strTime = string.Format("[ffffff]{0:D2}:{1:D2}:{2:D2}", 0, 0, 0);
		if (holeInfo != null)
		{
			ulong uuNowTime = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;
			ulong uuEndTime = holeInfo.m_End;
			// Remaining milliseconds; a negative result is clamped to 0.
			int iIntervalTime = (int)(uuEndTime - uuNowTime);
			if (iIntervalTime < 0)
			{
				iIntervalTime = 0;
			}
			// For example, 3,725,000 ms is 3725 s, giving 1 hour with 125 s left over. That
			// becomes 2 minutes 5 seconds, shown as "01:02:05". Hours are not capped, and D2 only
			// pads to two digits.
			int iTime = iIntervalTime / 1000;
			int iHour = iTime / (60 * 60);
			int iMinute = 0;
			int iSecond = (iTime % (60 * 60));
			if (iSecond > 0)
			{
				iMinute = iSecond / 60;
				iSecond = iSecond % 60;
			}
			
			strTime = string.Format("[ffffff]{0:D2}:{1:D2}:{2:D2}", iHour, iMinute, iSecond);
		}
		return strTime;
	}

	/// <summary>
	/// Empties all four award labels; any that are unassigned are skipped.
	/// </summary>
	public void ClearPetAwardLabelTxt()
	{
		if (m_lbAward0 != null)
		{
			UILabel lbl = m_lbAward0.GetComponent<UILabel>();
			lbl.text = string.Empty;
		}
		if (m_lbAward1 != null)
		{
			UILabel lbl = m_lbAward1.GetComponent<UILabel>();
			lbl.text = string.Empty;
		}
		if (m_lbAward2 != null)
		{
			UILabel lbl = m_lbAward2.GetComponent<UILabel>();
			lbl.text = string.Empty;
		}
		if (m_lbAward3 != null)
		{
			UILabel lbl = m_lbAward3.GetComponent<UILabel>();
			lbl.text = string.Empty;
		}
	}

	/// <summary>
	/// Maps indexes 0 to 3 to the award labels.
	/// </summary>
	public GameObject GetPetAwardLabelByIndex(int iIndex)
	{
		if (iIndex == 0)
		{
			return m_lbAward0;
		}
		else if (iIndex == 1)
		{
			return m_lbAward1;
		}
		else if (iIndex == 2)
		{
			return m_lbAward2;
		}
		else if (iIndex == 3)
		{
			return m_lbAward3;
		}
		
		// Any other index, including negative ones, falls back to the last label, so overflow text
		// overwrites it.
		return m_lbAward3;
	}
}
