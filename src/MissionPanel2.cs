/*
 * Keeps the player's normal and everyday mission state, evaluates each mission's first condition,
 * and draws both mission tabs plus a four-box daily point reward bar. Server notifications fill
 * _normalMissionInfos and _everydayMissionInfos, keyed by mission id. CheckMissionFinished runs
 * CheckCondition on each mission into _conditionCheckInfos and the red-dot flags, and
 * RefreshViewItem builds rows from those and records per-row data in _missionGotos. A goto or
 * claim click parses the mission id from the button name and goes through ShowDialogue, which may
 * walk to an NPC and play a dialogue before MissionGoto opens a screen or GetTaskRewardReq sends
 * the claim and stores its id in s_FinishedMainTaskId for RemoveMainTaskNotify. The panel prefab
 * loads on the first OpenPanel, and Update polls every two seconds to light the town button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static CliProto;
using UnityEngine;

public class MissionPanel2 : Singleton<MissionPanel2>
{
	/// <summary>
	/// Per-row snapshot built by RefreshViewItem from the mission's config (condition id, its four
	/// parameters, main and next task ids) and the server counters cd00..cd02. MissionGoto,
	/// Mission_Level, Misson_Battle and ShowDialogue read it back by the row's mission id.
	/// </summary>
	public class MissionGotoInfo
	{
		public int conditionId;

		public int mainTaskID;

		public int nextMainTaskID;

		public int para0;

		public int para1;

		public int para2;

		public int para3;

		public int cd0;

		public int cd1;

		public int cd2;
	}

	/// <summary>
	/// Server-side progress for one mission, stored in _normalMissionInfos or _everydayMissionInfos
	/// under its mission id. Only cd00, cd01 and cd02 are passed to CheckCondition as cd0..cd2; the
	/// other counters are stored as they arrive.
	/// </summary>
	public class MissionInfo
	{
		public int missionId;

		public bool isActive;

		/// <summary>
		/// For everyday missions this marks a claimed or inactive entry: InitTaskData sets it to
		/// true, EveryTaskListNotify resets it to false, and RemoveMainTaskNotify sets it back to
		/// true. Finished entries sort last and show the completed sprite.
		/// </summary>
		public bool bFinished;

		public int cd00;

		public int cd01;

		public int cd02;

		public int cd10;

		public int cd11;

		public int cd12;

		public int cd20;

		public int cd21;

		public int cd22;

		public int condition0;
	}

	/// <summary>
	/// Result of one CheckCondition call. exist is false for condition 0, and
	/// RefreshMissionDescription leaves a row untouched when it is false. pass selects the claim
	/// button, and descText is the colored progress text. finished is copied from
	/// MissionInfo.bFinished for everyday missions only.
	/// </summary>
	public class ConditionCheckInfo
	{
		public bool exist;

		public bool pass;

		public string descText;

		public bool finished;
	}

	/// <summary>
	/// Instantiated panel root. It is null until OnPanelLoaded runs and is kept after ClosePanel,
	/// so later opens reuse it.
	/// </summary>
	public GameObject m_goWndRoot;

	/// <summary>
	/// True between OpenPanel and ClosePanel. RefreshViewItem() does nothing while it is false, so
	/// notifications that arrive with the panel closed only update the dictionaries.
	/// </summary>
	private bool _bWndOpen;

	private UIButton _closeBtn;

	private UIButton _gotoBtn;

	private UIButton _getBtn;

	/// <summary>
	/// Mission id waiting for a dialogue to end. TaskGo_MoveEndCB and TaskFinish_MoveEndCB write it
	/// and the matching end callback reads it, so a second dialogue started before the first ends
	/// replaces it.
	/// </summary>
	private int m_missionID;

	/// <summary>
	/// Set by CheckMissionFinished when any normal mission's condition passes. It drives the normal
	/// tab's red dot and the default tab chosen in OpenPanel.
	/// </summary>
	private bool _normalMissionPass;

	/// <summary>
	/// True only when some everyday mission passes, is not yet finished, and the main character is
	/// at least ms_nEverydayTaskOpenLevel.
	/// </summary>
	private bool _everydayMissionPass;

	/// <summary>
	/// Time.time of the last Update check; Update does its work at most once every two seconds.
	/// </summary>
	private float _lastTime;

	private GameObject box1Btn;

	private GameObject box2Btn;

	private GameObject box3Btn;

	private GameObject box4Btn;

	private GameObject boxEffect1;

	private GameObject boxEffect2;

	private GameObject boxEffect3;

	private GameObject boxEffect4;

	private UILabel box1NumLabel;

	private UILabel box2NumLabel;

	private UILabel box3NumLabel;

	private UILabel box4NumLabel;

	private UISlider dayPointsBar;

	private UISprite dot1;

	private UISprite dot2;

	private UISprite dot3;

	private UISprite dot4;

	private UISprite dot5;

	private UILabel pointsLabel;

	/// <summary>
	/// Current activity points, compared against each box's NeedPoint in DotsInBar and
	/// DayPointsRewardBoxOnClick.
	/// </summary>
	public int iCurDayPoints;

	/// <summary>
	/// NeedPoint of the fourth box, set by InitDayPointsRewardInfo and used as the progress bar's
	/// full value. It stays 0 until then, which keeps the bar from updating.
	/// </summary>
	private int iMaxDayPoints;

	/// <summary>
	/// Character level from which everyday missions count toward the red dot and the everyday tab
	/// is shown.
	/// </summary>
	private static int ms_nEverydayTaskOpenLevel = 6;

	/// <summary>
	/// Offset added to a mission id before it is passed to sdRoleWndButton.MoveToNpc; condition 39
	/// passes the offset on its own.
	/// </summary>
	public static int ms_base = 100000000;

	/// <summary>
	/// Local positions read from the prefab in OnPanelLoaded: [0] is the everyday tab button's and
	/// [1] the normal tab button's. When everyday missions are locked, the normal button moves into
	/// slot [0].
	/// </summary>
	private Vector3[] btn_pos = new Vector3[2];

	/// <summary>
	/// Rebuilt on every refresh and keyed by the row's mission id. Add throws on a repeated key,
	/// which is why RefreshViewItem() clears it before filling both lists, and why a mission id
	/// present in both lists would make the second Add throw.
	/// </summary>
	private Dictionary<int, MissionGotoInfo> _missionGotos = new Dictionary<int, MissionGotoInfo>();

	/// <summary>
	/// Each row's claim button mapped to its mission id; cleared together with _missionGotos.
	/// </summary>
	private Dictionary<GameObject, int> _goodsGet = new Dictionary<GameObject, int>();

	private Dictionary<int, MissionInfo> _normalMissionInfos = new Dictionary<int, MissionInfo>();

	private Dictionary<int, MissionInfo> _everydayMissionInfos = new Dictionary<int, MissionInfo>();

	/// <summary>
	/// Output of the last CheckMissionFinished run, keyed by mission id for both lists.
	/// RefreshViewItem indexes it directly, so it must be refreshed before rows are built.
	/// </summary>
	private Dictionary<int, ConditionCheckInfo> _conditionCheckInfos = new Dictionary<int, ConditionCheckInfo>();

	/// <summary>
	/// Day-point box ids (1 to 4) already claimed. Ids are added when CheckGiftReveiveDayPointACK
	/// succeeds and are used to turn off the box effect and block a second request.
	/// </summary>
	public List<int> mGotDayPointRewardIDs = new List<int>();

	/// <summary>
	/// Mission id of the last reward request, set by GetTaskRewardReq. RemoveMainTaskNotify shows
	/// the reward popup only for the removal that matches it.
	/// </summary>
	private static int s_FinishedMainTaskId;

	/// <summary>
	/// Empties both mission lists but leaves _conditionCheckInfos, the row maps and the claimed
	/// day-point ids as they are.
	/// </summary>
	public void ClearData()
	{
		_normalMissionInfos.Clear();
		_everydayMissionInfos.Clear();
	}

	/// <summary>
	/// Seeds the everyday list with every TaskType 3 mission whose TaskStartLevel the selected role
	/// has reached, each marked finished. EveryTaskListNotify then reopens the ones the server
	/// lists, so any everyday mission the server never sends shows as finished. With no selected
	/// role, both lists stay empty.
	/// </summary>
	public void InitTaskData()
	{
		_everydayMissionInfos.Clear();
		_normalMissionInfos.Clear();
		sdPlayerInfo lastSelectRole = SDNetGlobal.GetLastSelectRole();
		if (lastSelectRole == null)
		{
			return;
		}
		foreach (DictionaryEntry item in sdConfDataMgr.Instance().m_missionDB)
		{
			Mission mission = (Mission)item.Value;
			if (mission.TaskType == 3 && lastSelectRole.mLevel >= mission.TaskStartLevel)
			{
				MissionInfo missionInfo = new MissionInfo();
				missionInfo.bFinished = true;
				missionInfo.missionId = mission.MainTaskID;
				_everydayMissionInfos[mission.MainTaskID] = missionInfo;
			}
		}
	}

	/// <summary>
	/// Handles the server removing a mission. An everyday entry is kept and marked finished so it
	/// stays listed, while a normal entry is deleted. When the id matches s_FinishedMainTaskId, a
	/// popup lists the mission's two reward items, plus item 300 with count ActualExp when that
	/// value is nonzero. ActualExp is the number RefreshViewItem computed and stored on the config
	/// object, so the popup matches the row. The view is rebuilt at the end in every case.
	/// </summary>
	public void RemoveMainTaskNotify(SC_REMOVE_MAIN_TASK_NTF netMsg)
	{
		if (_everydayMissionInfos.ContainsKey(netMsg.m_MainTaskID))
		{
			if (netMsg.m_MainTaskID == s_FinishedMainTaskId)
			{
				Mission mission = sdConfDataMgr.Instance().m_missionDB[s_FinishedMainTaskId] as Mission;
				if (mission.ActualExp != 0)
				{
					// Three entries, the third being item 300 with the level-scaled count; the 3
					// passed after the array is its length.
					Singleton<GetItemTips>.Instance.Init("領取成功：", new GetItemTips.ItemInfo[3]
					{
						new GetItemTips.ItemInfo(mission.r0_ItemID, mission.r0_Count),
						new GetItemTips.ItemInfo(mission.r1_ItemID, mission.r1_Count),
						new GetItemTips.ItemInfo(300, mission.ActualExp)
					}, 3, 0.3f);
				}
				else
				{
					Singleton<GetItemTips>.Instance.Init("領取成功：", new GetItemTips.ItemInfo[2]
					{
						new GetItemTips.ItemInfo(mission.r0_ItemID, mission.r0_Count),
						new GetItemTips.ItemInfo(mission.r1_ItemID, mission.r1_Count)
					}, 2, 0.3f);
				}
				Singleton<GetItemTips>.Instance.OpenPanel(false);
			}
			// Set after the popup so the rebuilt row shows the completed state instead of
			// disappearing.
			_everydayMissionInfos[netMsg.m_MainTaskID].bFinished = true;
		}
		if (_normalMissionInfos.ContainsKey(netMsg.m_MainTaskID))
		{
			if (netMsg.m_MainTaskID == s_FinishedMainTaskId)
			{
				Mission mission = sdConfDataMgr.Instance().m_missionDB[s_FinishedMainTaskId] as Mission;
				if (mission.ActualExp != 0)
				{
					Singleton<GetItemTips>.Instance.Init("領取成功：", new GetItemTips.ItemInfo[3]
					{
						new GetItemTips.ItemInfo(mission.r0_ItemID, mission.r0_Count),
						new GetItemTips.ItemInfo(mission.r1_ItemID, mission.r1_Count),
						new GetItemTips.ItemInfo(300, mission.ActualExp)
					}, 3, 0.3f);
				}
				else
				{
					Singleton<GetItemTips>.Instance.Init("領取成功：", new GetItemTips.ItemInfo[2]
					{
						new GetItemTips.ItemInfo(mission.r0_ItemID, mission.r0_Count),
						new GetItemTips.ItemInfo(mission.r1_ItemID, mission.r1_Count)
					}, 2, 0.3f);
				}
				Singleton<GetItemTips>.Instance.OpenPanel(false);
			}
			// Normal missions leave the list entirely once removed, so their row slot is reused or
			// hidden on the rebuild.
			_normalMissionInfos.Remove(netMsg.m_MainTaskID);
		}
		RefreshViewItem();
	}

	/// <summary>
	/// Copies the server counters onto whichever list holds the id. An id in neither list is
	/// ignored, and the view is refreshed regardless.
	/// </summary>
	public void MainTaskInfoNotify(SC_MAIN_TASK_INFO_NTF netMsg)
	{
		if (_everydayMissionInfos.ContainsKey(netMsg.m_MainTasksInfo.m_MainTaskID))
		{
			_everydayMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd00 = netMsg.m_MainTasksInfo.m_CD00;
			_everydayMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd01 = netMsg.m_MainTasksInfo.m_CD01;
			_everydayMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd02 = netMsg.m_MainTasksInfo.m_CD02;
			_everydayMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd10 = netMsg.m_MainTasksInfo.m_CD10;
			_everydayMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd11 = netMsg.m_MainTasksInfo.m_CD11;
			_everydayMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd20 = netMsg.m_MainTasksInfo.m_CD20;
			_everydayMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd21 = netMsg.m_MainTasksInfo.m_CD21;
			_everydayMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd22 = netMsg.m_MainTasksInfo.m_CD22;
		}
		if (_normalMissionInfos.ContainsKey(netMsg.m_MainTasksInfo.m_MainTaskID))
		{
			_normalMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd00 = netMsg.m_MainTasksInfo.m_CD00;
			_normalMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd01 = netMsg.m_MainTasksInfo.m_CD01;
			_normalMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd02 = netMsg.m_MainTasksInfo.m_CD02;
			_normalMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd10 = netMsg.m_MainTasksInfo.m_CD10;
			_normalMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd11 = netMsg.m_MainTasksInfo.m_CD11;
			_normalMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd20 = netMsg.m_MainTasksInfo.m_CD20;
			_normalMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd21 = netMsg.m_MainTasksInfo.m_CD21;
			_normalMissionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd22 = netMsg.m_MainTasksInfo.m_CD22;
		}
		RefreshViewItem();
	}

	/// <summary>
	/// Adds a newly granted mission with zero counters: TaskType 2 goes to the normal list and
	/// TaskType 3 to the everyday list. A repeated id returns before the refresh; any other
	/// TaskType adds nothing but still refreshes.
	/// </summary>
	public void GetMainTaskNotify(SC_GET_MAIN_TASK_NTF netMsg)
	{
		Mission mission = sdConfDataMgr.Instance().m_missionDB[netMsg.m_MainTaskID] as Mission;
		if (mission.TaskType == 2)
		{
			if (_normalMissionInfos.ContainsKey(netMsg.m_MainTaskID))
			{
				return;
			}
			MissionInfo missionInfo = new MissionInfo();
			missionInfo.missionId = netMsg.m_MainTaskID;
			_normalMissionInfos.Add(netMsg.m_MainTaskID, missionInfo);
		}
		else if (mission.TaskType == 3)
		{
			if (_everydayMissionInfos.ContainsKey(netMsg.m_MainTaskID))
			{
				return;
			}
			MissionInfo missionInfo = new MissionInfo();
			missionInfo.missionId = netMsg.m_MainTaskID;
			_everydayMissionInfos.Add(netMsg.m_MainTaskID, missionInfo);
		}
		RefreshViewItem();
	}

	/// <summary>
	/// Adds one normal mission from the server's task list with all its counters. An id missing
	/// from m_missionDB yields null from the Hashtable and is skipped, and an id already present
	/// keeps its old counters. No refresh happens here, so callers must trigger one.
	/// </summary>
	public void NormalTaskListNotify(SMainTaskInfo taskinfo)
	{
		MissionInfo missionInfo = new MissionInfo();
		Mission mission = sdConfDataMgr.Instance().m_missionDB[taskinfo.m_MainTaskID] as Mission;
		if (mission == null)
		{
			return;
		}
		if (!_normalMissionInfos.ContainsKey(taskinfo.m_MainTaskID))
		{
			missionInfo.missionId = taskinfo.m_MainTaskID;
			missionInfo.cd00 = taskinfo.m_CD00;
			missionInfo.cd01 = taskinfo.m_CD01;
			missionInfo.cd02 = taskinfo.m_CD02;
			missionInfo.cd10 = taskinfo.m_CD10;
			missionInfo.cd11 = taskinfo.m_CD11;
			missionInfo.cd12 = taskinfo.m_CD12;
			missionInfo.cd20 = taskinfo.m_CD20;
			missionInfo.cd21 = taskinfo.m_CD21;
			missionInfo.cd22 = taskinfo.m_CD22;
			_normalMissionInfos.Add(taskinfo.m_MainTaskID, missionInfo);
		}
	}

	/// <summary>
	/// Adds or updates an everyday mission from the server list, reusing the entry InitTaskData
	/// created so its finished flag can be cleared. Unlike NormalTaskListNotify, an existing entry
	/// is overwritten with the new counters. No refresh is triggered.
	/// </summary>
	public void EveryTaskListNotify(SMainTaskInfo taskinfo)
	{
		MissionInfo missionInfo = null;
		Mission mission = sdConfDataMgr.Instance().m_missionDB[taskinfo.m_MainTaskID] as Mission;
		if (mission != null)
		{
			if (_everydayMissionInfos.ContainsKey(taskinfo.m_MainTaskID))
			{
				missionInfo = _everydayMissionInfos[taskinfo.m_MainTaskID];
			}
			else
			{
				missionInfo = new MissionInfo();
				_everydayMissionInfos.Add(taskinfo.m_MainTaskID, missionInfo);
			}
			missionInfo.bFinished = false;
			missionInfo.missionId = taskinfo.m_MainTaskID;
			missionInfo.cd00 = taskinfo.m_CD00;
			missionInfo.cd01 = taskinfo.m_CD01;
			missionInfo.cd02 = taskinfo.m_CD02;
			missionInfo.cd10 = taskinfo.m_CD10;
			missionInfo.cd11 = taskinfo.m_CD11;
			missionInfo.cd12 = taskinfo.m_CD12;
			missionInfo.cd20 = taskinfo.m_CD20;
			missionInfo.cd21 = taskinfo.m_CD21;
			missionInfo.cd22 = taskinfo.m_CD22;
		}
	}

	private void Start()
	{
	}

	/// <summary>
	/// Puts a row into one of three states from its condition result. Finished hides both buttons
	/// and shows the completed sprite; passed shows the enabled claim button with its effect;
	/// otherwise the enabled goto button is shown. Buttons are found by the id suffix that
	/// CreateItem or RefreshViewItem gave them, so Id must match that suffix. Rows whose condition
	/// does not exist are left as they were, text included.
	/// </summary>
	private void RefreshMissionDescription(GameObject root, ConditionCheckInfo conditionCheckInfo, int Id)
	{
		if (conditionCheckInfo.exist)
		{
			if (conditionCheckInfo.finished)
			{
				root.transform.FindChild("ButtonGet" + Id).gameObject.SetActive(false);
				root.transform.FindChild("ButtonGoto" + Id).gameObject.SetActive(false);
				root.transform.FindChild("Sprite_completed").gameObject.SetActive(true);
			}
			else if (conditionCheckInfo.pass)
			{
				root.GetComponent<UISprite>().spriteName = "bg_rw1";
				root.transform.FindChild("ButtonGet" + Id).gameObject.SetActive(true);
				// Re-enabled because GetTaskRewardReq disables the button on click; a reused row
				// would otherwise keep a disabled button.
				root.transform.FindChild("ButtonGet" + Id).GetComponent<UIButton>().enabled = true;
				root.transform.FindChild("ButtonGet" + Id).FindChild("Fx_Tishi06").gameObject.SetActive(true);
				root.transform.FindChild("ButtonGoto" + Id).gameObject.SetActive(false);
				root.transform.FindChild("Sprite_completed").gameObject.SetActive(false);
			}
			else
			{
				root.GetComponent<UISprite>().spriteName = "bg_rw2.PNG";
				root.transform.FindChild("ButtonGet" + Id).gameObject.SetActive(false);
				root.transform.FindChild("ButtonGoto" + Id).gameObject.SetActive(true);
				root.transform.FindChild("ButtonGoto" + Id).GetComponent<UIButton>().enabled = true;
				root.transform.FindChild("Sprite_completed").gameObject.SetActive(false);
			}
			root.transform.FindChild("Desc2").GetComponent<UILabel>().text = conditionCheckInfo.descText;
		}
	}

	/// <summary>
	/// Refreshes world-map progress and opens preparation for the level that GetLevelProgress(0)
	/// returns.
	/// </summary>
	public void Mission_RoleLevel(int missionID)
	{
		sdWorldMapPath.UpdateLevelProgress();
		int num = 0;
		num = sdWorldMapPath.GetLevelProgress(0);
		Singleton<sdUICharacter>.Instance.ShowLevelPrepare(num);
	}

	/// <summary>
	/// para0 is treated as a level id. A level that IsLevelValid rejects gets a message instead of
	/// the preparation screen.
	/// </summary>
	public void Mission_Level(int missionID)
	{
		sdWorldMapPath.UpdateLevelProgress();
		int num = _missionGotos[missionID].para0;
		if (!sdWorldMapPath.IsLevelValid(num))
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("此戰役未開放！");
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowLevelPrepare(num);
		}
	}

	/// <summary>
	/// With para0 of 0 the target comes from level progress: para1 is clamped to at least 1 and
	/// used one-based. For example, para1 = 0 or 1 both read GetLevelProgress(0), and para1 = 3
	/// reads GetLevelProgress(2).
	/// </summary>
	public void Misson_Battle(int missionID)
	{
		int nLevelIndex = _missionGotos[missionID].para0;
		int num = _missionGotos[missionID].para1;
		if (nLevelIndex == 0)
		{
			sdWorldMapPath.UpdateLevelProgress();
			if (num < 1)
			{
				num = 1;
			}
			int levelProgress = sdWorldMapPath.GetLevelProgress(num - 1);
			Singleton<sdUICharacter>.Instance.ShowLevelPrepare(levelProgress);
		}
		else
		{
			// Builds a level id from the chapter index in para0 and the stage number in para1.
			// Example: para0 = 6, para1 = 3 gives (((6-1)/4+1)*10 + (5%4)+1)*1000 + 10 + 3 =
			// (20+2)*1000 + 13 = 22013. Integer division is intended here, so any change to the
			// level id scheme must be mirrored in this formula.
			int levelId = (((nLevelIndex - 1) / 4 + 1) * 10 + (nLevelIndex - 1) % 4 + 1) * 1000 + 10 + num;
			if (!sdWorldMapPath.IsLevelValid(levelId))
			{
				Singleton<sdUICharacter>.Instance.ShowOkMsg("此戰役未開放！");
			}
			else
			{
				Singleton<sdUICharacter>.Instance.ShowLevelPrepare(levelId);
			}
		}
	}

	/// <summary>
	/// Dispatches conditions 1, 3, 4, 11 and 13 to the level or arena screens. Other ids, and rows
	/// whose condition is 0, do nothing. _missionGotos must hold missionID or the indexer throws.
	/// </summary>
	public void MoveNpcCB(int missionID)
	{
		int conditionId = _missionGotos[missionID].conditionId;
		if (conditionId == 0)
		{
			return;
		}
		switch (conditionId)
		{
		case 1:
			Mission_RoleLevel(missionID);
			break;
		case 3:
			Mission_Level(missionID);
			break;
		case 4:
			Misson_Battle(missionID);
			break;
		case 11:
		case 13:
			// The arena opens from level 12. The match request is sent once while m_bRequestMatch
			// is set, and then the flag is cleared; the self-info request goes out on every open.
			if (Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level < 12)
			{
				Singleton<sdUICharacter>.Instance.ShowOkMsg("人物等級達到12級後開啟競技場系統！");
				break;
			}
			Singleton<sdUICharacter>.Instance.ShowPVPMain(true);
			if (Singleton<sdPVPManager>.Instance.m_bRequestMatch)
			{
				sdPVPMsg.Send_CSID_GET_PVP_MATCH_REQ();
				Singleton<sdPVPManager>.Instance.m_bRequestMatch = false;
			}
			sdPVPMsg.Send_CSID_SELF_PVP_PRO_REQ();
			break;
		}
	}

	/// <summary>
	/// Opens the screen matching the mission's condition id. Condition 0 returns at once. Every
	/// other id, including ids with no case, ends with PushWnd("Mission2"). The two exceptions are
	/// case 19 finding full EP and case 36 with para0 of 1 finding the character below level 12;
	/// both return before the push.
	/// </summary>
	private void MissionGoto(int missionID)
	{
		int conditionId = _missionGotos[missionID].conditionId;
		if (conditionId == 0)
		{
			return;
		}
		switch (conditionId)
		{
		case 1:
			// Conditions 1, 3 and 4 walk to an NPC whose id is the mission id offset by ms_base;
			// for example, mission 205 gives 100000205.
			sdRoleWndButton.MoveToNpc(ms_base + missionID);
			break;
		case 2:
			Singleton<sdUICharacter>.Instance.ShowSkillWnd();
			break;
		case 3:
			sdRoleWndButton.MoveToNpc(ms_base + missionID);
			break;
		case 4:
			sdRoleWndButton.MoveToNpc(ms_base + missionID);
			break;
		case 5:
		case 12:
			Singleton<sdUICharacter>.Instance.ShowRoleWnd();
			break;
		case 6:
			Singleton<sdUICharacter>.Instance.ShowItemUpWnd(true, ItemUpPanel.GemSet);
			break;
		case 7:
			Singleton<sdMallManager>.Instance.ActiveMagicTowerPanel();
			break;
		case 8:
			Singleton<sdUIPetControl>.Instance.ActivePetListPnl(null);
			break;
		case 9:
		case 10:
			Singleton<sdUICharacter>.Instance.ShowFriendWnd();
			break;
		case 11:
		case 13:
			MoveNpcCB(missionID);
			break;
		case 14:
			Singleton<sdMallManager>.Instance.ActiveMainPanel(null, MallPanel.TabName.TAB_NAME_CHARGE);
			break;
		case 15:
			Singleton<sdUICharacter>.Instance.ShowSkillWnd();
			break;
		case 16:
			Singleton<sdUICharacter>.Instance.ShowWorldHero();
			break;
		case 17:
			Singleton<ChaosEnterPanel>.Instance.OpenPanel();
			break;
		case 18:
			Singleton<sdActGameControl>.Instance.ActiveWorldBossWnd(null);
			break;
		case 19:
			// para0 of 1 opens the EP purchase panel unless EP is already at MaxEP. With no main
			// character the check is skipped and the panel opens. Any other para0 opens
			// GoldFingerPanel.
			if (_missionGotos[missionID].para0 == 1)
			{
				sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
				if (mainChar != null)
				{
					sdPlayerProperty sdPlayerProperty = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
					int ep = sdPlayerProperty.EP;
					int maxEP = sdPlayerProperty.MaxEP;
					if (ep >= maxEP)
					{
						Singleton<sdUICharacter>.Instance.ShowOkMsg("您的體力已滿,無需購買！");
						return;
					}
				}
				Singleton<BuyActionPanel>.Instance.OpenPanel();
			}
			else
			{
				Singleton<GoldFingerPanel>.Instance.OpenPanel();
			}
			break;
		case 20:
			ActivityOnline.Goto_OpenTreasure(_missionGotos[missionID].para0);
			break;
		case 25:
			sdUIActCard.OnClickActCard(1004);
			break;
		case 26:
			sdUIActCard.OnClickActCard(1003);
			break;
		case 27:
			sdUIActCard.OnClickActCard(1005);
			break;
		case 28:
			Singleton<sdUIFmTowerControl>.Instance.ActiveFmTowerWnd(null, -1);
			break;
		case 29:
			Singleton<sdUIFmTowerControl>.Instance.ActiveFmTowerWnd(null, -1);
			break;
		case 30:
			Singleton<sdUICharacter>.Instance.ShowRoleWnd();
			break;
		case 31:
			// Guild windows open only when m_DBID is nonzero. Otherwise a yellow message line is
			// shown and no guild screen opens.
			if (Singleton<sdGuildManager>.Instance.m_DBID != 0L)
			{
				Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true);
				Singleton<sdUICharacter>.Instance.ShowGuildPrayWnd(true);
			}
			else
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);
			}
			break;
		case 32:
			if (Singleton<sdGuildManager>.Instance.m_DBID != 0L)
			{
				Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true);
				Singleton<sdUICharacter>.Instance.ShowGuildParty(true);
			}
			else
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);
			}
			break;
		case 33:
			if (Singleton<sdGuildManager>.Instance.m_DBID != 0L)
			{
				Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true);
				Singleton<sdGuildBossControl>.Instance.ActiveGuildBossListWnd(null);
			}
			else
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);
			}
			break;
		case 34:
			Singleton<sdUISpellControl>.Instance.ActiveSpellWnd(null);
			break;
		case 35:
			Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(1);
			break;
		case 36:
			// para0 picks the screen: 1 is the arena, with the same level gate and requests as
			// MoveNpcCB; 2 is the world hero screen; 3 is ChaosEnterPanel. Other values open
			// nothing.
			switch (_missionGotos[missionID].para0)
			{
			case 1:
				if (Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level < 12)
				{
					Singleton<sdUICharacter>.Instance.ShowOkMsg("人物等級達到12級後開啟競技場系統！");
					return;
				}
				Singleton<sdUICharacter>.Instance.ShowPVPMain(true);
				if (Singleton<sdPVPManager>.Instance.m_bRequestMatch)
				{
					sdPVPMsg.Send_CSID_GET_PVP_MATCH_REQ();
					Singleton<sdPVPManager>.Instance.m_bRequestMatch = false;
				}
				sdPVPMsg.Send_CSID_SELF_PVP_PRO_REQ();
				break;
			case 2:
				Singleton<sdUICharacter>.Instance.ShowWorldHero();
				break;
			case 3:
				Singleton<ChaosEnterPanel>.Instance.OpenPanel();
				break;
			}
			break;
		case 37:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("可與好友，排行榜，聊天欄和主城內玩家進行切磋。", MSGCOLOR.Yellow);
			break;
		case 39:
			sdRoleWndButton.MoveToNpc(ms_base);
			break;
		}
		Singleton<sdUICharacter>.Instance.PushWnd("Mission2");
	}

	/// <summary>
	/// Goto click handler; disabled buttons are ignored. The mission id is the name after the ten
	/// characters of "ButtonGoto", so "ButtonGoto205" parses to 205, and a non-numeric suffix makes
	/// int.Parse throw. The panel closes after the dialogue flow starts.
	/// </summary>
	private void OnMissionGoto(GameObject go)
	{
		if (go.GetComponent<UIButton>().enabled)
		{
			string text = go.name;
			text = text.Substring(10);
			int num = int.Parse(text);
			ShowDialogue(num, true);
			ClosePanel();
		}
	}

	/// <summary>
	/// Runs at the end of the walk toward the start-dialogue NPC, or directly from ShowDialogue. If
	/// the mission's start dialogue has a first movie entry that is not nType 2, a movie dialogue
	/// is spawned, the character is turned toward the NPC, and MissionGoto is deferred to
	/// TaskGo_DialogueEndCB. An nType 2 entry, a missing dialogue or a null AddMovieDialogue result
	/// goes straight to MissionGoto. cbid is a MainTaskID and is also used as the _missionGotos
	/// key, so a row keyed by that id must exist.
	/// </summary>
	private void TaskGo_MoveEndCB(int cbid)
	{
		Hashtable missionDB = sdConfDataMgr.Instance().m_missionDB;
		if (missionDB.ContainsKey(cbid))
		{
			Mission mission = missionDB[cbid] as Mission;
			int startDialogue = mission.startDialogue;
			if (startDialogue != 0)
			{
				Hashtable movie = sdConfDataMgr.Instance().m_Movie;
				if (movie.ContainsKey(startDialogue))
				{
					stStageMovie stStageMovie = (stStageMovie)movie[startDialogue];
					if (stStageMovie.movieList[0].nType == 2)
					{
						MissionGoto(cbid);
						return;
					}
					sdMovieDialogue sdMovieDialogue = sdGameLevel.instance.AddMovieDialogue();
					if (sdMovieDialogue != null)
					{
						string pngName = stStageMovie.movieList[0].npcModel;
						Vector3 pos = Vector3.zero;
						bool movieDialogueNpcPos = sdConfDataMgr.Instance().GetMovieDialogueNpcPos(pngName, ref pos);
						if (movieDialogueNpcPos)
						{
							// The y component is zeroed before normalizing, so the character turns
							// only around the vertical axis.
							Vector3 forward = pos - Singleton<sdGlobalDatabase>.Instance.mainChar.transform.position;
							forward.y = 0f;
							forward.Normalize();
							Singleton<sdGlobalDatabase>.Instance.mainChar.spinToTargetDirection(forward);
						}
						sdMovieDialogue.SetMovieInfo(stStageMovie.movieList[0].stageID, false, true, Vector3.one, Vector3.zero);
						m_missionID = cbid;
						// Subscribed after m_missionID is set. The handler unsubscribes itself, so
						// each dialogue triggers MissionGoto once.
						sdGameLevel.instance.guideDialogueEnd += TaskGo_DialogueEndCB;
						return;
					}
				}
			}
		}
		MissionGoto(cbid);
	}

	/// <summary>
	/// Runs when the start dialogue ends and unsubscribes, so later dialogues do not repeat the
	/// goto.
	/// </summary>
	private void TaskGo_DialogueEndCB()
	{
		MissionGoto(m_missionID);
		sdGameLevel.instance.guideDialogueEnd -= TaskGo_DialogueEndCB;
	}

	/// <summary>
	/// Runs when the finish dialogue ends, requests the reward for the stored mission, and
	/// unsubscribes itself.
	/// </summary>
	private void TaskFinish_DialogueEndCB()
	{
		GetTaskRewardReq(m_missionID);
		sdGameLevel.instance.guideDialogueEnd -= TaskFinish_DialogueEndCB;
	}

	/// <summary>
	/// Finish-side counterpart of TaskGo_MoveEndCB. A finish dialogue whose first entry is not
	/// nType 2 is played, and the reward request is deferred to TaskFinish_DialogueEndCB; every
	/// other path requests the reward at once. The character is not turned toward the NPC here.
	/// </summary>
	private void TaskFinish_MoveEndCB(int cbid)
	{
		Hashtable missionDB = sdConfDataMgr.Instance().m_missionDB;
		if (missionDB.ContainsKey(cbid))
		{
			Mission mission = missionDB[cbid] as Mission;
			int finishDialogue = mission.finishDialogue;
			if (finishDialogue != 0)
			{
				Hashtable movie = sdConfDataMgr.Instance().m_Movie;
				if (movie.ContainsKey(finishDialogue))
				{
					stStageMovie stStageMovie = (stStageMovie)movie[finishDialogue];
					if (stStageMovie.movieList[0].nType == 2)
					{
						GetTaskRewardReq(cbid);
						return;
					}
					sdMovieDialogue sdMovieDialogue = sdGameLevel.instance.AddMovieDialogue();
					if (sdMovieDialogue != null)
					{
						m_missionID = cbid;
						sdMovieDialogue.SetMovieInfo(stStageMovie.movieList[0].stageID, false, true, Vector3.one, Vector3.zero);
						sdGameLevel.instance.guideDialogueEnd += TaskFinish_DialogueEndCB;
						return;
					}
				}
			}
		}
		GetTaskRewardReq(cbid);
	}

	/// <summary>
	/// Disables the row's claim button and hides its effect, so it cannot be clicked again until
	/// the next refresh re-enables it. GameObject.Find returns only active objects, so a hidden
	/// panel skips this step but the request is still sent. s_FinishedMainTaskId is set before
	/// sending so the removal notification can be matched.
	/// </summary>
	private void GetTaskRewardReq(int cbid)
	{
		GameObject gameObject = GameObject.Find("ButtonGet" + cbid);
		if (gameObject != null)
		{
			gameObject.GetComponent<UIButton>().enabled = false;
			gameObject.transform.FindChild("Fx_Tishi06").gameObject.SetActive(false);
		}
		s_FinishedMainTaskId = cbid;
		SendGetMainTaskRewardReq();
	}

	/// <summary>
	/// Starts the goto flow (bStart true) or the claim flow (false) for a row, using the mission's
	/// start or finish dialogue. When the dialogue's NPC position is known and more than 2 units
	/// from the character, the auto-fight state walks to a point near the NPC and calls the
	/// move-end callback with the MainTaskID on arrival. Otherwise the callback runs immediately. A
	/// MainTaskID missing from m_missionDB does nothing.
	/// </summary>
	private void ShowDialogue(int misssionID, bool bStart)
	{
		int mainTaskID = _missionGotos[misssionID].mainTaskID;
		Hashtable missionDB = sdConfDataMgr.Instance().m_missionDB;
		if (missionDB.ContainsKey(mainTaskID))
		{
			Mission mission = missionDB[mainTaskID] as Mission;
			int dialogueId = (!bStart) ? mission.finishDialogue : mission.startDialogue;
			if (dialogueId != 0)
			{
				Hashtable movie = sdConfDataMgr.Instance().m_Movie;
				if (movie.ContainsKey(dialogueId))
				{
					stStageMovie stStageMovie = (stStageMovie)movie[dialogueId];
					string pngName = stStageMovie.movieList[0].npcModel;
					Vector3 pos = Vector3.zero;
					bool movieDialogueNpcPos = sdConfDataMgr.Instance().GetMovieDialogueNpcPos(pngName, ref pos);
					if (movieDialogueNpcPos && !sdRoleWndButton.IsCloseEnough(pos, Singleton<sdGlobalDatabase>.Instance.mainChar.gameObject.transform.localPosition, 2f))
					{
						FingerControl fingerControl = (FingerControl)Singleton<sdGlobalDatabase>.Instance.mainChar.AutoFightSystem;
						if (bStart)
						{
							fingerControl.mPlayerAutoState.SetPoint(sdRoleWndButton.GoNearby(pos, 2f, 2f), fingerControl, TaskGo_MoveEndCB, mainTaskID);
						}
						else
						{
							fingerControl.mPlayerAutoState.SetPoint(sdRoleWndButton.GoNearby(pos, 2f, 2f), fingerControl, TaskFinish_MoveEndCB, mainTaskID);
						}
						return;
					}
				}
			}
			if (bStart)
			{
				TaskGo_MoveEndCB(mainTaskID);
			}
			else
			{
				TaskFinish_MoveEndCB(mainTaskID);
			}
		}
	}

	/// <summary>
	/// Evaluates one mission condition and fills conditionCheckInfo. Targets come from
	/// para0..para3; current values come from live game managers or from the server counters
	/// cd0..cd2. A passed result shows target/target in green, such as "(5/5)", and a failed one
	/// shows current/target in white, such as "(3/5)". bPass forces the passed result, which is how
	/// finished everyday missions show as complete. Cases 21 to 24 leave pass unset, and unknown
	/// ids return false with exist unset.
	/// </summary>
	public bool CheckCondition(int conditionId, int para0, int para1, int para2, int para3, string desc, int cd0, int cd1, int cd2, bool bPass, ref ConditionCheckInfo conditionCheckInfo)
	{
		sdHashtable sdHashtable = null;
		// Condition 0 means none. The true return counts toward the red dot in
		// CheckMissionFinished, but RefreshViewItem promotes only rows with exist set, and
		// RefreshMissionDescription leaves this row unchanged.
		if (conditionId == 0)
		{
			conditionCheckInfo.exist = false;
			conditionCheckInfo.pass = true;
			conditionCheckInfo.descText = string.Empty;
			return true;
		}
		switch (conditionId)
		{
		case 1:
		{
			conditionCheckInfo.exist = true;
			int level = 0;
			// The level comes from the in-game main character when a level is loaded, otherwise
			// from the last selected role, and stays 0 if neither exists. For example, level 8
			// against para0 10 fails with "(8/10)".
			if (sdGameLevel.instance != null && Singleton<sdGlobalDatabase>.Instance.mainChar != null)
			{
				level = Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level;
			}
			else
			{
				sdPlayerInfo lastSelectRole = SDNetGlobal.GetLastSelectRole();
				if (lastSelectRole != null)
				{
					level = lastSelectRole.mLevel;
				}
			}
			if (level >= para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + level + "/" + para0 + ")";
			return false;
		}
		case 2:
		{
			// Counts learned passive skills at level para1 or higher; para0 is how many are
			// needed. For example, para0 2, para1 3 and passives at levels 4, 3 and 1 give 2,
			// which passes.
			int passiveCount = 0;
			sdHashtable = Singleton<sdGameSkillMgr>.Instance.GetSkillList();
			int count = sdHashtable.Count;
			for (int i = 0; i < count; i++)
			{
				sdSkillProperty sdSkillProperty = sdHashtable.ValueByIndex(i) as sdSkillProperty;
				if (sdSkillProperty.IsLearn == 1 && sdSkillProperty.byIsPassive == 1 && sdSkillProperty.byLevel >= para1)
				{
					passiveCount++;
				}
			}
			conditionCheckInfo.exist = true;
			if (passiveCount >= para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + passiveCount + "/" + para0 + ")";
			return false;
		}
		case 3:
			conditionCheckInfo.exist = true;
			// With para1 of 0, the check is whether level para0 has any star, shown as 0/1 or 1/1.
			// Otherwise server counter cd0 is compared with para1.
			if (para1 == 0)
			{
				if (sdWorldMapPath.GetLevelStar(para0) <= 0 && !bPass)
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (0/1)";
					return false;
				}
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (1/1)";
				return true;
			}
			if (cd0 >= para1 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para1 + "/" + para1 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0 + "/" + para1 + ")";
			return false;
		case 4:
			// Compares cd0 with para2, because para0 and para1 are the values Misson_Battle uses
			// to build the level id.
			conditionCheckInfo.exist = true;
			if (cd0 >= para2 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para2 + "/" + para2 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0 + "/" + para2 + ")";
			return false;
		case 5:
		{
			// Counts items from GetAllItem(2) that meet every nonzero threshold: quality >= para0,
			// level >= para1, upLevel >= para2, where 0 disables that test. para3 items are
			// needed. For example, para0 3, para1 0, para2 5 and para3 2 count items with quality
			// 3+ and upLevel 5+, and pass at two.
			int matchCount = 0;
			sdGameItemList allItem = Singleton<sdGameItemMgr>.Instance.GetAllItem(2);
			for (int i = 0; i < allItem.Count; i++)
			{
				sdGameItem sdGameItem = allItem[i];
				bool qualityOk = false;
				bool levelOk = false;
				bool upLevelOk = false;
				if (para0 == 0)
				{
					qualityOk = true;
				}
				else if (sdGameItem.quility >= para0)
				{
					qualityOk = true;
				}
				if (para1 == 0)
				{
					levelOk = true;
				}
				else if (sdGameItem.level >= para1)
				{
					levelOk = true;
				}
				if (para2 == 0)
				{
					upLevelOk = true;
				}
				else if (sdGameItem.upLevel >= para2)
				{
					upLevelOk = true;
				}
				if (qualityOk && levelOk && upLevelOk)
				{
					matchCount++;
				}
			}
			conditionCheckInfo.exist = true;
			if (matchCount >= para3 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para3 + "/" + para3 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + matchCount + "/" + para3 + ")";
			return false;
		}
		case 6:
		{
			// Counts every gem slotted in items from GetAllItem(2) whose configured Level is at
			// least para1; para0 gems are needed. Gem ids missing from the config are not counted.
			int gemCount = 0;
			sdGameItemList allItem = Singleton<sdGameItemMgr>.Instance.GetAllItem(2);
			for (int i = 0; i < allItem.Count; i++)
			{
				sdGameItem sdGameItem = allItem[i];
				for (int j = 0; j < sdGameItem.gemNum; j++)
				{
					int gemTID = sdGameItem.gemList[j];
					sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(gemTID);
					if (itemById != null)
					{
						int level = itemById.Level;
						if (level >= para1)
						{
							gemCount++;
						}
					}
				}
			}
			conditionCheckInfo.exist = true;
			if (gemCount >= para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + gemCount + "/" + para0 + ")";
			return false;
		}
		case 7:
			conditionCheckInfo.exist = true;
			if (cd0 >= para1 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para1 + "/" + para1 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0 + "/" + para1 + ")";
			return false;
		case 8:
		{
			// Uses the same threshold scheme as condition 5, applied to pets: Up >= para0, Level
			// >= para1 and Tupo >= para2, with 0 meaning no limit, and para3 pets needed.
			int petCount = 0;
			Dictionary<ulong, sdPetProperty> petList = Singleton<sdNewPetMgr>.Instance.GetPetList();
			foreach (KeyValuePair<ulong, sdPetProperty> item in petList)
			{
				sdPetProperty pet = item.Value;
				bool upOk = false;
				bool levelOk = false;
				bool tupoOk = false;
				if (para0 == 0)
				{
					upOk = true;
				}
				else if (pet.Up >= para0)
				{
					upOk = true;
				}
				if (para1 == 0)
				{
					levelOk = true;
				}
				else if (pet.Level >= para1)
				{
					levelOk = true;
				}
				if (para2 == 0)
				{
					tupoOk = true;
				}
				else if (pet.Tupo >= para2)
				{
					tupoOk = true;
				}
				if (tupoOk && levelOk && upOk)
				{
					petCount++;
				}
			}
			conditionCheckInfo.exist = true;
			if (petCount >= para3 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para3 + "/" + para3 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + petCount + "/" + para3 + ")";
			return false;
		}
		case 9:
		{
			conditionCheckInfo.exist = true;
			int friendNum = Singleton<sdFriendMgr>.Instance.GetFriendNum();
			if (friendNum >= para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + friendNum + "/" + para0 + ")";
			return false;
		}
		case 10:
			conditionCheckInfo.exist = true;
			if (cd0 >= para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0 + "/" + para0 + ")";
			return false;
		case 11:
			conditionCheckInfo.exist = true;
			if (cd0 >= para1 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para1 + "/" + para1 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0 + "/" + para1 + ")";
			return false;
		case 12:
			conditionCheckInfo.exist = true;
			if (cd0 >= para1 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para1 + "/" + para1 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0 + "/" + para1 + ")";
			return false;
		case 13:
			conditionCheckInfo.exist = true;
			if (Singleton<sdPVPManager>.Instance.nMilitaryLevel >= para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + Singleton<sdPVPManager>.Instance.nMilitaryLevel + "/" + para0 + ")";
			return false;
		case 14:
			conditionCheckInfo.exist = true;
			// The VIP level is widened to long before it is compared with para0.
			if ((long)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel >= para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel + "/" + para0 + ")";
			return false;
		case 15:
		{
			// Sums the levels of learned passive skills; for example, passives at levels 3 and 4
			// give 7 against para0. If the skill list is null, the result is false with exist left
			// unset.
			int passiveLevelSum = 0;
			sdHashtable = Singleton<sdGameSkillMgr>.Instance.GetSkillList();
			if (sdHashtable == null)
			{
				return false;
			}
			int count = sdHashtable.Count;
			for (int i = 0; i < count; i++)
			{
				sdSkillProperty sdSkillProperty = sdHashtable.ValueByIndex(i) as sdSkillProperty;
				if (sdSkillProperty.IsLearn == 1 && sdSkillProperty.byIsPassive == 1)
				{
					passiveLevelSum += sdSkillProperty.byLevel;
				}
			}
			conditionCheckInfo.exist = true;
			if (passiveLevelSum >= para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + passiveLevelSum + "/" + para0 + ")";
			return false;
		}
		case 16:
		case 17:
		case 18:
		case 19:
		case 20:
			conditionCheckInfo.exist = true;
			if (cd0 >= para1 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para1 + "/" + para1 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0 + "/" + para1 + ")";
			return false;
		// Returns true whatever the inputs, leaving pass and descText as they were.
		case 21:
			conditionCheckInfo.exist = true;
			return true;
		// The result is bPass alone, and the text has no progress counter.
		case 22:
			conditionCheckInfo.exist = true;
			conditionCheckInfo.descText = desc;
			return bPass;
		// Only the text is set, not pass. A passed result shows para0/para0 in green and a failed
		// one cd0/para0 in red, both followed by a grey color tag.
		case 23:
		case 24:
			conditionCheckInfo.exist = true;
			if (bPass)
			{
				conditionCheckInfo.descText = desc + " ([00ff00]" + para0 + "/" + para0 + "[b2b2b2])";
				return true;
			}
			conditionCheckInfo.descText = desc + " ([ff0000]" + cd0 + "/" + para0 + "[b2b2b2])";
			return false;
		case 25:
		case 26:
		case 27:
		case 29:
			conditionCheckInfo.exist = true;
			if (cd0 >= para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0 + "/" + para0 + ")";
			return false;
		case 28:
			conditionCheckInfo.exist = true;
			// Uses strict greater-than against the current tower id and shows that id minus 1 as
			// progress. For example, current id 6 against para0 5 passes, while id 5 shows
			// "(4/5)".
			if (Singleton<sdFmTowerManager>.Instance.m_iCurTowerIDForTask > para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + (Singleton<sdFmTowerManager>.Instance.m_iCurTowerIDForTask - 1) + "/" + para0 + ")";
			return false;
		case 30:
		{
			// Sums the count of every stack whose templateID equals para0; for example, stacks of
			// 10 and 5 give 15 against para1.
			int itemCount = 0;
			sdGameItemList allItem = Singleton<sdGameItemMgr>.Instance.GetAllItem(1, -1);
			for (int i = 0; i < allItem.Count; i++)
			{
				sdGameItem sdGameItem = allItem[i];
				if (para0 == sdGameItem.templateID)
				{
					itemCount += sdGameItem.count;
				}
			}
			conditionCheckInfo.exist = true;
			if (itemCount >= para1 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para1 + "/" + para1 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + itemCount + "/" + para1 + ")";
			return false;
		}
		case 31:
		case 32:
		case 33:
		case 35:
		case 36:
		case 37:
		case 39:
			conditionCheckInfo.exist = true;
			if (cd0 >= para1 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para1 + "/" + para1 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0 + "/" + para1 + ")";
			return false;
		case 34:
		{
			// Uses the same quality, level and upLevel thresholds as condition 5, applied to the
			// spell items from GetAllSpellItem(2, -1).
			int matchCount = 0;
			Hashtable allSpellItem = Singleton<sdGameItemMgr>.Instance.GetAllSpellItem(2, -1);
			foreach (DictionaryEntry item in allSpellItem)
			{
				sdGameItem sdGameItem = item.Value as sdGameItem;
				bool qualityOk = false;
				bool levelOk = false;
				bool upLevelOk = false;
				if (para0 == 0)
				{
					qualityOk = true;
				}
				else if (sdGameItem.quility >= para0)
				{
					qualityOk = true;
				}
				if (para1 == 0)
				{
					levelOk = true;
				}
				else if (sdGameItem.level >= para1)
				{
					levelOk = true;
				}
				if (para2 == 0)
				{
					upLevelOk = true;
				}
				else if (sdGameItem.upLevel >= para2)
				{
					upLevelOk = true;
				}
				if (qualityOk && levelOk && upLevelOk)
				{
					matchCount++;
				}
			}
			conditionCheckInfo.exist = true;
			if (matchCount >= para3 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para3 + "/" + para3 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + matchCount + "/" + para3 + ")";
			return false;
		}
		case 50:
			conditionCheckInfo.exist = true;
			if (cd0 >= para0 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para0 + "/" + para0 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0 + "/" + para0 + ")";
			return false;
		case 51:
			conditionCheckInfo.exist = true;
			// The only case that reads cd1, which is compared with para1.
			if (cd1 >= para1 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + para1 + "/" + para1 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd1 + "/" + para1 + ")";
			return false;
		case 52:
			conditionCheckInfo.exist = true;
			// Passes only when cd0 is exactly 1; progress is shown as a fixed 0/1 or 1/1.
			if (cd0 == 1 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + 1 + "/" + 1 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + 0 + "/" + 1 + ")";
			return false;
		case 53:
			conditionCheckInfo.exist = true;
			if (cd0 == 1 || bPass)
			{
				conditionCheckInfo.pass = true;
				conditionCheckInfo.descText = desc + "[00FF00]  (" + 1 + "/" + 1 + ")";
				return true;
			}
			conditionCheckInfo.pass = false;
			conditionCheckInfo.descText = desc + "[FFFFFF]  (" + 0 + "/" + 1 + ")";
			return false;
		default:
			return false;
		}
	}

	/// <summary>
	/// Rebuilds _conditionCheckInfos for both lists from each mission's first condition (c0), and
	/// sets the two red-dot flags and the tab sprites. Normal missions are checked with bPass
	/// false. Everyday missions pass bFinished, so finished ones show completed text but do not
	/// raise the everyday flag. Missions missing from m_missionDB get no entry. Returns whether
	/// either flag is set.
	/// </summary>
	private bool CheckMissionFinished()
	{
		_conditionCheckInfos.Clear();
		_normalMissionPass = false;
		_everydayMissionPass = false;
		foreach (int key in _normalMissionInfos.Keys)
		{
			MissionInfo missionInfo = _normalMissionInfos[key];
			Mission mission = sdConfDataMgr.Instance().m_missionDB[missionInfo.missionId] as Mission;
			if (mission != null)
			{
				ConditionCheckInfo conditionCheckInfo = new ConditionCheckInfo();
				if (CheckCondition(mission.c0_Condtion, mission.c0_Para0, mission.c0_Para1, mission.c0_Para2, mission.c0_Para3, mission.TaskDecription0, missionInfo.cd00, missionInfo.cd01, missionInfo.cd02, false, ref conditionCheckInfo))
				{
					_normalMissionPass = true;
				}
				_conditionCheckInfos.Add(key, conditionCheckInfo);
			}
		}
		foreach (int key in _everydayMissionInfos.Keys)
		{
			MissionInfo missionInfo = _everydayMissionInfos[key];
			Mission mission = sdConfDataMgr.Instance().m_missionDB[missionInfo.missionId] as Mission;
			if (mission != null)
			{
				ConditionCheckInfo conditionCheckInfo = new ConditionCheckInfo();
				bool bPass = missionInfo.bFinished;
				// CheckCondition is evaluated first in the chain, so conditionCheckInfo is filled
				// even when the later tests fail.
				if (CheckCondition(mission.c0_Condtion, mission.c0_Para0, mission.c0_Para1, mission.c0_Para2, mission.c0_Para3, mission.TaskDecription0, missionInfo.cd00, missionInfo.cd01, missionInfo.cd02, bPass, ref conditionCheckInfo) && !missionInfo.bFinished && Singleton<sdGlobalDatabase>.Instance.mainChar != null && Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= ms_nEverydayTaskOpenLevel)
				{
					_everydayMissionPass = true;
				}
				// Read by RefreshMissionDescription to show the completed state ahead of the pass
				// state.
				conditionCheckInfo.finished = missionInfo.bFinished;
				_conditionCheckInfos.Add(key, conditionCheckInfo);
			}
		}
		// The tab red dots are set only once the panel has been loaded; the flags are kept either
		// way.
		if (m_goWndRoot != null)
		{
			m_goWndRoot.transform.FindChild("NormalButton/Sprite").gameObject.SetActive(_normalMissionPass);
			m_goWndRoot.transform.FindChild("EverdayButton/Sprite").gameObject.SetActive(_everydayMissionPass);
		}
		return _normalMissionPass || _everydayMissionPass;
	}

	/// <summary>
	/// Polls on a timer: when the town UI is active, its everyday-quest button sprite follows
	/// CheckMissionFinished. This also refreshes _conditionCheckInfos while the panel is closed.
	/// </summary>
	private void Update()
	{
		// _lastTime starts at 0, so the first check happens once Time.time reaches 2.
		if (!(Time.time - _lastTime < 2f))
		{
			_lastTime = Time.time;
			GameObject townUI = Singleton<sdUICharacter>.Instance.GetTownUI();
			if (townUI != null && townUI.activeInHierarchy)
			{
				// Lit when either tab has a claimable mission.
				townUI.transform.FindChild("MainCity/left/btn_everydayquest/Sprite").gameObject.SetActive(CheckMissionFinished());
			}
		}
	}

	private void OnDestory()
	{
	}

	public void Init()
	{
	}

	/// <summary>
	/// Closes this panel and then asks HomeUI to close its window.
	/// </summary>
	private void OnCloseBtn(GameObject go)
	{
		ClosePanel();
		HomeUI.CloseWindow();
	}

	/// <summary>
	/// Clones the MissionSlot template into PanelGrid as "Item_" + idx and renames its goto and
	/// claim buttons with the mission id suffix that the click handlers parse. Returns null when
	/// the template is missing. The clone is activated and kept at unit scale.
	/// </summary>
	private GameObject CreateItem(GameObject root, int idx, int Id)
	{
		if (root.transform.FindChild("MissionView/MissionSlot") == null)
		{
			return null;
		}
		GameObject original = root.transform.FindChild("MissionView/MissionSlot").gameObject;
		string text = "Item_" + idx;
		GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
		if ((bool)gameObject)
		{
			gameObject.transform.name = text;
			gameObject.transform.parent = root.transform.FindChild("MissionView/PanelGrid");
			gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
			gameObject.SetActive(true);
			gameObject.transform.FindChild("ButtonGoto").gameObject.name = "ButtonGoto" + Id;
			gameObject.transform.FindChild("ButtonGet").gameObject.name = "ButtonGet" + Id;
		}
		return gameObject;
	}

	/// <summary>
	/// Puts missions with nonzero Exp before those with Exp 0 and treats all other pairs as equal.
	/// List.Sort is not stable, so the order within each group is not preserved.
	/// </summary>
	private static int SortbyExperience(int first, int second)
	{
		Mission firstMission = sdConfDataMgr.Instance().m_missionDB[first] as Mission;
		Mission secondMission = sdConfDataMgr.Instance().m_missionDB[second] as Mission;
		if (firstMission.Exp == 0)
		{
			if (secondMission.Exp == 0)
			{
				return 0;
			}
			return 1;
		}
		if (secondMission.Exp == 0)
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// Builds one tab's rows from a mission list. It groups the ids, reuses or clones rows, fills
	/// them from config, wires the click handlers, sets each row's condition state and hides
	/// leftover rows. It adds to _missionGotos and _goodsGet, which the caller must have cleared,
	/// and reads _conditionCheckInfos, which CheckMissionFinished must have filled for these ids.
	/// </summary>
	private void RefreshViewItem(GameObject root, Dictionary<int, MissionInfo> missionInfos)
	{
		List<int> reservedIds = new List<int>();
		List<int> pendingIds = new List<int>();
		List<int> finishedIds = new List<int>();
		foreach (KeyValuePair<int, MissionInfo> missionInfo in missionInfos)
		{
			// Ids from 10000 to 20000 inclusive go first, whatever their state.
			if (missionInfo.Key >= 10000 && missionInfo.Key <= 20000)
			{
				reservedIds.Add(missionInfo.Key);
			}
			else if (missionInfo.Value.bFinished)
			{
				finishedIds.Add(missionInfo.Key);
			}
			else
			{
				pendingIds.Add(missionInfo.Key);
			}
		}
		List<int> passedIds = new List<int>();
		if (pendingIds.Count > 0)
		{
			bool scanDone = false;
			// Moves every unfinished mission whose condition exists and has passed into passedIds, one
			// per pass, restarting the scan after each removal because removing while indexing
			// would skip the next entry. The loop ends once a full scan finds none or pendingIds is
			// empty. Every id in pendingIds must have an entry in _conditionCheckInfos, or the indexer
			// throws.
			while (!scanDone)
			{
				for (int i = 0; i < pendingIds.Count; i++)
				{
					int num = pendingIds[i];
					if (_conditionCheckInfos[num].exist && _conditionCheckInfos[num].pass)
					{
						passedIds.Add(num);
						pendingIds.Remove(num);
						scanDone = false;
						break;
					}
					scanDone = true;
				}
				if (pendingIds.Count == 0)
				{
					scanDone = true;
				}
			}
		}
		// Only still-pending rows are sorted; passed rows keep the order in which the scan found
		// them.
		pendingIds.Sort(SortbyExperience);
		List<int> orderedIds = new List<int>();
		for (int j = 0; j < reservedIds.Count; j++)
		{
			int id = reservedIds[j];
			orderedIds.Add(id);
		}
		for (int k = 0; k < passedIds.Count; k++)
		{
			int id = passedIds[k];
			orderedIds.Add(id);
		}
		for (int l = 0; l < pendingIds.Count; l++)
		{
			int id = pendingIds[l];
			orderedIds.Add(id);
		}
		for (int m = 0; m < finishedIds.Count; m++)
		{
			int id = finishedIds[m];
			orderedIds.Add(id);
		}
		// The final order is: the reserved id range, then claimable, then still in progress, then
		// finished. rowIndex counts only rows actually shown, so skipped missions leave no gaps in the
		// Item_n names or positions.
		int rowIndex = 0;
		for (int n = 0; n < orderedIds.Count; n++)
		{
			int missionId = orderedIds[n];
			Mission mission = sdConfDataMgr.Instance().m_missionDB[missionId] as Mission;
			bool visible = true;
			// Conditions 7 and 8 are hidden until the level with id 12011 is valid. If that level
			// is missing from levelInfos, visible stays true and the row is shown.
			if (mission.c0_Condtion == 7 || mission.c0_Condtion == 8)
			{
				for (int levelIdx = 0; levelIdx < sdLevelInfo.levelInfos.Length; levelIdx++)
				{
					if (sdLevelInfo.levelInfos[levelIdx].ID == 12011)
					{
						visible = sdLevelInfo.levelInfos[levelIdx].valid;
						break;
					}
				}
			}
			if (!visible)
			{
				continue;
			}
			GameObject gameObject = null;
			// An existing Item_n is reused and its buttons are renamed to the new mission id,
			// because the row at position n may have held a different mission in the last refresh.
			Transform transform = root.transform.FindChild("MissionView/PanelGrid").FindChild("Item_" + rowIndex);
			if (transform == null)
			{
				gameObject = CreateItem(root, rowIndex, missionId);
			}
			else
			{
				gameObject = transform.gameObject;
				gameObject.transform.name = "Item_" + rowIndex;
				// Stops after both buttons are renamed; other children are left as they are.
				int renamedCount = 0;
				for (int childIdx = 0; childIdx < gameObject.transform.childCount; childIdx++)
				{
					Transform child = gameObject.transform.GetChild(childIdx);
					if (child != null)
					{
						if (child.gameObject.name.Contains("ButtonGoto"))
						{
							child.gameObject.name = "ButtonGoto" + missionId;
							renamedCount++;
						}
						else if (child.gameObject.name.Contains("ButtonGet"))
						{
							child.gameObject.name = "ButtonGet" + missionId;
							renamedCount++;
						}
					}
					if (renamedCount == 2)
					{
						break;
					}
				}
			}
			gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
			// Rows are stacked 170 units apart going down; for example, row 3 sits at y = -510.
			gameObject.transform.localPosition = new Vector3(0f, (float)rowIndex * -170f, 0f);
			gameObject.SetActive(true);
			// Only the everyday tab's rows show an activity-point value, looked up from the
			// task-point table by MainTaskID.
			if (root.transform.name.Contains("EverydayMission"))
			{
				gameObject.transform.FindChild("Activeness").GetComponent<UILabel>().text = "活躍度: " + sdConfDataMgr.Instance().GetPointFromTaskPointDBByTaskID((uint)mission.MainTaskID);
			}
			gameObject.transform.FindChild("Title").GetComponent<UILabel>().text = mission.TaskName;
			gameObject.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = "s" + mission.TaskIcon;
			int r0_ItemID = mission.r0_ItemID;
			int r0_Count = mission.r0_Count;
			int r1_ItemID = mission.r1_ItemID;
			int r1_Count = mission.r1_Count;
			int level = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
			// Scales the config Exp by character level as Exp * 1.5 * ((level + 10) / 130)^1.8,
			// truncated. For example, Exp 100 at level 120 gives 150, and at level 30 the factor
			// is about 0.12, giving 17. The value is stored on the shared Mission object so
			// RemoveMainTaskNotify can show the same amount.
			int actualExp = (int)((float)mission.Exp * 1.5f * Mathf.Pow(((float)level + 10f) / 130f, 1.8f));
			mission.ActualExp = actualExp;
			// Both item slots start hidden and are shown only for nonzero reward ids, so a reused
			// row does not keep the previous mission's rewards.
			gameObject.transform.FindChild("Award/$item1").gameObject.SetActive(false);
			gameObject.transform.FindChild("Award/Item1Num").gameObject.SetActive(false);
			gameObject.transform.FindChild("Award/$item2").gameObject.SetActive(false);
			gameObject.transform.FindChild("Award/Item2Num").gameObject.SetActive(false);
			if (r0_ItemID != 0)
			{
				gameObject.transform.FindChild("Award/$item1").gameObject.SetActive(true);
				gameObject.transform.FindChild("Award/Item1Num").gameObject.SetActive(true);
				sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(r0_ItemID);
				gameObject.transform.FindChild("Award/$item1").GetComponent<sdItemIcon_1>().SetInfo((ulong)r0_ItemID);
				Color itemQuilityColor = sdConfDataMgr.Instance().GetItemQuilityColor(itemById.Quility);
				gameObject.transform.FindChild("Award/Item1Num").GetComponent<UILabel>().text = string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(itemQuilityColor)) + itemById.ShowName + "[ffffff] x " + r0_Count;
			}
			if (r1_ItemID != 0)
			{
				gameObject.transform.FindChild("Award/$item2").gameObject.SetActive(true);
				gameObject.transform.FindChild("Award/Item2Num").gameObject.SetActive(true);
				sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(r1_ItemID);
				gameObject.transform.FindChild("Award/$item2").GetComponent<sdItemIcon_1>().SetInfo((ulong)r1_ItemID);
				Color itemQuilityColor = sdConfDataMgr.Instance().GetItemQuilityColor(itemById.Quility);
				gameObject.transform.FindChild("Award/Item2Num").GetComponent<UILabel>().text = string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(itemQuilityColor)) + itemById.ShowName + "[ffffff] x " + r1_Count;
			}
			// The level-scaled entry takes the first free slot: slot 2 when there is no second
			// item, otherwise slot 3. With actualExp 0, slot 3 is hidden, and slot 2 is hidden too
			// when there is no second item.
			if (actualExp == 0)
			{
				if (r1_ItemID == 0)
				{
					gameObject.transform.FindChild("Award/$item2").gameObject.SetActive(false);
					gameObject.transform.FindChild("Award/Item2Num").gameObject.SetActive(false);
					gameObject.transform.FindChild("Award/$item3").gameObject.SetActive(false);
					gameObject.transform.FindChild("Award/Item3Num").gameObject.SetActive(false);
				}
				else
				{
					gameObject.transform.FindChild("Award/$item3").gameObject.SetActive(false);
					gameObject.transform.FindChild("Award/Item3Num").gameObject.SetActive(false);
				}
			}
			else
			{
				string iconPath = string.Empty;
				string countPath = string.Empty;
				if (r1_ItemID == 0)
				{
					iconPath = "Award/$item2";
					countPath = "Award/Item2Num";
				}
				else
				{
					iconPath = "Award/$item3";
					countPath = "Award/Item3Num";
				}
				gameObject.transform.FindChild(iconPath).gameObject.SetActive(true);
				gameObject.transform.FindChild(countPath).gameObject.SetActive(true);
				sdItemProperty expItem = sdConfDataMgr.Instance().GetItemById(300);
				gameObject.transform.FindChild(iconPath).GetComponent<sdItemIcon_1>().SetInfo(300uL);
				Color expQuilityColor = sdConfDataMgr.Instance().GetItemQuilityColor(expItem.Quility);
				gameObject.transform.FindChild(countPath).GetComponent<UILabel>().text = string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(expQuilityColor)) + expItem.ShowName + "[ffffff] x " + actualExp;
				if (r1_ItemID == 0)
				{
					gameObject.transform.FindChild("Award/$item3").gameObject.SetActive(false);
					gameObject.transform.FindChild("Award/Item3Num").gameObject.SetActive(false);
				}
			}
			// Recorded per row so the click handlers can look up the condition later; cd0..cd2 are
			// the same counters CheckCondition used.
			MissionGotoInfo missionGotoInfo = new MissionGotoInfo();
			missionGotoInfo.mainTaskID = mission.MainTaskID;
			missionGotoInfo.nextMainTaskID = mission.NextMainTaskID;
			missionGotoInfo.conditionId = mission.c0_Condtion;
			missionGotoInfo.para0 = mission.c0_Para0;
			missionGotoInfo.para1 = mission.c0_Para1;
			missionGotoInfo.para2 = mission.c0_Para2;
			missionGotoInfo.para3 = mission.c0_Para3;
			missionGotoInfo.cd0 = missionInfos[missionId].cd00;
			missionGotoInfo.cd1 = missionInfos[missionId].cd01;
			missionGotoInfo.cd2 = missionInfos[missionId].cd02;
			_missionGotos.Add(missionId, missionGotoInfo);
			// The goto handler parses the id back out of the button name, so the rename above must
			// happen before this lookup.
			UIEventListener.Get(gameObject.transform.FindChild("ButtonGoto" + missionId).gameObject).onClick = OnMissionGoto;
			_goodsGet.Add(gameObject.transform.FindChild("ButtonGet" + missionId).gameObject, missionId);
			UIEventListener.Get(gameObject.transform.FindChild("ButtonGet" + missionId).gameObject).onClick = OnGoodsGetBtn;
			RefreshMissionDescription(gameObject, _conditionCheckInfos[missionId], missionId);
			rowIndex++;
		}
		// Every row past the last one shown is deactivated. For example, 5 children and 3 shown
		// rows hide Item_3 and Item_4; names that do not exist are skipped.
		int childCount = root.transform.FindChild("MissionView/PanelGrid").childCount;
		while (rowIndex < childCount)
		{
			Transform row = root.transform.FindChild("MissionView/PanelGrid").FindChild("Item_" + rowIndex);
			if (row != null)
			{
				row.gameObject.SetActive(false);
			}
			rowIndex++;
		}
		root.transform.FindChild("MissionView").gameObject.GetComponent<UIScrollView>().ResetPosition();
	}

	/// <summary>
	/// Full rebuild, done only while the panel is open. Conditions are checked first so both tabs
	/// read fresh _conditionCheckInfos, and the shared row maps are cleared because the per-list
	/// overload adds to them. Then the everyday tab, the normal tab and the day-point widgets are
	/// refreshed, in that order.
	/// </summary>
	public void RefreshViewItem()
	{
		if (_bWndOpen)
		{
			CheckMissionFinished();
			if (!(m_goWndRoot == null))
			{
				_missionGotos.Clear();
				_goodsGet.Clear();
				RefreshViewItem(m_goWndRoot.transform.FindChild("EverydayMission").gameObject, _everydayMissionInfos);
				RefreshViewItem(m_goWndRoot.transform.FindChild("NormalMission").gameObject, _normalMissionInfos);
				RefreshDayPointsReward();
			}
		}
	}

	/// <summary>
	/// Runs only when exactly four day-point reward rows are configured, matching the four boxes
	/// and five dots. The widgets it touches are looked up by InitDayPointsRewardInfo, which must
	/// have run first.
	/// </summary>
	public void RefreshDayPointsReward()
	{
		if (sdConfDataMgr.Instance().m_DayPointAwardDB.Count != 4)
		{
			return;
		}
		RefreshDayPointsRewardBoxes();
		RefreshDayPointsRewardProgressbar();
		RefreshDayPointsRewardPointInfo();
	}

	/// <summary>
	/// Looks up the four reward boxes, their effects and labels, the bar and its five dots from the
	/// panel root, and binds one click handler to all four boxes. Each label shows its box's
	/// NeedPoint, and the fourth box's NeedPoint becomes iMaxDayPoints. Needs m_goWndRoot and, like
	/// RefreshDayPointsReward, exactly four configured rows.
	/// </summary>
	public void InitDayPointsRewardInfo()
	{
		if (sdConfDataMgr.Instance().m_DayPointAwardDB.Count != 4)
		{
			return;
		}
		box1Btn = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box1").gameObject;
		UIEventListener.Get(box1Btn).onClick = DayPointsRewardBoxOnClick;
		box2Btn = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box2").gameObject;
		UIEventListener.Get(box2Btn).onClick = DayPointsRewardBoxOnClick;
		box3Btn = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box3").gameObject;
		UIEventListener.Get(box3Btn).onClick = DayPointsRewardBoxOnClick;
		box4Btn = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box4").gameObject;
		UIEventListener.Get(box4Btn).onClick = DayPointsRewardBoxOnClick;
		boxEffect1 = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box1/Fx_Ronglian_003").gameObject;
		boxEffect2 = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box2/Fx_Ronglian_003").gameObject;
		boxEffect3 = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box3/Fx_Ronglian_003").gameObject;
		boxEffect4 = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box4/Fx_Ronglian_003").gameObject;
		box1NumLabel = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box1/needcount").GetComponent<UILabel>();
		box2NumLabel = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box2/needcount").GetComponent<UILabel>();
		box3NumLabel = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box3/needcount").GetComponent<UILabel>();
		box4NumLabel = m_goWndRoot.transform.FindChild("BottomFrame/boxes/box4/needcount").GetComponent<UILabel>();
		box1NumLabel.text = sdConfDataMgr.Instance().m_DayPointAwardDB[0].NeedPoint.ToString();
		box2NumLabel.text = sdConfDataMgr.Instance().m_DayPointAwardDB[1].NeedPoint.ToString();
		box3NumLabel.text = sdConfDataMgr.Instance().m_DayPointAwardDB[2].NeedPoint.ToString();
		box4NumLabel.text = sdConfDataMgr.Instance().m_DayPointAwardDB[3].NeedPoint.ToString();
		iMaxDayPoints = sdConfDataMgr.Instance().m_DayPointAwardDB[3].NeedPoint;
		dayPointsBar = m_goWndRoot.transform.FindChild("BottomFrame/progressbar/nowbar").GetComponent<UISlider>();
		dot1 = m_goWndRoot.transform.FindChild("BottomFrame/progressbar/dot1/full").GetComponent<UISprite>();
		dot2 = m_goWndRoot.transform.FindChild("BottomFrame/progressbar/dot2/full").GetComponent<UISprite>();
		dot3 = m_goWndRoot.transform.FindChild("BottomFrame/progressbar/dot3/full").GetComponent<UISprite>();
		dot4 = m_goWndRoot.transform.FindChild("BottomFrame/progressbar/dot4/full").GetComponent<UISprite>();
		dot5 = m_goWndRoot.transform.FindChild("BottomFrame/progressbar/dot5/full").GetComponent<UISprite>();
		pointsLabel = m_goWndRoot.transform.FindChild("BottomFrame/pointInfo/points").GetComponent<UILabel>();
	}

	/// <summary>
	/// Box click handler. The id is the name after "box": "box3" gives 3, which reads NeedPoint
	/// from row index 2. With enough points and no prior claim, a claim request is sent. Otherwise
	/// the box's four rewards are previewed, with a message line when the box was already claimed.
	/// Ids outside 1 to 4 never count as having enough points.
	/// </summary>
	private void DayPointsRewardBoxOnClick(GameObject obj)
	{
		string boxName = obj.name;
		boxName = boxName.Substring(3);
		int rewardId = int.Parse(boxName);
		bool enoughPoints = false;
		if (rewardId == 1)
		{
			if (iCurDayPoints >= sdConfDataMgr.Instance().m_DayPointAwardDB[0].NeedPoint)
			{
				enoughPoints = true;
			}
		}
		else if (rewardId == 2)
		{
			if (iCurDayPoints >= sdConfDataMgr.Instance().m_DayPointAwardDB[1].NeedPoint)
			{
				enoughPoints = true;
			}
		}
		else if (rewardId == 3)
		{
			if (iCurDayPoints >= sdConfDataMgr.Instance().m_DayPointAwardDB[2].NeedPoint)
			{
				enoughPoints = true;
			}
		}
		else if (rewardId == 4 && iCurDayPoints >= sdConfDataMgr.Instance().m_DayPointAwardDB[3].NeedPoint)
		{
			enoughPoints = true;
		}
		bool received = false;
		if (mGotDayPointRewardIDs.Contains(rewardId))
		{
			received = true;
		}
		if (enoughPoints && !received)
		{
			sdMissionMsg.Send_CS_GIFT_RECEIVE_DP_REQ(rewardId);
		}
		else
		{
			DayPointAward dayPointAwardItemByID = sdConfDataMgr.Instance().GetDayPointAwardItemByID(rewardId);
			// The reward ids and counts are written into sdMissionMsg's shared static arrays and
			// read back from there for the preview, along with uuDayPointGetItemUID values this
			// method does not set.
			sdMissionMsg.iDayPointGetItemTID[0] = dayPointAwardItemByID.ItemID1;
			sdMissionMsg.iDayPointGetItemCount[0] = dayPointAwardItemByID.ItemNum1;
			sdMissionMsg.iDayPointGetItemTID[1] = dayPointAwardItemByID.ItemID2;
			sdMissionMsg.iDayPointGetItemCount[1] = dayPointAwardItemByID.ItemNum2;
			sdMissionMsg.iDayPointGetItemTID[2] = dayPointAwardItemByID.ItemID3;
			sdMissionMsg.iDayPointGetItemCount[2] = dayPointAwardItemByID.ItemNum3;
			sdMissionMsg.iDayPointGetItemTID[3] = dayPointAwardItemByID.ItemID4;
			sdMissionMsg.iDayPointGetItemCount[3] = dayPointAwardItemByID.ItemNum4;
			Singleton<sdRewardPreview>.Instance.Init("獎勵預覽", new sdRewardPreview.ItemInfo[4]
			{
				new sdRewardPreview.ItemInfo(sdMissionMsg.iDayPointGetItemTID[0], sdMissionMsg.iDayPointGetItemCount[0], sdMissionMsg.uuDayPointGetItemUID[0]),
				new sdRewardPreview.ItemInfo(sdMissionMsg.iDayPointGetItemTID[1], sdMissionMsg.iDayPointGetItemCount[1], sdMissionMsg.uuDayPointGetItemUID[1]),
				new sdRewardPreview.ItemInfo(sdMissionMsg.iDayPointGetItemTID[2], sdMissionMsg.iDayPointGetItemCount[2], sdMissionMsg.uuDayPointGetItemUID[2]),
				new sdRewardPreview.ItemInfo(sdMissionMsg.iDayPointGetItemTID[3], sdMissionMsg.iDayPointGetItemCount[3], sdMissionMsg.uuDayPointGetItemUID[3])
			}, 4, 0f);
			Singleton<sdRewardPreview>.Instance.OpenPanel();
			if (received)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("dayPointRewardRecieved"), Color.yellow);
			}
		}
	}

	/// <summary>
	/// Handles the claim reply. Result 0 shows a failure line and skips the refresh. Any other
	/// result records the gift id, loads its rewards into the shared sdMissionMsg arrays, plays a
	/// sound and shows the received items; an id already recorded shows an error line instead. The
	/// day-point widgets are refreshed in both nonzero cases.
	/// </summary>
	public void CheckGiftReveiveDayPointACK(SC_GIFT_RECEIVE_DP_ACK netMsg)
	{
		if (netMsg.m_Result == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("dayPointRewardFail"), Color.yellow);
		}
		else
		{
			if (Singleton<MissionPanel2>.Instance.mGotDayPointRewardIDs.Contains(netMsg.m_GiftID))
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("dayPointRewardError"), Color.yellow);
			}
			else
			{
				Singleton<MissionPanel2>.Instance.mGotDayPointRewardIDs.Add(netMsg.m_GiftID);
				DayPointAward dayPointAwardItemByID = sdConfDataMgr.Instance().GetDayPointAwardItemByID(netMsg.m_GiftID);
				sdMissionMsg.iDayPointGetItemTID[0] = dayPointAwardItemByID.ItemID1;
				sdMissionMsg.iDayPointGetItemCount[0] = dayPointAwardItemByID.ItemNum1;
				sdMissionMsg.iDayPointGetItemTID[1] = dayPointAwardItemByID.ItemID2;
				sdMissionMsg.iDayPointGetItemCount[1] = dayPointAwardItemByID.ItemNum2;
				sdMissionMsg.iDayPointGetItemTID[2] = dayPointAwardItemByID.ItemID3;
				sdMissionMsg.iDayPointGetItemCount[2] = dayPointAwardItemByID.ItemNum3;
				sdMissionMsg.iDayPointGetItemTID[3] = dayPointAwardItemByID.ItemID4;
				sdMissionMsg.iDayPointGetItemCount[3] = dayPointAwardItemByID.ItemNum4;
				Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/accept_prize.wav", 1f);
				Singleton<GetItemTips>.Instance.Init("獎勵領取成功", new GetItemTips.ItemInfo[4]
				{
					new GetItemTips.ItemInfo(sdMissionMsg.iDayPointGetItemTID[0], sdMissionMsg.iDayPointGetItemCount[0], sdMissionMsg.uuDayPointGetItemUID[0]),
					new GetItemTips.ItemInfo(sdMissionMsg.iDayPointGetItemTID[1], sdMissionMsg.iDayPointGetItemCount[1], sdMissionMsg.uuDayPointGetItemUID[1]),
					new GetItemTips.ItemInfo(sdMissionMsg.iDayPointGetItemTID[2], sdMissionMsg.iDayPointGetItemCount[2], sdMissionMsg.uuDayPointGetItemUID[2]),
					new GetItemTips.ItemInfo(sdMissionMsg.iDayPointGetItemTID[3], sdMissionMsg.iDayPointGetItemCount[3], sdMissionMsg.uuDayPointGetItemUID[3])
				}, 4, 0.3f, null, 3, 0, 0);
				Singleton<GetItemTips>.Instance.OpenPanel(false);
			}
			Singleton<MissionPanel2>.Instance.RefreshDayPointsReward();
		}
	}

	/// <summary>
	/// Sets the bar's five dots and four box effects from iCurDayPoints. dot1 lights for any points
	/// above zero. Dot n+1 and box n's effect light once box n's NeedPoint is reached, but the
	/// effect stays off for boxes already claimed. For example, with NeedPoints 20, 40, 60 and 100,
	/// 45 points and box 1 claimed, dots 1 to 3 are on and only box 2's effect is on.
	/// </summary>
	public void DotsInBar()
	{
		dot1.enabled = false;
		dot2.enabled = false;
		dot3.enabled = false;
		dot4.enabled = false;
		dot5.enabled = false;
		// All effects start off, so a box claimed since the last call loses its effect.
		boxEffect1.SetActive(false);
		boxEffect2.SetActive(false);
		boxEffect3.SetActive(false);
		boxEffect4.SetActive(false);
		if (iCurDayPoints > 0)
		{
			dot1.enabled = true;
			boxEffect1.SetActive(false);
		}
		else
		{
			dot1.enabled = false;
			boxEffect1.SetActive(false);
		}
		if (iCurDayPoints >= sdConfDataMgr.Instance().m_DayPointAwardDB[0].NeedPoint)
		{
			dot2.enabled = true;
			if (!mGotDayPointRewardIDs.Contains(1))
			{
				boxEffect1.SetActive(true);
			}
			else
			{
				boxEffect1.SetActive(false);
			}
		}
		else
		{
			dot2.enabled = false;
			boxEffect1.SetActive(false);
		}
		if (iCurDayPoints >= sdConfDataMgr.Instance().m_DayPointAwardDB[1].NeedPoint)
		{
			dot3.enabled = true;
			if (!mGotDayPointRewardIDs.Contains(2))
			{
				boxEffect2.SetActive(true);
			}
			else
			{
				boxEffect2.SetActive(false);
			}
		}
		else
		{
			dot3.enabled = false;
			boxEffect2.SetActive(false);
		}
		if (iCurDayPoints >= sdConfDataMgr.Instance().m_DayPointAwardDB[2].NeedPoint)
		{
			dot4.enabled = true;
			if (!mGotDayPointRewardIDs.Contains(3))
			{
				boxEffect3.SetActive(true);
			}
			else
			{
				boxEffect3.SetActive(false);
			}
		}
		else
		{
			dot4.enabled = false;
			boxEffect3.SetActive(false);
		}
		if (iCurDayPoints >= sdConfDataMgr.Instance().m_DayPointAwardDB[3].NeedPoint)
		{
			dot5.enabled = true;
			if (!mGotDayPointRewardIDs.Contains(4))
			{
				boxEffect4.SetActive(true);
			}
			else
			{
				boxEffect4.SetActive(false);
			}
		}
		else
		{
			dot5.enabled = false;
			boxEffect4.SetActive(false);
		}
	}

	public void RefreshDayPointsRewardBoxes()
	{
		DotsInBar();
	}

	/// <summary>
	/// Fills the bar as the share of the fourth box's NeedPoint; for example, 45 of 100 gives 0.45.
	/// The update is skipped when iMaxDayPoints is 0 or the points exceed it, leaving the previous
	/// value.
	/// </summary>
	public void RefreshDayPointsRewardProgressbar()
	{
		if (iMaxDayPoints != 0 && iMaxDayPoints >= iCurDayPoints)
		{
			dayPointsBar.value = (float)iCurDayPoints / (float)iMaxDayPoints;
		}
	}

	/// <summary>
	/// Skipped when the label has not been looked up yet.
	/// </summary>
	public void RefreshDayPointsRewardPointInfo()
	{
		if ((bool)pointsLabel)
		{
			pointsLabel.text = iCurDayPoints.ToString();
		}
	}

	/// <summary>
	/// Shows the panel, or on first use loads the prefab and returns here through OnPanelLoaded.
	/// Below ms_nEverydayTaskOpenLevel the everyday tab is hidden and the normal button takes its
	/// slot. InitDayPointsRewardInfo runs before RefreshViewItem because the refresh ends by
	/// updating the day-point widgets. The tab is chosen after the refresh so the pass flags are
	/// current: everyday if it has a claimable mission, else normal if that does, else by level. A
	/// request for all day-point info is sent last.
	/// </summary>
	public void OpenPanel()
	{
		_bWndOpen = true;
		if (m_goWndRoot != null)
		{
			if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level < ms_nEverydayTaskOpenLevel)
			{
				m_goWndRoot.transform.FindChild("EverdayButton").gameObject.SetActive(false);
				m_goWndRoot.transform.FindChild("EverydayMission").gameObject.SetActive(false);
				m_goWndRoot.transform.FindChild("NormalButton").localPosition = btn_pos[0];
			}
			else
			{
				m_goWndRoot.transform.FindChild("EverdayButton").gameObject.SetActive(true);
				m_goWndRoot.transform.FindChild("NormalButton").localPosition = btn_pos[1];
			}
			m_goWndRoot.SetActive(true);
			WndAni.ShowWndAniImm(m_goWndRoot, "bg_grey");
			Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/tip_appear.wav", 1f);
			InitDayPointsRewardInfo();
			RefreshViewItem();
			if (_everydayMissionPass)
			{
				m_goWndRoot.transform.FindChild("NormalButton").GetComponent<UIToggle>().value = false;
				m_goWndRoot.transform.FindChild("EverdayButton").GetComponent<UIToggle>().value = true;
			}
			else if (_normalMissionPass)
			{
				m_goWndRoot.transform.FindChild("NormalButton").GetComponent<UIToggle>().value = true;
				m_goWndRoot.transform.FindChild("EverdayButton").GetComponent<UIToggle>().value = false;
			}
			else
			{
				m_goWndRoot.transform.FindChild("NormalButton").GetComponent<UIToggle>().value = Singleton<sdGlobalDatabase>.Instance.mainChar.Level < ms_nEverydayTaskOpenLevel;
				m_goWndRoot.transform.FindChild("EverdayButton").GetComponent<UIToggle>().value = Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= ms_nEverydayTaskOpenLevel;
			}
			sdMissionMsg.Send_CS_DP_ALL_INFO_REQ();
		}
		else
		{
			// The small loading indicator stays up until OnPanelLoaded hides it.
			sdUILoading.ActiveSmallLoadingUI(true);
			ResLoadParams resLoadParams = new ResLoadParams();
			resLoadParams.info = "MissionPanel2";
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/MissionPanel2.prefab", OnPanelLoaded, resLoadParams, typeof(GameObject));
		}
	}

	/// <summary>
	/// Sends the reward request for the id that GetTaskRewardReq stored.
	/// </summary>
	private void SendGetMainTaskRewardReq()
	{
		sdMissionMsg.Send_CS_GET_MAIN_TASK_REWARD_REQ(s_FinishedMainTaskId);
	}

	/// <summary>
	/// Claim click handler. The id follows the nine characters of "ButtonGet", so "ButtonGet205"
	/// gives 205, and the finish flow starts. Disabled buttons, such as one already clicked, are
	/// ignored. Unlike the goto handler, the panel stays open.
	/// </summary>
	private void OnGoodsGetBtn(GameObject go)
	{
		if (go.GetComponent<UIButton>().enabled)
		{
			string text = go.name;
			text = text.Substring(9);
			int num = int.Parse(text);
			ShowDialogue(num, false);
		}
	}

	/// <summary>
	/// Load callback. The loading indicator is hidden in every case, and a null asset or a
	/// different info string stops there. Otherwise the root is parented under the UI camera at
	/// unit scale and the origin, and both the close button and the grey background close the
	/// panel. The two tab positions are recorded before OpenPanel can move the normal button, and
	/// then OpenPanel runs again now that the root exists.
	/// </summary>
	public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
	{
		sdUILoading.ActiveSmallLoadingUI(false);
		if (!(obj == null) && !(param.info != "MissionPanel2"))
		{
			m_goWndRoot = UnityEngine.Object.Instantiate(obj) as GameObject;
			m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
			m_goWndRoot.transform.localScale = new Vector3(1f, 1f, 1f);
			m_goWndRoot.transform.localPosition = new Vector3(0f, 0f, 0f);
			m_goWndRoot.SetActive(true);
			_closeBtn = m_goWndRoot.transform.FindChild("MainFrame/btn_Close").GetComponent<UIButton>();
			UIEventListener.Get(_closeBtn.gameObject).onClick = OnCloseBtn;
			GameObject gameObject = m_goWndRoot.transform.FindChild("bg_grey").gameObject;
			UIEventListener.Get(gameObject).onClick = OnCloseBtn;
			btn_pos[0] = m_goWndRoot.transform.FindChild("EverdayButton").localPosition;
			btn_pos[1] = m_goWndRoot.transform.FindChild("NormalButton").localPosition;
			OpenPanel();
		}
	}

	public bool IsOpen()
	{
		return _bWndOpen;
	}

	/// <summary>
	/// Hides the root with an animation and clears the open flag, so notifications stop rebuilding
	/// rows. Does nothing when the panel was never loaded.
	/// </summary>
	public void ClosePanel()
	{
		if (!(m_goWndRoot == null))
		{
			_bWndOpen = false;
			WndAni.HideWndAniImm(m_goWndRoot);
		}
	}
}
