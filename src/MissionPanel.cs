/*
 * Tracks the player's main-line tasks, checks whether their conditions are met, and drives the
 * task window, the town's mini task bar and the NPC dialogues tied to each task. Server notices
 * arrive in order: MainTaskListNotify seeds the task table, GetMainTaskNotify parks the next task,
 * RemoveMainTaskNotify shows the reward and its finish callback OnGetItemFinish creates the parked
 * task. MainTaskInfoNotify updates the progress counters at any point. Update calls Refresh at
 * most once a second; Refresh runs CheckMissionFinished, which fills _conditionCheckInfos, and
 * RefreshMainTask and the mini bar read that list. The Get and Goto buttons go through
 * ShowDialogue, which may walk the player to an NPC first and then ends in MissionGoto or a reward
 * request.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using static HeaderProto;
using static CliProto;

using UnityEngine;


public class MissionPanel : Singleton< MissionPanel >
{
	/// <summary>
	/// Set by OpenPanel and cleared by both close methods; IsOpen reports it.
	/// </summary>
	private bool _bWndOpen = false;

    /// <summary>
    /// Root of the instantiated window prefab; null until OnPanelLoaded runs, and every UI step
    /// checks it before touching children.
    /// </summary>
    public GameObject m_goWndRoot = null;

    private UIButton _closeBtn = null;

	/// <summary>
	/// Keyed by mission id and rebuilt in RefreshMainTask with one entry for the current task,
	/// holding its first condition's id and parameters so MissionGoto can pick a destination.
	/// </summary>
	public Dictionary<Int32, MissionPanel.MissionGotoInfo> _missionGotos = new Dictionary<Int32, MissionPanel.MissionGotoInfo>();
	/// <summary>
	/// Keyed by the mini bar's Goto button object; cleared and refilled with one entry on each mini
	/// bar refresh.
	/// </summary>
	private Dictionary<GameObject, MissionPanel.MissionGotoInfo> _miniTaskBarMissionGotos = new Dictionary<GameObject, MissionPanel.MissionGotoInfo>();

	/// <summary>
	/// Snapshot of one task's first condition and progress counters, plus whether its lead dialogue
	/// has ended.
	/// </summary>
	public class MissionGotoInfo
	{
		public Int32 conditionId = 0;
		public Int32 mainTaskID = 0;
		public Int32 nextMainTaskID = 0;
		public Int32 para0 = 0;
		public Int32 para1 = 0;
		public Int32 para2 = 0;
		public Int32 para3 = 0;
		public Int32 cd0 = 0;
		public Int32 cd1 = 0;
		public Int32 cd2 = 0;
		/// <summary>
		/// Defaults to true; OnGetItemFinish, NotifyDialogueEnd and RefreshMainTask overwrite it
		/// from the lead dialogue state.
		/// </summary>
		public bool dialogFinish = true;
	}

    /// <summary>
    /// Located lazily the first time Refresh runs while the town UI is active.
    /// </summary>
    GameObject _miniTaskBar = null;
	/// <summary>
	/// Holds the single mission id waiting on a guideDialogueEnd callback; a later dialogue start
	/// overwrites it.
	/// </summary>
	private Int32 m_missionID = 0;

    /// <summary>
    /// When it equals _currMissionId at the end of OnGetItemFinish, the system unlock check is run.
    /// </summary>
    public Int32 unLockId = 0;
		
	/// <summary>
	/// Lead dialogue state: the task it belongs to, the dialogue id (set to -1 once it ends so a
	/// repeat end notice is ignored) and whether it has ended.
	/// </summary>
	public Int32 m_LeadDialogueMissionID = 0;
	public bool m_bLeadDialougeEnd = false;
	public Int32 m_LeadDialougeID = 0;

	/// <summary>
	/// Live tasks keyed by main task id; in practice the code only ever reads the first enumerated
	/// entry.
	/// </summary>
	private Dictionary< Int32, MissionPanel.MissionInfo > _missionInfos = new Dictionary< Int32, MissionPanel.MissionInfo >();
	/// <summary>
	/// After a non-empty CheckMissionFinished call this holds exactly three entries, one per task
	/// condition in order, so index 0 is the first condition.
	/// </summary>
	private List< MissionPanel.ConditionCheckInfo > _conditionCheckInfos = new List< MissionPanel.ConditionCheckInfo >();

	/// <summary>
	/// Set by RefreshMiniTaskBarDescription when the first condition passes and is not id 0; read
	/// by the mini bar Goto handler.
	/// </summary>
	private Boolean m_bFinished = false;

	/// <summary>
	/// Server progress for one task; cdXY is counter Y of condition X, and CheckMissionFinished
	/// passes cdX0..cdX2 as cd0..cd2 to CheckCondition.
	/// </summary>
	public class MissionInfo
	{
		public Int32 missionId = 0;
		public bool isActive = false;
		public Int32 cd00 = 0, cd01 = 0, cd02 = 0;
        public Int32 cd10 = 0, cd11 = 0, cd12 = 0;
        public Int32 cd20 = 0, cd21 = 0, cd22 = 0;
	}

	/// <summary>
	/// Result of one condition check: exist and pass flags, the colored progress text for the
	/// label, and a boss flag copied from the mission config.
	/// </summary>
	public class ConditionCheckInfo
	{
		/// <summary>
		/// Stays false for condition ids CheckCondition only logs, because those branches never
		/// write to the object.
		/// </summary>
		public bool exist = false;
		public bool pass = false;
		public string descText = string.Empty;
		public int isBoss = 0;
	}

	/// <summary>
	/// Id of the task currently drawn in the window; RefreshMainTask rebuilds the window only when
	/// the first task's id differs from it, so setting it to 0 forces a rebuild.
	/// </summary>
	private Int32 _currMissionId = 0;
	/// <summary>
	/// Time of the last Refresh; Update compares Time.time against it to throttle refreshes to one
	/// per second.
	/// </summary>
	private float _lastTime = 0;

    /// <summary>
    /// Red point transforms in the town UI, looked up once and cached.
    /// </summary>
    private Transform _redpoint1 = null;
    private Transform _redpoint2 = null;

	/// <summary>
	/// Last task info notice, kept so OnGetItemFinish can apply counters that arrived before the
	/// task itself was created.
	/// </summary>
	private CliProto.SC_MAIN_TASK_INFO_NTF _mainTaskInfoNtf = null;
	/// <summary>
	/// Parked notice for the next task; it is only turned into a MissionInfo once the reward tips
	/// finish.
	/// </summary>
	private CliProto.SC_GET_MAIN_TASK_NTF _getMainTaskNtf = null;

	/// <summary>
	/// Called when any dialogue ends; only acts when the id matches the pending lead dialogue, then
	/// marks the task's goto entry finished and moves on to the next NPC dialogue.
	/// </summary>
	public void NotifyDialogueEnd( int dialogueID )
	{
		if ( m_LeadDialougeID == dialogueID )
		{
			if ( _missionGotos.ContainsKey( m_LeadDialogueMissionID ) )
			{
				_missionGotos[ m_LeadDialogueMissionID ].dialogFinish = true;
			}

			// Resetting to -1 makes a second end notice for the same dialogue a no-op.
			m_LeadDialougeID = -1;
			m_bLeadDialougeEnd = true;

			MoveToNextDiaolgueNpc( m_LeadDialogueMissionID );
		}
	}

	/// <summary>
	/// Resets the current id and all three task tables; the parked notices and lead dialogue state
	/// are kept.
	/// </summary>
	public void ClearData()
	{
		_currMissionId = 0;

		_missionInfos.Clear();
		_missionGotos.Clear();
		_miniTaskBarMissionGotos.Clear();
	}

	/// <summary>
	/// Handles the server dropping a task; when it is the one on screen, the reward tips are shown
	/// and its per-mission buttons destroyed before the entry is removed.
	/// </summary>
	public void RemoveMainTaskNotify( CliProto.SC_REMOVE_MAIN_TASK_NTF netMsg )
	{
		if ( _missionInfos.ContainsKey( netMsg.m_MainTaskID ) )
		{
			// Only the task drawn in the window gets the reward popup; removing any other task
			// just drops its entry.
			if ( netMsg.m_MainTaskID == _currMissionId )
			{
				Mission mission = sdConfDataMgr.Instance().m_missionDB[ _currMissionId ] as Mission;
				// Shows both configured reward items; OnGetItemFinish runs when the tips close,
				// which is where the parked next task gets created.
				Singleton<GetItemTips>.Instance.Init( "領取成功：", new GetItemTips.ItemInfo[] { new GetItemTips.ItemInfo( mission.r0_ItemID, mission.r0_Count, ulong.MaxValue ), new GetItemTips.ItemInfo( mission.r1_ItemID, mission.r1_Count, ulong.MaxValue ) }, 2, 0.3f, new GetItemTips.OnFinish( OnGetItemFinish ), 0, 0, 0 );
				Singleton<GetItemTips>.Instance.OpenPanel( false );

				if (m_goWndRoot != null)
				{
					// The buttons are found by the names RefreshMainTask gave them, "GetBtn" or
					// "GotoBtn" followed by the mission id.
					GameObject.Destroy(m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GetBtn" + _currMissionId.ToString()).gameObject);
					GameObject.Destroy(m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GotoBtn" + _currMissionId.ToString()).gameObject);

					CommonMemmory.ClearResource();
				}
			}

			// Removal happens last so the lookups above still see the entry.
			_missionInfos.Remove( netMsg.m_MainTaskID );
		}
	}

	/// <summary>
	/// Caches the notice even when the task is not yet known, so OnGetItemFinish can replay it
	/// after creating the task.
	/// </summary>
	public void MainTaskInfoNotify( CliProto.SC_MAIN_TASK_INFO_NTF netMsg )
	{
		_mainTaskInfoNtf = netMsg;

		// Counters are copied in place; an unknown task id changes nothing here.
		if ( _missionInfos.ContainsKey( netMsg.m_MainTasksInfo.m_MainTaskID ) )
		{
			_missionInfos[ netMsg.m_MainTasksInfo.m_MainTaskID ].cd00 = netMsg.m_MainTasksInfo.m_CD00;
			_missionInfos[ netMsg.m_MainTasksInfo.m_MainTaskID ].cd01 = netMsg.m_MainTasksInfo.m_CD01;
			_missionInfos[ netMsg.m_MainTasksInfo.m_MainTaskID ].cd02 = netMsg.m_MainTasksInfo.m_CD02;
			_missionInfos[ netMsg.m_MainTasksInfo.m_MainTaskID ].cd10 = netMsg.m_MainTasksInfo.m_CD10;
			_missionInfos[ netMsg.m_MainTasksInfo.m_MainTaskID ].cd11 = netMsg.m_MainTasksInfo.m_CD11;
			_missionInfos[ netMsg.m_MainTasksInfo.m_MainTaskID ].cd12 = netMsg.m_MainTasksInfo.m_CD12;
			_missionInfos[ netMsg.m_MainTasksInfo.m_MainTaskID ].cd20 = netMsg.m_MainTasksInfo.m_CD20;
			_missionInfos[ netMsg.m_MainTasksInfo.m_MainTaskID ].cd21 = netMsg.m_MainTasksInfo.m_CD21;
			_missionInfos[ netMsg.m_MainTasksInfo.m_MainTaskID ].cd22 = netMsg.m_MainTasksInfo.m_CD22;
		}
	}
 
	/// <summary>
	/// Parks the next task unless it already exists; nothing is created until the reward tips
	/// finish.
	/// </summary>
	public void GetMainTaskNotify( CliProto.SC_GET_MAIN_TASK_NTF netMsg )
	{
		if ( _missionInfos.ContainsKey( netMsg.m_MainTaskID ) )
		{
			return;
		}

		_getMainTaskNtf = netMsg;
	}

	/// <summary>
	/// Reward tips callback; creates the parked task, applies cached counters, starts its lead
	/// dialogue or the next NPC dialogue, and records the lead dialogue state.
	/// </summary>
	public void OnGetItemFinish()
	{
		// Nothing to do if no task notice has been parked.
		if ( _getMainTaskNtf == null )
		{
			return;
		}

		// create mission
		if ( _missionInfos.ContainsKey( _getMainTaskNtf.m_MainTaskID ) )
		{
			// A task id that is already present is not created a second time.
			return;
		}

		MissionInfo missionInfo = new MissionInfo();
		missionInfo.missionId = _getMainTaskNtf.m_MainTaskID;
		_missionInfos.Add( _getMainTaskNtf.m_MainTaskID, missionInfo );

		// Replays the cached info notice; it only applies if its id matches a task that now
		// exists, such as the one just added.
		if ( _mainTaskInfoNtf != null )
		{
			if ( _missionInfos.ContainsKey( _mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID ) )
			{
				_missionInfos[ _mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID ].cd00 = _mainTaskInfoNtf.m_MainTasksInfo.m_CD00;
				_missionInfos[ _mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID ].cd01 = _mainTaskInfoNtf.m_MainTasksInfo.m_CD01;
				_missionInfos[ _mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID ].cd02 = _mainTaskInfoNtf.m_MainTasksInfo.m_CD02;
				_missionInfos[ _mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID ].cd10 = _mainTaskInfoNtf.m_MainTasksInfo.m_CD10;
				_missionInfos[ _mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID ].cd11 = _mainTaskInfoNtf.m_MainTasksInfo.m_CD11;
				_missionInfos[ _mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID ].cd12 = _mainTaskInfoNtf.m_MainTasksInfo.m_CD12;
				_missionInfos[ _mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID ].cd20 = _mainTaskInfoNtf.m_MainTasksInfo.m_CD20;
				_missionInfos[ _mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID ].cd21 = _mainTaskInfoNtf.m_MainTasksInfo.m_CD21;
				_missionInfos[ _mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID ].cd22 = _mainTaskInfoNtf.m_MainTasksInfo.m_CD22;
			}
		}

		// The config lookup assumes the task id exists in the mission table.
		Mission mission = sdConfDataMgr.Instance().m_missionDB[ _getMainTaskNtf.m_MainTaskID ] as Mission;
		bool bShowDialogue = false;
		// A nonzero leadDialogue plays as a movie dialogue first; with none, the code goes
		// straight to the start or finish dialogue check.
		if ( mission.leadDialogue != 0 )
		{
            sdMovieDialogue FirstMovieDialogue = sdGameLevel.instance.AddMovieDialogue();
            // If no dialogue object is available, bShowDialogue stays false and the lead dialogue
            // is treated as already ended.
            if (FirstMovieDialogue != null)
            {
				bShowDialogue = true;

				// Puts the main character into an idle debuff state while the dialogue loads;
				// OnLoadDialogue removes it.
				Singleton< sdGlobalDatabase >.Instance.mainChar.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_IDLE,false);

                // OnLoadDialogue unsubscribes itself, so this handler fires once per subscription.
                FirstMovieDialogue.OnLoadDialogue += OnLoadDialogue;
                FirstMovieDialogue.SetMovieInfo(mission.leadDialogue, false, true, Vector3.one, Vector3.zero);
            }
		}
		else
		{
			// With no lead dialogue, the start or finish NPC dialogue for the new task is checked
			// right away.
			MoveToNextDiaolgueNpc( _getMainTaskNtf.m_MainTaskID );
		}

        // Both branches record the task and dialogue id; only the ended flag differs, so
        // NotifyDialogueEnd can match this dialogue later.
        if (bShowDialogue)
		{
			m_LeadDialogueMissionID = _getMainTaskNtf.m_MainTaskID;
			m_LeadDialougeID = mission.leadDialogue;
			m_bLeadDialougeEnd = false;
		}
		else
		{
			m_LeadDialogueMissionID = _getMainTaskNtf.m_MainTaskID;
			m_LeadDialougeID = mission.leadDialogue;
			m_bLeadDialougeEnd = true;
		}
		
		// Only updates an existing goto entry; RefreshMainTask copies the same flag in when it
		// builds the entry.
		if ( _missionGotos.ContainsKey( _getMainTaskNtf.m_MainTaskID ) )
		{
			_missionGotos[ _getMainTaskNtf.m_MainTaskID ].dialogFinish = m_bLeadDialougeEnd;
		}	
        // 检查系统开启
        if(unLockId == _currMissionId)
        {
            // Compares unLockId against _currMissionId, not against the task id added above.
            Singleton<sdSystemMgr>.Instance.CheckSystemLock();
        }
	}
	
	/// <summary>
	/// Plays the start or finish dialogue for a task, but only when no guide dialogue, tutorial
	/// step, loading mask or small loading UI is active.
	/// </summary>
	private void MoveToNextDiaolgueNpc(Int32 missionID)
	{
        //如果在剧情动画不检查剧情
        sdGuideDialogue guideDialogueObj = sdGameLevel.instance.gameObject.GetComponent<sdGuideDialogue>();
        // Each early return skips the dialogue outright; nothing retries it, so a later call such
        // as NotifyDialogueEnd has to trigger it again.
        if (guideDialogueObj != null && guideDialogueObj.gameObject != null && guideDialogueObj.gameObject.activeInHierarchy)
            return;

        // 新手指引开启返回
        if (Singleton<sdUICharacter>.Instance.GetFightUi() != null &&
            Singleton<sdUICharacter>.Instance.GetFightUi().transform.FindChild("Set") != null &&
            !Singleton<sdUICharacter>.Instance.GetFightUi().transform.FindChild("Set").gameObject.activeInHierarchy)
            return;

        // 加载过程中不检查剧情
        if (Singleton<sdUICharacter>.Instance.maskPanel != null && Singleton<sdUICharacter>.Instance.maskPanel.gameObject.activeSelf)
            return;

        // Skips while the small loading UI is shown, the same overlay OpenPanel activates during
        // its prefab load.
        if (sdUILoading.IsSmallLoadingUIActive())
            return;

        // Skips while the guide manager reports an operation in progress.
        if (Singleton<sdGuideMgr>.Instance.isOperation)
            return;

		// Finished state comes from CheckMissionFinished, which looks at the first task in the
		// table, not necessarily missionID.
		if (_missionInfos.ContainsKey(missionID))
		{
			// True chooses the finish dialogue; false chooses the start dialogue. Either is
			// skipped when its configured id is 0.
			Boolean bFinish = CheckMissionFinished();
			Hashtable missionDB = sdConfDataMgr.Instance().m_missionDB;
			if (missionDB.ContainsKey(missionID))
			{
				Mission mission = missionDB[missionID] as Mission;
				if (bFinish)
				{
					if (mission.finishDialogue != 0)
					{
						// 完成
						ShowDialogue(missionID, false);
					}
				}
				else
				{
					if (mission.startDialogue != 0)
					{
						// 接任务
						ShowDialogue(missionID, true);
					}
				}
			}
		}
	}

    /// <summary>
    /// Dialogue load callback; unhooks itself and lifts the idle debuff that OnGetItemFinish
    /// applied before loading.
    /// </summary>
    private void OnLoadDialogue()
    {
        // Fetches the dialogue object again from the level to reach the same event it subscribed
        // to.
        sdMovieDialogue FirstMovieDialogue = sdGameLevel.instance.AddMovieDialogue();
        if (FirstMovieDialogue != null)
        {
            FirstMovieDialogue.OnLoadDialogue -= OnLoadDialogue;
		
			Singleton< sdGlobalDatabase >.Instance.mainChar.RemoveDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_IDLE);
        }
    }

	public void MainTaskListNotify( CliProto.SMainTaskInfo mainTaskInfo )
	{
		// Replaces the whole task table with the single task in this notice and forces the window
		// to rebuild via _currMissionId = 0.
		_missionInfos.Clear();
		_currMissionId = 0;

		MissionPanel.MissionInfo missionInfo = new MissionPanel.MissionInfo();
  		Mission mission = sdConfDataMgr.Instance().m_missionDB[ mainTaskInfo.m_MainTaskID ] as Mission;

		// create mission
		if ( _missionInfos.ContainsKey( mainTaskInfo.m_MainTaskID ) )
		{
			return;
		}

		// Copies all nine progress counters straight from the server record.
		missionInfo.missionId = mainTaskInfo.m_MainTaskID;
		missionInfo.cd00 = mainTaskInfo.m_CD00;
		missionInfo.cd01 = mainTaskInfo.m_CD01;
		missionInfo.cd02 = mainTaskInfo.m_CD02;
		missionInfo.cd10 = mainTaskInfo.m_CD10;
		missionInfo.cd11 = mainTaskInfo.m_CD11;
		missionInfo.cd12 = mainTaskInfo.m_CD12;
		missionInfo.cd20 = mainTaskInfo.m_CD20;
		missionInfo.cd21 = mainTaskInfo.m_CD21;
		missionInfo.cd22 = mainTaskInfo.m_CD22;
		_missionInfos.Add( mainTaskInfo.m_MainTaskID, missionInfo );
	}

	void Start()
	{

	}

	/// <summary>
	/// Shows the Get button and hides the Goto button for a passed condition, and the reverse
	/// otherwise; both are looked up by name with the mission id appended.
	/// </summary>
	private void RefreshMissionDescription( GameObject root, string text, bool pass, int missionId )
	{
		if ( pass )
		{
			root.GetComponent<UILabel>().text = text;

            m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GetBtn" + missionId.ToString()).gameObject.SetActive(true);
            m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GotoBtn" + missionId.ToString()).gameObject.SetActive(false);
		}
		else
		{
			root.GetComponent<UILabel>().text = text;

            m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GetBtn" + missionId.ToString()).gameObject.SetActive(false);
            m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GotoBtn" + missionId.ToString()).gameObject.SetActive(true);
		}
	}

	private void RefreshMissionDescription( GameObject root, MissionPanel.ConditionCheckInfo conditionCheckInfo, int missionId )
	{
		// Shows the description root and toggles its Boss marker from isBoss, then sets the label
		// and buttons through the overload above.
		root.SetActive( true );

        if (1 == conditionCheckInfo.isBoss)
        {
            root.transform.FindChild("Boss").gameObject.SetActive(true);
        }
        else
        {
            root.transform.FindChild("Boss").gameObject.SetActive(false);
        }

		RefreshMissionDescription( root, conditionCheckInfo.descText, conditionCheckInfo.pass, missionId );
	}

	/// <summary>
	/// Sends the player to the screen matching the current task's first condition id, using the
	/// parameters stored in _missionGotos; unknown ids and id 0 do nothing.
	/// </summary>
	public void MissionGoto( Int32 missionID )
	{
		// Only ids that RefreshMainTask put into _missionGotos can be acted on.
		if ( !_missionGotos.ContainsKey( missionID ) )
		{
			return;
		}

		int conditionId = _missionGotos[ missionID ].conditionId;

		if ( conditionId == 0 )
		{
			return;
		}

		switch (conditionId)
		{
			// Refreshes the level progress, then opens the prepare screen for whatever
			// GetLevelProgress(0) returns.
			case 1:	//default
				sdWorldMapPath.UpdateLevelProgress();
				int stageId = 0;
				stageId = sdWorldMapPath.GetLevelProgress( 0 );
				Singleton<sdUICharacter>.Instance.ShowLevelPrepare(stageId);
				break;
			case 2: //首次炼打开
				Singleton<sdUICharacter>.Instance.ShowSkillWnd();
				break;
			case 3: //冒险副本
				sdWorldMapPath.UpdateLevelProgress();
				int levelID = _missionGotos[ missionID ].para0;
				// para0 is used as a level id directly; the level must pass IsLevelValid or a
				// notice is shown instead.
				int presentDifficulty = levelID % 10;

				//檢查當前關卡是否開啟
				if (!sdWorldMapPath.IsLevelValid(levelID))
				{
					Singleton<sdUICharacter>.Instance.ShowOkMsg("此戰役未開放！");
					return;
				}
                Singleton<sdUICharacter>.Instance.ShowLevelPrepare(levelID);
				break;
			case 4: //打开副本
				int mainChapter = _missionGotos[ missionID ].para0;
				int subLevelID = _missionGotos[ missionID ].para1;
				// With a chapter of 0, the next level comes from GetLevelProgress(subLevelID - 1);
				// otherwise the level id is built from chapter and sub level.
				if ( mainChapter == 0 )	//新开启章节，取下一个未通关关卡
				{
					sdWorldMapPath.UpdateLevelProgress();
					int levelProgress = sdWorldMapPath.GetLevelProgress(subLevelID - 1);
					Singleton<sdUICharacter>.Instance.ShowLevelPrepare(levelProgress);
				}
				else
				{
					// Worked example: mainChapter 5 and subLevelID 3 give ((4/4+1)*10 + (4%4+1)) *
					// 1000 + 10 + 3 = 21 * 1000 + 13 = 21013; chapter 1 and sub level 2 give
					// 11012.
					int _levelID = (((mainChapter-1) / 4 + 1) * 10 + ((mainChapter-1) % 4 + 1)) * 1000 + 10 + subLevelID;

					//檢查當前關卡是否開啟
					if (!sdWorldMapPath.IsLevelValid(_levelID))
					{
						Singleton<sdUICharacter>.Instance.ShowOkMsg("此戰役未開放！");
						return;
					}
                    Singleton<sdUICharacter>.Instance.ShowLevelPrepare(_levelID);
				}
				break;
			case 5: //属性提升
			case 12:	//升级装备
				Singleton<sdUICharacter>.Instance.ShowRoleWnd( false, false, false );
				break;
			case 6: //宝石拆解开放
				Singleton<sdUICharacter>.Instance.ShowRoleWndGem();
				break;
			case 7://法术塔
				Singleton<sdMallManager>.Instance.ActiveMagicTowerPanel( null );
				break;
			case 8:	//精灵召唤
				Singleton<sdUIPetControl>.Instance.ActivePetListPnl( null );
				break;
			case 9:	//精灵升级
			case 10://获得精灵
				Singleton<sdUICharacter>.Instance.ShowFriendWnd();
				break;
			case 11://解锁炫耀
			case 13://战功达到X
				// Both cases require character level 12 before the PVP screen opens.
				if ( Singleton< sdGlobalDatabase >.Instance.mainChar.Property.Level < 12 )
				{
					Singleton< sdUICharacter >.Instance.ShowOkMsg("人物等級達到12級後開啟競技場系統！");
					return;
				}
				Singleton< sdUICharacter >.Instance.ShowPVPMain( true );
                // A match request is sent only once per flag set; the flag is cleared right after
                // sending.
                if (Singleton<sdPVPManager>.Instance.m_bRequestMatch)
                {
                    sdPVPMsg.Send_CSID_GET_PVP_MATCH_REQ();
                    Singleton<sdPVPManager>.Instance.m_bRequestMatch = false;
                }
				sdPVPMsg.Send_CSID_SELF_PVP_PRO_REQ();
				break;
			case 14://VIP等级达到X级
				Singleton<sdMallManager>.Instance.ActiveMainPanel( null, MallPanel.TabName.TAB_NAME_CHARGE, null );
				break;
			case 15://主技能总等级
				Singleton<sdUICharacter>.Instance.ShowSkillWnd();
				break;
			case 16:	//世界boss
				Singleton< sdUICharacter >.Instance.ShowWorldHero( true );
				break;
			case 17: //混沌
				Singleton<ChaosEnterPanel>.Instance.OpenPanel();
				break;
			case 18:	//无主地密穴
				break;				
			case 19:	//无主地虫潮
			case 20://无主地兽王
				break;
			case 25://无双
				Singleton< sdUICharacter >.Instance.ShowPTWnd( true, eActivityType.eAT_MD, Vector3.zero, true );
				break;
			case 26://兽王
				Singleton< sdUICharacter >.Instance.ShowPTWnd( true, eActivityType.eAT_PT, Vector3.zero, true );
				break;
			case 27:
				Singleton< sdUICharacter >.Instance.ShowPTWnd( true, eActivityType.eAT_FD, Vector3.zero, true );
				break;
			case 28:	//在数值提升至A水平 且 无双、杀戮、生死 图鉴已解锁，完成主线任务后启动翻牌系统
				Singleton< sdUIFmTowerControl >.Instance.ActiveFmTowerWnd( null, -1 );
				break;
			case 29:	//首通真实XX生存X以上关卡
				Singleton< sdUIFmTowerControl >.Instance.ActiveFmTowerWnd( null, -1 );
				break;
			case 30://特殊商店开放
				break;
			case 31://祈福
				// The three guild cases need a nonzero guild id; otherwise a yellow message line
				// is shown.
				if ( Singleton< sdGuildManager >.Instance.m_DBID != 0 )
				{
					Singleton< sdUICharacter >.Instance.ShowGuildMainWnd( true );
					Singleton< sdUICharacter >.Instance.ShowGuildPrayWnd( true );
				}
				else
				{
					Singleton< sdUICharacter >.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow );
				}
				break;
			case 32://聚餐
				if ( Singleton< sdGuildManager >.Instance.m_DBID != 0 )
				{
					Singleton< sdUICharacter >.Instance.ShowGuildMainWnd( true );
					Singleton< sdUICharacter >.Instance.ShowGuildParty( true );
				}
				else
				{
					Singleton< sdUICharacter >.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow );
				}
				break;
			case 33://boss
				if ( Singleton< sdGuildManager >.Instance.m_DBID != 0 )
				{
					Singleton< sdUICharacter >.Instance.ShowGuildMainWnd( true );
					Singleton< sdGuildBossControl >.Instance.ActiveGuildBossListWnd( null );
				}
				else
				{
					Singleton< sdUICharacter >.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow );
				}
				break;
			case 34://灵珠
				break;
			case 35://灵珠Level
				break;
			case 36://灵珠Tupo
				break;
			case 37:
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Goto button handler for the window; ignores disabled buttons, reads the mission id from the
	/// button name, starts the start dialogue and closes the window.
	/// </summary>
	private void OnMissionGoto( GameObject go )
	{
        if (!go.GetComponent<UIButton>().enabled)
            return;

        string strName = go.name;
		// Buttons are named "GotoBtn" plus the id, and "GotoBtn" is 7 characters, so "GotoBtn1005"
		// yields "1005".
		strName = strName.Substring( 7 );
		int missionID = int.Parse( strName );

		ShowDialogue( missionID, true );
		ClosePanelImm();
	}

	/// <summary>
	/// Plays the start (bStart true) or finish dialogue for a task; when the NPC is known and the
	/// player is farther than 2 units away, the character walks there first and the matching
	/// callback runs on arrival.
	/// </summary>
	private void ShowDialogue( Int32 misssionID, bool bStart )
	{
		Hashtable missionDB = sdConfDataMgr.Instance().m_missionDB;
		if ( missionDB.ContainsKey( misssionID ) )
		{
			Mission mission = missionDB[ misssionID ] as Mission;
			// A dialogue id of 0, or one missing from the movie table, falls through to the
			// immediate callback below.
			Int32 dialogueID = bStart ? mission.startDialogue : mission.finishDialogue;

			if ( dialogueID != 0 )
			{
                Hashtable movieDB = sdConfDataMgr.Instance().m_Movie;
                if (movieDB.ContainsKey(dialogueID))
                {
					stStageMovie movie = (stStageMovie)movieDB[dialogueID];
					// The NPC is taken from the first entry of the movie list.
					string strNpc = movie.movieList[ 0 ].npcModel;

					Vector3 vtNpcPos = Vector3.zero;
					bool bHasPos = sdConfDataMgr.Instance().GetMovieDialogueNpcPos( strNpc, ref vtNpcPos );
			
					if ( bHasPos )
					{
						// 计算对话高度
						sdHashtable hsNpcPos = sdConfDataMgr.Instance().GetTable( "npcposition" );
						// The npcposition table may give an offset as "x;y;z"; it is added only
						// when it splits into exactly three parts.
						if ( hsNpcPos.ContainsKey( strNpc ) )
						{
							sdHashtable npcInfo = hsNpcPos[ strNpc ] as sdHashtable;
							string strOffset = npcInfo[ "offsetpos" ].ToString();
							string [] arrOffset = strOffset.Split( new char[]{ ';' } );
							if ( arrOffset.Length ==3 )
							{
								vtNpcPos += new Vector3( float.Parse( arrOffset[ 0 ] ), float.Parse( arrOffset[ 1 ] ), float.Parse( arrOffset[ 2 ] ) );
							}
						}


						// 2.0 is the closeness radius; when already near, the code falls through
						// to run the callback at once.
						if ( !sdRoleWndButton.IsCloseEnough( vtNpcPos, Singleton< sdGlobalDatabase >.Instance.mainChar.gameObject.transform.localPosition, 2.0f ) )
						{
							// The auto-move target is a point near the NPC, with 2.0 passed as
							// both the min and max distance; the mission id is passed back to the
							// callback on arrival.
							FingerControl ctrl = (FingerControl)Singleton< sdGlobalDatabase >.Instance.mainChar.AutoFightSystem;
							if ( bStart )
							{
								ctrl.mPlayerAutoState.SetPoint( sdRoleWndButton.GoNearby( vtNpcPos, 2.0f, 2.0f ), ctrl, TaskGo_MoveEndCB, misssionID );
							}
							else
							{
								ctrl.mPlayerAutoState.SetPoint( sdRoleWndButton.GoNearby( vtNpcPos, 2.0f, 2.0f ), ctrl, TaskFinish_MoveEndCB, misssionID);
							}
						
							return;
						}
					}
				}
			}
			
			// 立刻
			if ( bStart )
			{
				// Runs when the task has no positioned NPC or the player is already close enough.
				TaskGo_MoveEndCB( misssionID );
			}
			else
			{
				TaskFinish_MoveEndCB( misssionID );
			}
		}
	}
    
	/// <summary>
	/// Returns v pushed out in the XZ plane by a random distance between min and max; y is left
	/// unchanged.
	/// </summary>
	private Vector3 GoNearby(Vector3 v, float min, float max)
    {
        float distance = UnityEngine.Random.value * (max - min) + min;
        float angle = ((UnityEngine.Random.value) - 0.5f) * 360 ; 
        v.x = v.x + distance * Mathf.Cos(angle);
        v.z = v.z + distance * Mathf.Sin(angle);
        return v;
    }
    
	private void TaskGo_MoveEndCB( Int32 cbid )
	{
		// Arrival callback for the start path; plays the start dialogue facing the NPC and defers
		// MissionGoto until the guide dialogue ends, or calls MissionGoto at once when no dialogue
		// can play.
		Hashtable missionDB = sdConfDataMgr.Instance().m_missionDB;
		if ( missionDB.ContainsKey( cbid ) )
		{
			Mission msn = missionDB[ cbid ] as Mission;
			Int32 dialogueID = msn.startDialogue;
			if ( dialogueID != 0 )
			{
                Hashtable movieDB = sdConfDataMgr.Instance().m_Movie;
                if (movieDB.ContainsKey(dialogueID))
                {
					stStageMovie movie = (stStageMovie)movieDB[dialogueID];
					// A first movie entry of type 2 is marked as a step and skips the dialogue
					// entirely.
					if ( movie.movieList[ 0 ].nType == 2 )	//step
					{
						MissionGoto( cbid );
						return;
					}

					sdMovieDialogue FirstMovieDialogue = sdGameLevel.instance.AddMovieDialogue();
					if (FirstMovieDialogue != null)
					{
						string strNpc = movie.movieList[0].npcModel;
						Vector3 vtNpcPos = Vector3.zero;
						bool bHasPos = sdConfDataMgr.Instance().GetMovieDialogueNpcPos(strNpc, ref vtNpcPos);
						if (bHasPos)
						{
							Vector3 vtDirection = vtNpcPos - Singleton<sdGlobalDatabase>.Instance.mainChar.transform.position;
							// Zeroing y before normalizing keeps the turn horizontal, so the
							// character does not tilt toward an NPC at another height.
							vtDirection.y = 0;
							vtDirection.Normalize();
							Singleton<sdGlobalDatabase>.Instance.mainChar.spinToTargetDirection(vtDirection, true);
						}

						FirstMovieDialogue.SetMovieInfo(dialogueID, false, true, Vector3.one, Vector3.zero);

						// The id must be stored before subscribing, since TaskGo_DialogueEndCB
						// reads it back with no argument.
						m_missionID = cbid;
						sdGameLevel.instance.guideDialogueEnd += TaskGo_DialogueEndCB;
					}
					else
					{
						MissionGoto(cbid);
					}
				}
				else
				{
					MissionGoto(cbid);
				}

			}
			else
			{
				MissionGoto( cbid );
			}
		}
		else
		{
			MissionGoto( cbid );
		}
	}

	/// <summary>
	/// Arrival callback for the finish path; mirrors TaskGo_MoveEndCB but ends in a reward request
	/// instead of MissionGoto.
	/// </summary>
	private void TaskFinish_MoveEndCB( Int32 cbid )
	{
		// step check

		Hashtable missionDB = sdConfDataMgr.Instance().m_missionDB;
		if ( missionDB.ContainsKey( cbid ) )
		{
			Mission msn = missionDB[ cbid ] as Mission;
			Int32 dialogueID = msn.finishDialogue;
			if (dialogueID != 0)
			{
                Hashtable movieDB = sdConfDataMgr.Instance().m_Movie;
                if (movieDB.ContainsKey(dialogueID))
                {
					stStageMovie movie = (stStageMovie)movieDB[dialogueID];
					// A step-type first entry skips the dialogue and asks for the reward right
					// away.
					if ( movie.movieList[ 0 ].nType == 2 )	//step
					{
						GetTaskRewardReq( cbid );
						return;
					}

					sdMovieDialogue FirstMovieDialogue = sdGameLevel.instance.AddMovieDialogue();
					if (FirstMovieDialogue != null)
					{
						//朝向npc
						string strNpc = movie.movieList[ 0 ].npcModel;
						Vector3 vtNpcPos = Vector3.zero;
						bool bHasPos = sdConfDataMgr.Instance().GetMovieDialogueNpcPos( strNpc, ref vtNpcPos );
						if (bHasPos)
						{
							Vector3 vtDirection = vtNpcPos - Singleton<sdGlobalDatabase>.Instance.mainChar.transform.position;
							vtDirection.y = 0;
							vtDirection.Normalize();
							Singleton<sdGlobalDatabase>.Instance.mainChar.spinToTargetDirection(vtDirection, true);
						}

						// Stored for TaskFinish_DialogueEndCB, which takes no argument.
						m_missionID = cbid;
						FirstMovieDialogue.SetMovieInfo(dialogueID, false, true, Vector3.one, Vector3.zero);

						sdGameLevel.instance.guideDialogueEnd += TaskFinish_DialogueEndCB;
					}
					else
					{
						GetTaskRewardReq( cbid );
					}
				}
				else
				{
					GetTaskRewardReq( cbid );
				}
			}
			else
			{
				GetTaskRewardReq( cbid );
			}
		}
		else
		{
			GetTaskRewardReq( cbid );
		}
	}

	private void TaskFinish_DialogueEndCB()
	{
		// Each dialogue end handler unsubscribes itself so the next guide dialogue does not repeat
		// the action.
		GetTaskRewardReq( m_missionID );
		sdGameLevel.instance.guideDialogueEnd -= TaskFinish_DialogueEndCB;
	}

	private void TaskGo_DialogueEndCB()
	{
		MissionGoto(m_missionID);
		sdGameLevel.instance.guideDialogueEnd -= TaskGo_DialogueEndCB;
	}

	/// <summary>
	/// Sends the reward request and disables the window's Get button so OnGetBtn's enabled check
	/// blocks repeat clicks.
	/// </summary>
	private void GetTaskRewardReq( Int32 cbid )
	{
		sdMissionMsg.Send_CS_GET_MAIN_TASK_REWARD_REQ( cbid );

		// GameObject.Find only sees active objects; a hidden or destroyed button is simply
		// skipped.
		GameObject go = GameObject.Find( "GetBtn" + cbid.ToString() );
		if ( go != null )
		{
			go.GetComponent<UIButton>().enabled = false;
		}
	}

	/// <summary>
	/// Evaluates one task condition and fills conditionCheckInfo; a pass writes "[00FF00]
	/// (target/target)" after desc, a fail writes "[FFFFFF]  (current/target)".
	/// </summary>
	private Boolean CheckCondition( int conditionId, int para0, int para1, int para2, int para3, string desc, 
									Int32 cd0, Int32 cd1, Int32 cd2, 
									ref MissionPanel.ConditionCheckInfo conditionCheckInfo )
	{
		// A condition id of 0 means the slot is unused and always passes with the plain
		// description.
		if ( conditionId == 0 )
		{
			conditionCheckInfo.exist = true;
			conditionCheckInfo.pass = true;
			conditionCheckInfo.descText = desc;
			return true;
		}

		switch( conditionId )
		{
			case 1:	//人物等级
				conditionCheckInfo.exist = true;
				// Example: level 8 against para0 10 fails with desc + "[FFFFFF]  (8/10)"; level 10
				// or more passes with "(10/10)".
				int playerLevel = Singleton< sdGlobalDatabase >.Instance.mainChar.Property.Level;
				if ( playerLevel >= para0 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para0.ToString() + "/" + para0.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + playerLevel.ToString() + "/" + para0.ToString() + ")";
					return false;
				}
			case 2:	//基本技能等级达到X级的个数
				// Counts learned skills flagged byIsPassive == 1 whose level is at least para1;
				// para0 is how many are needed.
				int targetNum = 0;
				sdHashtable skillList = Singleton<sdGameSkillMgr>.Instance.GetSkillList ();
				// A null skill list returns false without touching the info object, leaving its
				// defaults.
				if ( skillList == null )
				{
					return false;
				}
				Int32 skillCount = skillList.Count;
				for ( Int32 i = 0; i < skillCount; ++i )
				{
					sdSkillProperty skill = skillList.ValueByIndex(i) as sdSkillProperty;
					if ( skill.IsLearn == 1 && skill.byIsPassive == 1 )
					{
						if ( skill.byLevel >=para1 )
						{
							++targetNum;
						}
					}
				}

				conditionCheckInfo.exist = true;
				if ( targetNum >= para0 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para0.ToString() + "/" + para0.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + targetNum.ToString() + "/" + para0.ToString() + ")";
					return false;
				}
			case 3:	//里数
				// para1 of 0 checks that level para0 has at least one star; otherwise cd0
				// completions are compared against para1.
				conditionCheckInfo.exist = true;
				if ( para1 == 0 )	//以关卡为条件(数据库不会配1,没用)
				{
					// 1: 完成 0: 未完成
					if (sdWorldMapPath.GetLevelStar(para0) > 0)
					{
						conditionCheckInfo.pass = true;
						conditionCheckInfo.descText = desc + "[00FF00]  (1/1)";
						return true;
					}
					else
					{
						conditionCheckInfo.pass = false;
						conditionCheckInfo.descText = desc + "[FFFFFF]  (0/1)";
						return false;
					}
				}
				else	//以完成次数为条件
				{
					if ( cd0 >= para1 )
					{
						conditionCheckInfo.pass = true;
						conditionCheckInfo.descText = desc + "[00FF00]  (" + para1.ToString() + "/" + para1.ToString() + ")";
						return true;
					}
					else
					{
						conditionCheckInfo.pass = false;
						conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0.ToString() + "/" + para1.ToString() + ")";
						return false;
					}
				}
			// Compares the counter cd0 with para2 as the target.
			case 4:	//副本次数
				conditionCheckInfo.exist = true;
				if ( cd0 >= para2 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para2.ToString() + "/" + para2.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0.ToString() + "/" + para2.ToString() + ")";
					return false;
				}
			case 5:	//装备强化等级
				int targetNum1 = 0;	
				// Counts items from GetAllItem(2, -1) meeting every limit, where a limit of 0
				// means no limit on quality (para0), level (para1) or upgrade level (para2); para3
				// such items are needed.
				sdGameItemList items = Singleton<sdGameItemMgr>.Instance.GetAllItem( 2 ,-1 );
				for ( Int32 i = 0; i < items.Count; ++i )
				{
					sdGameItem item = items[ i ];
					bool bQuility = false, bLevel = false, bUpLevel = false;
					// Example: para0 0, para1 20, para2 5 counts any item of level 20 or more with
					// upgrade 5 or more, whatever its quality.
					if ( para0 == 0 )
					{
						bQuility = true;
					}
					else if ( item.quility >= para0 )
					{
						bQuility = true;
					}
					
					if ( para1 == 0 )
					{
						bLevel = true;
					}
					else if ( item.level >= para1 )
					{
						bLevel = true;
					}
					
					if ( para2 == 0 )
					{
						bUpLevel = true;
					}
					else if ( item.upLevel >= para2 )
					{
						bUpLevel = true;
					}
					
					if ( bQuility && bLevel && bUpLevel )
					{
						++targetNum1;
					}
				}

				conditionCheckInfo.exist = true;
				if ( targetNum1 >= para3 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para3.ToString() + "/" + para3.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + targetNum1.ToString() + "/" + para3.ToString() + ")";
					return false;
				}
			case 6:	//宝石镶嵌等级
				int targetNum2 = 0;
				sdGameItemList items1 = Singleton<sdGameItemMgr>.Instance.GetAllItem( 2 ,-1 );
				for ( Int32 i = 0; i < items1.Count; ++i )
				{
					sdGameItem item = items1[ i ];
					// Counts every socketed gem whose config level is at least para1, across all
					// items; para0 gems are needed. Gems whose config is missing are not counted.
					for ( Int32 j = 0; j < item.gemNum; ++j )
					{
						Int32 itemId = item.gemList[ j ];
						sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById( itemId );
						if ( itemProperty != null )
						{
							Int32 itemLevel = itemProperty.Level;
							if ( itemLevel >= para1 )
							{
								++targetNum2;
							}
						}
					}
				}

				conditionCheckInfo.exist = true;
				if ( targetNum2 >= para0 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para0.ToString() + "/" + para0.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + targetNum2.ToString() + "/" + para0.ToString() + ")";
					return false;
				}
			case 7:	//法术塔层数
				conditionCheckInfo.exist = true;
				if ( cd0 >= para1 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para1.ToString() + "/" + para1.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0.ToString() + "/" + para1.ToString() + ")";
					return false;
				}
			case 8:	//精灵强化等级
				int targetNum3 = 0;
				// Same pattern as the equipment case: pets meeting the Up (para0), Level (para1)
				// and Tupo (para2) limits, where 0 means no limit, and para3 pets are needed.
				Dictionary< ulong, sdPetProperty > petList = Singleton< sdNewPetMgr >.Instance.GetPetList();
				foreach ( KeyValuePair< ulong, sdPetProperty > pair in petList )
				{
					sdPetProperty pet = pair.Value;

					bool bLevel = false;
					bool bTupo = false;
					bool bUpLevel = false;
					if ( para0 == 0 )
					{
						bUpLevel = true;
					}
					else if ( pet.Up >= para0 )
					{
						bUpLevel = true;
					}

					if ( para1 == 0 )
					{
						bLevel = true;
					}
					else if ( pet.Level >= para1 )
					{
						bLevel = true;
					}

					if ( para2 == 0 )
					{
						bTupo = true;
					}
					else if ( pet.Tupo >= para2 )
					{
						bTupo = true;
					}

					if ( bUpLevel && bTupo && bLevel )
					{
						++targetNum3;
					}
				}

				conditionCheckInfo.exist = true;
				if ( targetNum3 >= para3 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para3.ToString() + "/" + para3.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + targetNum3.ToString() + "/" + para3.ToString() + ")";
					return false;
				}
			case 9:	// 解锁X个精灵
				conditionCheckInfo.exist = true;
				// Compares the count returned by GetFriendNum with para0.
				int friendNum = Singleton< sdFriendMgr >.Instance.GetFriendNum();
				if ( friendNum >= para0 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para0.ToString() + "/" + para0.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + friendNum.ToString() + "/" + para0.ToString() + ")";
					return false;
				}
			case 10://精灵召唤次数
				conditionCheckInfo.exist = true;
				if ( cd0 >= para0 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para0.ToString() + "/" + para0.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0.ToString() + "/" + para0.ToString() + ")";
					return false;
				}
			case 11://炫耀次数
				conditionCheckInfo.exist = true;
				if ( cd0 >= para1 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para1.ToString() + "/" + para1.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0.ToString() + "/" + para1.ToString() + ")";
					return false;
				}
			case 12://升级X次
				conditionCheckInfo.exist = true;
				if ( cd0 >= para1 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para1.ToString() + "/" + para1.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0.ToString() + "/" + para1.ToString() + ")";
					return false;
				}
			case 13://战功达到X
				conditionCheckInfo.exist = true;
				if ( Singleton< sdPVPManager >.Instance.nMilitaryLevel >= para0 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para0.ToString() + "/" + para0.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + Singleton< sdPVPManager >.Instance.nMilitaryLevel.ToString() + "/" + para0.ToString() + ")";
					return false;
				}
			case 14://VIP等级达到X级
				conditionCheckInfo.exist = true;
				if ( Singleton< sdMallManager >.Instance.m_iCurrentVIPLevel >= para0 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para0.ToString() + "/" + para0.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + Singleton< sdMallManager >.Instance.m_iCurrentVIPLevel.ToString() + "/" + para0.ToString() + ")";
					return false;
				}
			case 15:	//主技能总等级
				// Sums the levels of learned skills flagged byIsPassive == 1 and compares the
				// total with para0.
				int totalLevel = 0;
				sdHashtable skillList1 = Singleton<sdGameSkillMgr>.Instance.GetSkillList ();
				Int32 skillCount1 = skillList1.Count;
				for ( Int32 i = 0; i < skillCount1; ++i )
				{
					sdSkillProperty skill = skillList1.ValueByIndex(i) as sdSkillProperty;
					if ( skill.IsLearn == 1 && skill.byIsPassive == 1 )
					{
						totalLevel += skill.byLevel;
					}
				}

				conditionCheckInfo.exist = true;
				if ( totalLevel >= para0 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para0.ToString() + "/" + para0.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + totalLevel.ToString() + "/" + para0.ToString() + ")";
					return false;
				}
			case 16:	//世界boss
			case 17:	//混沌
			case 18:	//无主地密穴
			case 19:	//无主地虫潮
			case 20:	//无主地兽王
				// These ids are only logged; they fall to the final return false and leave the
				// info object untouched.
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
			case 25:	//无双
			case 26:	//兽王
			case 27:	//生死
			case 28:	//在数值提升至A水平 且 无双、杀戮、生死 图鉴已解锁，完成主线任务后启动翻牌系统
				// All four share one rule: counter cd0 against para0.
				conditionCheckInfo.exist = true;
				if ( cd0 >= para0 )
				{
					conditionCheckInfo.pass = true;
					conditionCheckInfo.descText = desc + "[00FF00]  (" + para0.ToString() + "/" + para0.ToString() + ")";
					return true;
				}
				else
				{
					conditionCheckInfo.pass = false;
					conditionCheckInfo.descText = desc + "[FFFFFF]  (" + cd0.ToString() + "/" + para0.ToString() + ")";
					return false;
				}
				
			case 29:	//首通真实XX生存X以上关卡
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
			case 30:	//特殊商店开放
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
			case 31:	//祈福
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
			case 32:	//聚餐
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
			case 33:	//boss
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
			case 34:	//灵珠
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
			case 35:	//灵珠Level
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
			case 36:	//灵珠Tupo
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
			case 37:	//瞬杀 关卡号
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
			default:
				Debug.Log( "checkCondition not handle! type:" + conditionId.ToString() );
				break;
		}

		// Reached only by the logged, unhandled ids.
		return false;
	}

	/// <summary>
	/// Checks the three conditions of the first task in the table and stores their results in
	/// _conditionCheckInfos; true only if all three pass.
	/// </summary>
	private Boolean CheckMissionFinished()
	{
		// With no tasks the list is left as it was and false is returned.
		if ( _missionInfos.Count <= 0 )
		{
			return false;
		}

		// The list is cleared before refilling, so readers of index 0 must run after a non-empty
		// call.
		_conditionCheckInfos.Clear();
		MissionPanel.ConditionCheckInfo conditionInfo0 = new MissionPanel.ConditionCheckInfo();
		MissionPanel.ConditionCheckInfo conditionInfo1 = new MissionPanel.ConditionCheckInfo();
		MissionPanel.ConditionCheckInfo conditionInfo2 = new MissionPanel.ConditionCheckInfo();

		// Both branches return inside the loop, so only the first enumerated task is ever
		// evaluated.
		foreach ( MissionInfo missionInfo in _missionInfos.Values )
		{
			Mission mission = sdConfDataMgr.Instance().m_missionDB[ missionInfo.missionId ] as Mission;

			Boolean bCondition0 = false;
			Boolean bCondition1 = false;
			Boolean bCondition2 = false;

			//condition 1 check
			if ( CheckCondition( mission.c0_Condtion, mission.c0_Para0, mission.c0_Para1, mission.c0_Para2, mission.c0_Para3, mission.TaskDecription0, missionInfo.cd00, missionInfo.cd01, missionInfo.cd02, ref conditionInfo0 ) )
			{
				bCondition0 = true;
			}

			//condition 2 check
			if ( CheckCondition( mission.c1_Condtion, mission.c1_Para0, mission.c1_Para1, mission.c1_Para2, mission.c1_Para3, mission.TaskDecription1, missionInfo.cd10, missionInfo.cd11, missionInfo.cd12, ref conditionInfo1 ) )
			{
				bCondition1 = true;
			}

			//condition 3 check
			if ( CheckCondition( mission.c2_Condtion, mission.c2_Para0, mission.c2_Para1, mission.c2_Para2, mission.c2_Para3, mission.TaskDecription2, missionInfo.cd20, missionInfo.cd21, missionInfo.cd22, ref conditionInfo2 ) )
			{
				bCondition2 = true;
			}

			// All three results are stored whether or not the task passes, so the UI can show
			// progress either way.
			if ( bCondition0 && bCondition1 && bCondition2 )
			{
				_conditionCheckInfos.Add( conditionInfo0 );
				_conditionCheckInfos.Add( conditionInfo1 );
				_conditionCheckInfos.Add( conditionInfo2 );

				return true;
			}
			else
			{
				_conditionCheckInfos.Add( conditionInfo0 );
				_conditionCheckInfos.Add( conditionInfo1 );
				_conditionCheckInfos.Add( conditionInfo2 );

				return false;
			}
		}

		return false;
	}

	// 加载Npc头像
    public void LoadNpcAtlas(ResLoadDelegate e, System.Object userData)
    {
		// userData must be an object array whose first element is the atlas name; the whole array
		// travels on as userdata0 for OnAtlasLoaded.
		System.Object[] args = userData as System.Object[];
		string Icon = ( String )args[ 0 ];
        string strDir = "UI/NpcPortrait/";

        ResLoadParams Params = new ResLoadParams();
		Params.userdata0 = userData;

        // Loads "UI/NpcPortrait/" plus the name as a UIAtlas and hands it to the delegate.
        Singleton< sdResourceMgr >.Instance.LoadResourceImmediately(strDir + Icon, e, Params, typeof(UIAtlas));
    }

	private void OnAtlasLoaded( ResLoadParams param, UnityEngine.Object obj )
	{
		// Expects the array built in RefreshMainTask: atlas name, sprite name, then the target
		// GameObject.
		System.Object[] args = param.userdata0 as System.Object[];
		string name = ( String )args[ 0 ];
		string spriteName = ( String )args[ 1 ];
		GameObject go = ( GameObject )args[ 2 ];

		go.SetActive( true );
		go.GetComponent<UISprite>().atlas = obj as UIAtlas;
		go.GetComponent<UISprite>().spriteName = spriteName;
	}

	/// <summary>
	/// Rebuilds the window for the first task in the table, but only when its id differs from
	/// _currMissionId; the loop always stops after that first entry.
	/// </summary>
	public void RefreshMainTask()
	{
		foreach ( Int32 key in _missionInfos.Keys )
		{
			MissionInfo missionInfo = _missionInfos[ key ];

			// OpenPanel and MainTaskListNotify set _currMissionId to 0 to force this branch.
			if ( missionInfo.missionId != _currMissionId )
			{
				_currMissionId = missionInfo.missionId;

				// The config entry supplies the title, description, portrait, rewards and first
				// condition.
				Mission mission = sdConfDataMgr.Instance().m_missionDB[ missionInfo.missionId ] as Mission;

				if ( m_goWndRoot != null )
				{
					m_goWndRoot.transform.FindChild( "MainFrame/Title/Text" ).gameObject.SetActive( true );
					m_goWndRoot.transform.FindChild( "MainFrame/Title/Text" ).GetComponent<UILabel>().text = "主線：" + mission.TaskName + "！";
					m_goWndRoot.transform.FindChild( "Desc" ).gameObject.SetActive( true );
					m_goWndRoot.transform.FindChild( "Desc" ).GetComponent<UILabel>().text = mission.Taskscript;

					// npc
					string[] pics = mission.TaskPic.Split( new char[]{ ':' } );
					// TaskPic is split on ':' into atlas name and sprite name, so it needs at
					// least two parts.
					string atlasName = pics[ 0 ];
					string spriteName = pics[ 1 ];
					GameObject go = m_goWndRoot.transform.FindChild( "MainFrame/NpcRoot/Npc" ).gameObject;

					// 头像读取旧版UI
					System.Object[] args = new System.Object[] { atlasName, spriteName, go };
					LoadNpcAtlas(new ResLoadDelegate(OnAtlasLoaded), args);

					// reward
					Int32 itemId0 = mission.r0_ItemID;
					Int32 count0 = mission.r0_Count;
					Int32 itemId1 = mission.r1_ItemID;
					Int32 count1 = mission.r1_Count;

					// The first reward slot is only shown for a nonzero item and is never hidden
					// here; OpenPanel hides the whole frame beforehand.
					if ( itemId0 != 0 )
					{
						m_goWndRoot.transform.FindChild( "Iconframe/$item1" ).gameObject.SetActive( true );
						m_goWndRoot.transform.FindChild( "Iconframe/Item1Name" ).gameObject.SetActive( true );
						sdItemProperty item0 = sdConfDataMgr.Instance().GetItemById( itemId0 );
						m_goWndRoot.transform.FindChild( "Iconframe/$item1" ).GetComponent<sdItemIcon_1>().SetInfo( (ulong)itemId0, count0 );

						Color clr = sdConfDataMgr.Instance().GetItemQuilityColor( item0.Quility );
						m_goWndRoot.transform.FindChild( "Iconframe/Item1Name" ).GetComponent<UILabel>().text = string.Format( "[{0}]", sdConfDataMgr.Instance().GetColorHex( clr ) ) + item0.ShowName;
					}

					// A zero second reward explicitly hides its slot.
					if ( itemId1 != 0 )
					{
						m_goWndRoot.transform.FindChild( "Iconframe/$item2" ).gameObject.SetActive( true );
						m_goWndRoot.transform.FindChild( "Iconframe/Item2Name" ).gameObject.SetActive( true );
						sdItemProperty item1 = sdConfDataMgr.Instance().GetItemById( itemId1 );
						m_goWndRoot.transform.FindChild( "Iconframe/$item2" ).GetComponent<sdItemIcon_1>().SetInfo( (ulong)itemId1, count1 );

						Color clr = sdConfDataMgr.Instance().GetItemQuilityColor( item1.Quility );
						m_goWndRoot.transform.FindChild( "Iconframe/Item2Name" ).GetComponent<UILabel>().text = string.Format( "[{0}]", sdConfDataMgr.Instance().GetColorHex( clr ) ) + item1.ShowName;
					}
					else
					{
						m_goWndRoot.transform.FindChild( "Iconframe/$item2" ).gameObject.SetActive( false );
						m_goWndRoot.transform.FindChild( "Iconframe/Item2Name" ).gameObject.SetActive( false );
					}
				}

				// Only the current task keeps a goto entry; its data comes from the first
				// condition.
				_missionGotos.Clear();
				MissionPanel.MissionGotoInfo missionGotoInfo = new MissionPanel.MissionGotoInfo();
				missionGotoInfo.mainTaskID = mission.MainTaskID;
				missionGotoInfo.nextMainTaskID = mission.NextMainTaskID;
				missionGotoInfo.conditionId = mission.c0_Condtion;
				missionGotoInfo.para0 = mission.c0_Para0;
				missionGotoInfo.para1 = mission.c0_Para1;
				missionGotoInfo.para2 = mission.c0_Para2;
				missionGotoInfo.para3 = mission.c0_Para3;
				missionGotoInfo.cd0 = missionInfo.cd00;
				missionGotoInfo.cd1 = missionInfo.cd01;
				missionGotoInfo.cd2 = missionInfo.cd02;

				_missionGotos.Add( _currMissionId, missionGotoInfo );

				// Carries over the lead dialogue state when this is the task whose lead dialogue
				// was recorded.
				if ( _currMissionId == m_LeadDialogueMissionID )
				{
					_missionGotos[ _currMissionId ].dialogFinish = m_bLeadDialougeEnd;
				}

				if ( m_goWndRoot != null )
				{
					//动态创建按钮
                    GameObject _getBtn = m_goWndRoot.transform.FindChild("Iconframe/GetBtn").gameObject;
                    // Clones the template buttons into BtnRoot with the mission id in their names;
                    // OnMissionGoto parses that id back and RemoveMainTaskNotify destroys them by
                    // name.
                    GameObject _getBtnnew = Instantiate(_getBtn) as GameObject;
                    _getBtnnew.name = "GetBtn" + _currMissionId.ToString();
                    _getBtnnew.transform.parent = m_goWndRoot.transform.FindChild("Iconframe/BtnRoot").gameObject.transform;
                    _getBtnnew.transform.localPosition = new Vector3(155,0,0);
                    _getBtnnew.transform.localScale = new Vector3(1,1,1);
                    // Both clones share one position, and exactly one is visible, chosen by
                    // whether the first condition passed.
                    _getBtnnew.SetActive(_conditionCheckInfos[0].pass);
					UIEventListener.Get( _getBtnnew ).onClick = OnGetBtn;

                    GameObject _gotoBtn = m_goWndRoot.transform.FindChild("Iconframe/GotoBtn").gameObject;
                    GameObject _gotoBtnnew = Instantiate(_gotoBtn) as GameObject;
                    _gotoBtnnew.name = "GotoBtn" + _currMissionId.ToString();
                    _gotoBtnnew.transform.parent = m_goWndRoot.transform.FindChild("Iconframe/BtnRoot").gameObject.transform;
                    _gotoBtnnew.transform.localPosition = new Vector3(155, 0, 0);
                    _gotoBtnnew.transform.localScale = new Vector3(1, 1, 1);
                    _gotoBtnnew.SetActive(!_conditionCheckInfos[0].pass);
					UIEventListener.Get( _gotoBtnnew ).onClick = OnMissionGoto;

					// Copied into the check result just before RefreshMissionDescription reads it
					// for the Boss marker.
					_conditionCheckInfos[ 0 ].isBoss = mission.IsBOSS;

                    // Mission 20000 hides the reward frame; every other mission shows it.
                    if (_currMissionId != 20000)
                    {
                        m_goWndRoot.transform.FindChild("Iconframe").gameObject.SetActive(true);
                    }
                    else
                    {
                        m_goWndRoot.transform.FindChild("Iconframe").gameObject.SetActive(false);
                    }

					// description
					RefreshMissionDescription( m_goWndRoot.transform.FindChild( "Mission" ).gameObject, _conditionCheckInfos[ 0 ], _currMissionId );
				}
			}
			// Ends the loop after the first key, whether or not the window was rebuilt.
			break;
		}
	}

	/// <summary>
	/// Fills the mini bar from the first condition's result and sets m_bFinished.
	/// </summary>
	private void RefreshMiniTaskBarDescription( GameObject root, MissionPanel.ConditionCheckInfo conditionCheckInfo, MissionPanel.MissionInfo missioninfo )
	{
		if ( conditionCheckInfo.pass )
		{
			root.transform.FindChild( "MiniTaskGetBtn" ).gameObject.SetActive( true );
			root.transform.FindChild( "MiniTaskGotoBtn" ).gameObject.SetActive( false );
			// Keeps the text before the first full-width '（'; with none present, the whole text is
			// kept.
			string[] str = conditionCheckInfo.descText.Split( new char[]{'（'} );
			root.transform.FindChild( "Desc" ).GetComponent<UILabel>().text = str[ 0 ];
			Mission mission = sdConfDataMgr.Instance().m_missionDB[ missioninfo.missionId ] as Mission;
			// A passed condition with an id of 0 shows the plain Goto label and no red point, and
			// leaves m_bFinished false.
			root.transform.FindChild( "State" ).GetComponent<UILabel>().text = mission.c0_Condtion != 0 ? "[00ff00]前往領取" : "[00ff00]點擊前往";
			root.transform.FindChild( "redpoint").gameObject.SetActive( mission.c0_Condtion != 0 );
			m_bFinished = mission.c0_Condtion != 0 ? true : false;
		}
		else
		{
			root.transform.FindChild( "redpoint" ).gameObject.SetActive( false );
			root.transform.FindChild( "MiniTaskGetBtn" ).gameObject.SetActive( false );
			root.transform.FindChild( "MiniTaskGotoBtn" ).gameObject.SetActive( true );

			// Unlike the pass branch, this one guards against a null descText and only logs it.
			if ( conditionCheckInfo.descText != null )
			{
				string[] str = conditionCheckInfo.descText.Split( new char[]{'（'} );
				root.transform.FindChild( "Desc" ).GetComponent<UILabel>().text = str[ 0 ];
			}
			else
			{
				Debug.Log( "conditionCheckInfo.descText = null" );
			}
			root.transform.FindChild( "State" ).GetComponent<UILabel>().text = "[ffffff]點擊前往";
			m_bFinished = false;
		}
	}

	/// <summary>
	/// Mini bar Get button: plays the finish dialogue for the current task and leads to the reward
	/// request.
	/// </summary>
	private void OnMiniTaskBarGetBtn( GameObject go )
	{
		ShowDialogue( _currMissionId, false );
	}

	private void OnMiniTaskBarGotoBtn( GameObject go )
	{
		if (sdConfDataMgr.Instance().m_missionDB.ContainsKey( _currMissionId ) )
		{
			Mission mission = sdConfDataMgr.Instance().m_missionDB[ _currMissionId ] as Mission;
			// For a type 1 task whose first condition is id 1 and not yet finished, MissionPanel2
			// opens instead of the start dialogue.
			if ( mission.TaskType == 1 && mission.c0_Condtion == 1 && !m_bFinished )	//for 清关彩蛋
			{
				Singleton< MissionPanel2 >.Instance.OpenPanel();
				return;
			}
		}
		ShowDialogue( _currMissionId, true );
	}

	/// <summary>
	/// Updates the town red points and mini task bar when the town UI is active, then redraws the
	/// window through RefreshMainTask if any task exists.
	/// </summary>
	public void Refresh()
	{
		if ( Singleton<sdUICharacter>.Instance.GetTownUI() != null && Singleton<sdUICharacter>.Instance.GetTownUI().activeSelf )
		{
			// Both red point lookups are done once and cached for later calls.
			if ( _redpoint1 == null )
			{
				_redpoint1 = Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild( "MainCity/left/btn_mainquest/btn_main/Sprite" );
			}
			if ( _redpoint2 == null )
			{
				_redpoint2 = Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild( "MainCity/left/btn_mainquest2/Sprite" );
			}
            // Must run before the mini bar update below, which reads _conditionCheckInfos[0].
            Boolean bMissionFinished = CheckMissionFinished();

            // The first pass only finds, hides and wires the mini bar; its contents are filled on
            // the next refresh.
            if (_miniTaskBar == null)
            {
                _miniTaskBar = Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/left/btn_mainquest/MiniTaskBar").gameObject;
                if (_miniTaskBar.activeInHierarchy)
                {
                    _miniTaskBar.SetActive(false);
                }

                UIEventListener.Get(_miniTaskBar.transform.FindChild("MiniTaskGetBtn").gameObject).onClick = OnMiniTaskBarGetBtn;
                UIEventListener.Get(_miniTaskBar.transform.FindChild("MiniTaskGotoBtn").gameObject).onClick = OnMiniTaskBarGotoBtn;
            }
            else
            {

                // Only the first task is shown; mission 20000 hides the bar instead, and both
                // branches break.
                foreach (Int32 key in _missionInfos.Keys)
                {
                    MissionInfo missionInfo = _missionInfos[key];
                    Mission mission = sdConfDataMgr.Instance().m_missionDB[missionInfo.missionId] as Mission;
                    if (missionInfo.missionId != 20000)
                    {
                        if (!_miniTaskBar.activeInHierarchy)
                        {
                            _miniTaskBar.SetActive(true);
                        }

                        _miniTaskBar.transform.FindChild("Title").GetComponent<UILabel>().text = "主線：" + mission.TaskName + "！";
                        RefreshMiniTaskBarDescription(_miniTaskBar, _conditionCheckInfos[0], missionInfo);

                        // Reset each time so the table holds just the Goto button's entry for the
                        // task shown.
                        _miniTaskBarMissionGotos.Clear();
                        MissionPanel.MissionGotoInfo missionGotoInfo = new MissionPanel.MissionGotoInfo();
                        missionGotoInfo.mainTaskID = mission.MainTaskID;
                        missionGotoInfo.nextMainTaskID = mission.NextMainTaskID;
                        missionGotoInfo.conditionId = mission.c0_Condtion;
                        missionGotoInfo.para0 = mission.c0_Para0;
                        missionGotoInfo.para1 = mission.c0_Para1;
                        missionGotoInfo.para2 = mission.c0_Para2;
                        missionGotoInfo.para3 = mission.c0_Para3;
                        missionGotoInfo.cd0 = missionInfo.cd00;
                        missionGotoInfo.cd1 = missionInfo.cd01;
                        missionGotoInfo.cd2 = missionInfo.cd02;
                        _miniTaskBarMissionGotos.Add(_miniTaskBar.transform.FindChild("MiniTaskGotoBtn").gameObject, missionGotoInfo);

                        break;
                    }
                    else
                    {
                        if (_miniTaskBar.activeInHierarchy)
                        {
                            _miniTaskBar.SetActive(false);
                        }
                        break;
                    }
                }
            }
        }

		// refresh main mission
		if ( _missionInfos.Count <= 0 )
		{
			return;
		}

		// RefreshMainTask only redraws when the first task differs from the one already shown.
		RefreshMainTask();
	}

	void Update()
	{
		// Example: refreshes at 10.0s and 10.4s are 0.4 apart, so the second returns; at 11.0s the
		// gap reaches 1.0 and Refresh runs.
		if ( Time.time - _lastTime < 1.0f )
		{
			return;
		}
		_lastTime = Time.time;

		Refresh();
	}

	void OnDestory()
	{

	}
	
	//-------------------------------------------------------------
	public void Init()
	{

	}

	private void OnCloseBtn( GameObject go )
	{
		ClosePanel();
	}

	public void OpenPanel()
	{
		// Marks the window open even when the prefab still has to load.
		_bWndOpen = true;

        if (m_goWndRoot != null)
        {
            m_goWndRoot.SetActive(true);
            WndAni.ShowWndAni3( m_goWndRoot, 0.2f );
			// Zeroing the current id makes the next RefreshMainTask rebuild the contents.
			_currMissionId = 0;

            // 删除旧版头像数据
			if ( m_goWndRoot.transform.FindChild( "MainFrame/NpcRoot" ).childCount > 0 )
			{
				// Old portrait children are only hidden, not destroyed.
				Transform root = m_goWndRoot.transform.FindChild( "MainFrame/NpcRoot" );

				foreach ( Transform t in root )
				{
					t.gameObject.SetActive( false );
				}
			}

			m_goWndRoot.transform.FindChild( "MainFrame/Title/Text" ).gameObject.SetActive( false );
			m_goWndRoot.transform.FindChild( "Mission" ).gameObject.SetActive( false );
			m_goWndRoot.transform.FindChild( "Desc" ).gameObject.SetActive( false );

			// The reward frame is hidden until RefreshMainTask decides whether to show it.
			m_goWndRoot.transform.FindChild( "Iconframe" ).gameObject.SetActive( false );

			// 删除旧版数据
			if ( m_goWndRoot.transform.FindChild( "Iconframe/BtnRoot" ).childCount > 0 )
			{
				// Destroys the previous task's cloned buttons so each open starts with none.
				Transform root = m_goWndRoot.transform.FindChild( "Iconframe/BtnRoot" );
				
				foreach ( Transform t in root )
				{
					GameObject.Destroy( t.gameObject );
				}

				CommonMemmory.ClearResource();
			}
			

			// Resetting the timestamp lets the next Update refresh right away, once Time.time is
			// at least 1.
			_lastTime = 0;
        }
        else
        {
            // Without a root the prefab is loaded first; OnPanelLoaded calls OpenPanel again to
            // reset the contents.
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams param = new ResLoadParams();
            param.info = "MissionPanel";
            Singleton< sdResourceMgr >.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/MissionPanel.prefab",
				                                                            OnPanelLoaded, param, typeof(GameObject));
        }
	}

	private void OnGetBtn( GameObject go )
	{
        // Disabled buttons are ignored; GetTaskRewardReq disables the button after a request.
        if (!go.GetComponent<UIButton>().enabled)
            return;

		// Plays the finish dialogue for the current task, which ends in a reward request, then
		// closes the window.
		ShowDialogue( _currMissionId, false );
		ClosePanelImm();
	}

	public void OnPanelLoaded( ResLoadParams param, UnityEngine.Object obj )
	{
		// The loading overlay is hidden before the checks, so it also goes away when the load
		// fails or the info tag differs.
		sdUILoading.ActiveSmallLoadingUI(false, 60);

		if (obj == null)
			return;
		// Only a load tagged "MissionPanel" is accepted, matching the tag set in OpenPanel.
		if (param.info != "MissionPanel")
			return;
		m_goWndRoot = GameObject.Instantiate(obj) as GameObject;
		// Parented under the UI camera with unit scale and zero local position.
		m_goWndRoot.transform.parent = Singleton< sdGlobalDatabase >.Instance.UICamera.transform;
        m_goWndRoot.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        m_goWndRoot.transform.localPosition = new Vector3(0f, 0f, 0f);
        m_goWndRoot.SetActive(true);

        _closeBtn = m_goWndRoot.transform.FindChild("MainFrame/btn_Close").GetComponent<UIButton>();
        UIEventListener.Get(_closeBtn.gameObject).onClick = OnCloseBtn;

        GameObject bgGreyRoot = m_goWndRoot.transform.FindChild("bg_grey").gameObject;
        // Clicking the grey background closes the window just like the close button.
        UIEventListener.Get(bgGreyRoot).onClick = OnCloseBtn;

        // Now that m_goWndRoot exists, this run takes the reset branch.
        OpenPanel();
	}

    public bool IsOpen()
    {
        // Reflects the flag only; the window may still be loading.
        return _bWndOpen;
    }

    public void ClosePanel()
    {
        // Nothing is hidden, and the flag is not cleared, when the window was never loaded.
        if (m_goWndRoot == null)
        {
            return;
        }
        _bWndOpen = false;
		WndAni.HideWndAniImm( m_goWndRoot );
    }

	public void ClosePanelImm()
	{
		if ( m_goWndRoot == null )
		{
			return;
		}
		_bWndOpen = false;
		// Like ClosePanel, hides through HideWndAniImm and clears the open flag.
		WndAni.HideWndAniImm( m_goWndRoot );
	}
}
