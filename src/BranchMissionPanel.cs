/*
 * Tracks one branch mission at a time, checks its three configured conditions against game state,
 * and drives a popup panel and a town mini task bar from the result. Server notifications fill
 * _missionInfos with mission ids and progress counters. Update, at most once a second, runs
 * CheckMissionFinished to fill _conditionCheckInfos and then RefreshMainTask to rebuild the panel
 * and _missionGotos when the mission changes. Clicks go through ShowDialogue, which may walk the
 * player to an NPC and play a dialogue, then either open a game window through MissionGoto or
 * request the reward.
 */
using static CliProto;
using static HeaderProto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One shared instance holds all branch mission state, so the notify methods, UI click handlers and
/// Update all read and write the same dictionaries and the same current mission id.
/// </summary>
public class BranchMissionPanel : Singleton<BranchMissionPanel>
{
    /// <summary>
    /// Snapshot of condition 0 of a mission, read by MissionGoto to pick a window: conditionId and
    /// para0 to para3 come from the mission config, and cd0 to cd2 from the server progress
    /// counters.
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
        /// <summary>
        /// True once the mission's lead dialogue has ended, or when it has none; OnGetItemFinish,
        /// NotifyDialogueEnd and RefreshMainTask keep it in step with m_bLeadDialougeEnd.
        /// </summary>
        public bool dialogFinish = true;
    }

    /// <summary>
    /// Server progress for one mission: cdXY is counter Y of condition X, copied from the matching
    /// m_CDXY field of the task messages and passed to CheckCondition as cd0 to cd2 for that
    /// condition.
    /// </summary>
    public class MissionInfo
    {
        public int missionId;
        public bool isActive;
        public int cd00;
        public int cd01;
        public int cd02;
        public int cd10;
        public int cd11;
        public int cd12;
        public int cd20;
        public int cd21;
        public int cd22;
    }

    /// <summary>
    /// Result of one CheckCondition call: exist is set for each handled condition id, pass mirrors
    /// the return value, descText is the configured description plus a colour tag and a (have/need)
    /// suffix, and isBoss is set only on the entry RefreshMainTask draws.
    /// </summary>
    public class ConditionCheckInfo
    {
        public bool exist;
        public bool pass;
        public string descText;
        public int isBoss;
    }

    /// <summary>
    /// Root of the instantiated panel prefab; it stays null until OnPanelLoaded runs, and every
    /// panel drawing step checks it so the mission logic still runs while the panel has never been
    /// opened.
    /// </summary>
    public GameObject m_goWndRoot;

    private bool _bWndOpen;

    private UIButton _closeBtn;

    private GameObject _miniTaskBar;

    /// <summary>
    /// Keyed by mission id; RefreshMainTask clears it and stores one entry for the current mission,
    /// which MissionGoto reads when the player chooses to go.
    /// </summary>
    public Dictionary<int, MissionGotoInfo> _missionGotos = new Dictionary<int, MissionGotoInfo>();

    /// <summary>
    /// Keyed by the mini task bar's Goto button object; Update clears it and adds its single entry
    /// again on every refresh tick.
    /// </summary>
    private Dictionary<GameObject, MissionGotoInfo> _miniTaskBarMissionGotos = new Dictionary<GameObject, MissionGotoInfo>();

    /// <summary>
    /// Mission id to progress. MainTaskListNotify resets it to one entry and OnGetItemFinish adds
    /// the next mission; CheckMissionFinished, RefreshMainTask and Update look only at the first
    /// key enumerated.
    /// </summary>
    private Dictionary<int, MissionInfo> _missionInfos = new Dictionary<int, MissionInfo>();

    /// <summary>
    /// Filled by CheckMissionFinished with three entries, conditions 0 to 2 in order; index 0
    /// drives both the panel and the mini task bar text.
    /// </summary>
    private List<ConditionCheckInfo> _conditionCheckInfos = new List<ConditionCheckInfo>();

    /// <summary>
    /// Mission whose start or finish dialogue is playing. It is stored before subscribing to
    /// guideDialogueEnd because the dialogue end callbacks take no argument and need it to know
    /// which mission to act on.
    /// </summary>
    private int m_missionID;

    public int unLockId;

    /// <summary>
    /// Mission whose lead dialogue OnGetItemFinish last handled.
    /// </summary>
    public int m_LeadDialogueMissionID;

    /// <summary>
    /// False while that lead dialogue is playing; true once it ends or when no dialogue could be
    /// started.
    /// </summary>
    public bool m_bLeadDialougeEnd;

    /// <summary>
    /// Dialogue id of that lead dialogue, compared in NotifyDialogueEnd and reset there to -1.
    /// </summary>
    public int m_LeadDialougeID;

    /// <summary>
    /// Latest progress message, kept so OnGetItemFinish can apply it to a mission that is only
    /// added after the message arrived.
    /// </summary>
    private SC_MAIN_TASK_INFO_NTF _mainTaskInfoNtf;

    /// <summary>
    /// Pending new mission, stored only while its id is untracked and consumed by OnGetItemFinish
    /// after the reward tip of the previous mission closes.
    /// </summary>
    private SC_GET_MAIN_TASK_NTF _getMainTaskNtf;

    /// <summary>
    /// Mission the panel currently shows. RefreshMainTask rebuilds only when the tracked mission
    /// differs from it, and OpenPanel sets it to 0 to force a rebuild.
    /// </summary>
    private int _currMissionId;

    /// <summary>
    /// Time.time of the last Update pass that did work, used to run Update's body at most once per
    /// second.
    /// </summary>
    private float _lastTime;

    /// <summary>
    /// Town UI transforms looked up lazily in Update while the town UI is active.
    /// </summary>
    private Transform _redpoint1;

    private Transform _redpoint2;

    /// <summary>
    /// Called with the id of a finished dialogue. Only when it is the lead dialogue and the lead
    /// mission has a goto entry is that entry marked finished; the lead id and end flag are reset
    /// whatever dialogue ended, and MoveToNextDiaolgueNpc then decides whether to walk to the start
    /// or finish NPC.
    /// </summary>
    public void NotifyDialogueEnd(int dialogueID)
    {
        if (this.m_LeadDialougeID == dialogueID && this._missionGotos.ContainsKey(this.m_LeadDialogueMissionID))
        {
            this._missionGotos[this.m_LeadDialogueMissionID].dialogFinish = true;
        }
        this.m_LeadDialougeID = -1;
        this.m_bLeadDialougeEnd = true;
        this.MoveToNextDiaolgueNpc(this.m_LeadDialogueMissionID);
    }

    /// <summary>
    /// Drops all mission progress and goto entries; the cached notify messages, lead dialogue
    /// fields and _currMissionId keep their values.
    /// </summary>
    public void ClearData()
    {
        this._missionInfos.Clear();
        this._missionGotos.Clear();
        this._miniTaskBarMissionGotos.Clear();
    }

    /// <summary>
    /// Handles the server removing a mission. When the removed mission is the one the panel shows,
    /// it shows the reward tip, whose finish callback OnGetItemFinish installs the pending next
    /// mission, and destroys that mission's Get and Goto buttons. The progress entry is removed for
    /// any tracked id; untracked ids are ignored.
    /// </summary>
    public void RemoveMainTaskNotify(SC_REMOVE_MAIN_TASK_NTF netMsg)
    {
        if (this._missionInfos.ContainsKey(netMsg.m_MainTaskID))
        {
            if (netMsg.m_MainTaskID == this._currMissionId)
            {
                // The config table is keyed by mission id; the row supplies the two reward items
                // shown in the tip.
                Mission mission = sdConfDataMgr.Instance().m_missionDB[this._currMissionId] as Mission;
                Singleton<GetItemTips>.Instance.Init("領取成功：", new GetItemTips.ItemInfo[]
                {
                    new GetItemTips.ItemInfo(mission.r0_ItemID, mission.r0_Count, 18446744073709551615uL),
                    new GetItemTips.ItemInfo(mission.r1_ItemID, mission.r1_Count, 18446744073709551615uL)
                }, 2, 0.3f, new GetItemTips.OnFinish(this.OnGetItemFinish), 0, 0, 0);
                Singleton<GetItemTips>.Instance.OpenPanel(false);
                // The buttons are found by the names RefreshMainTask gives its copies, GetBtn or
                // GotoBtn followed by the mission id, so both methods must keep the same naming.
                if (this.m_goWndRoot != null)
                {
                    UnityEngine.Object.Destroy(this.m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GetBtn" + this._currMissionId.ToString()).gameObject);
                    UnityEngine.Object.Destroy(this.m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GotoBtn" + this._currMissionId.ToString()).gameObject);
                    CommonMemmory.ClearResource();
                }
            }
            this._missionInfos.Remove(netMsg.m_MainTaskID);
        }
    }

    /// <summary>
    /// Stores the message even when its mission is not tracked yet, so OnGetItemFinish can apply it
    /// later; for a tracked mission all nine counters are copied, and the next Update tick
    /// re-evaluates the conditions with them.
    /// </summary>
    public void MainTaskInfoNotify(SC_MAIN_TASK_INFO_NTF netMsg)
    {
        this._mainTaskInfoNtf = netMsg;
        if (this._missionInfos.ContainsKey(netMsg.m_MainTasksInfo.m_MainTaskID))
        {
            this._missionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd00 = netMsg.m_MainTasksInfo.m_CD00;
            this._missionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd01 = netMsg.m_MainTasksInfo.m_CD01;
            this._missionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd02 = netMsg.m_MainTasksInfo.m_CD02;
            this._missionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd10 = netMsg.m_MainTasksInfo.m_CD10;
            this._missionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd11 = netMsg.m_MainTasksInfo.m_CD11;
            this._missionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd12 = netMsg.m_MainTasksInfo.m_CD12;
            this._missionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd20 = netMsg.m_MainTasksInfo.m_CD20;
            this._missionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd21 = netMsg.m_MainTasksInfo.m_CD21;
            this._missionInfos[netMsg.m_MainTasksInfo.m_MainTaskID].cd22 = netMsg.m_MainTasksInfo.m_CD22;
        }
    }

    /// <summary>
    /// Only records a mission that is not tracked yet and adds nothing itself; OnGetItemFinish
    /// installs it once the reward tip of the previous mission has finished.
    /// </summary>
    public void GetMainTaskNotify(SC_GET_MAIN_TASK_NTF netMsg)
    {
        if (!this._missionInfos.ContainsKey(netMsg.m_MainTaskID))
        {
            this._getMainTaskNtf = netMsg;
        }
    }

    /// <summary>
    /// Installs the pending mission from _getMainTaskNtf when the reward tip closes. It returns
    /// without change when nothing is pending or the mission is already tracked, so a repeated call
    /// adds no duplicate. After adding the entry it applies the cached progress message if that
    /// message's mission is tracked, then plays the lead dialogue or, when none is configured,
    /// moves on to the next dialogue NPC.
    /// </summary>
    public void OnGetItemFinish()
    {
        if (this._getMainTaskNtf == null)
        {
            return;
        }
        if (this._missionInfos.ContainsKey(this._getMainTaskNtf.m_MainTaskID))
        {
            return;
        }
        BranchMissionPanel.MissionInfo missionInfo = new BranchMissionPanel.MissionInfo();
        missionInfo.missionId = this._getMainTaskNtf.m_MainTaskID;
        this._missionInfos.Add(this._getMainTaskNtf.m_MainTaskID, missionInfo);
        // The progress message may have arrived before the mission was added; copying it here
        // keeps the new mission's counters from starting at zero.
        if (this._mainTaskInfoNtf != null && this._missionInfos.ContainsKey(this._mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID))
        {
            this._missionInfos[this._mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID].cd00 = this._mainTaskInfoNtf.m_MainTasksInfo.m_CD00;
            this._missionInfos[this._mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID].cd01 = this._mainTaskInfoNtf.m_MainTasksInfo.m_CD01;
            this._missionInfos[this._mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID].cd02 = this._mainTaskInfoNtf.m_MainTasksInfo.m_CD02;
            this._missionInfos[this._mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID].cd10 = this._mainTaskInfoNtf.m_MainTasksInfo.m_CD10;
            this._missionInfos[this._mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID].cd11 = this._mainTaskInfoNtf.m_MainTasksInfo.m_CD11;
            this._missionInfos[this._mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID].cd20 = this._mainTaskInfoNtf.m_MainTasksInfo.m_CD20;
            this._missionInfos[this._mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID].cd21 = this._mainTaskInfoNtf.m_MainTasksInfo.m_CD21;
            this._missionInfos[this._mainTaskInfoNtf.m_MainTasksInfo.m_MainTaskID].cd22 = this._mainTaskInfoNtf.m_MainTasksInfo.m_CD22;
        }
        Mission mission = sdConfDataMgr.Instance().m_missionDB[this._getMainTaskNtf.m_MainTaskID] as Mission;
        bool flag = false;
        // A lead dialogue id of 0 means none is configured.
        if (mission.leadDialogue != 0)
        {
            // The character is put in an idle debuff state while the dialogue loads;
            // OnLoadDialogue removes it again.
            sdMovieDialogue sdMovieDialogue = sdGameLevel.instance.AddMovieDialogue();
            if (sdMovieDialogue != null)
            {
                flag = true;
                Singleton<sdGlobalDatabase>.Instance.mainChar.AddDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_IDLE, false);
                sdMovieDialogue.OnLoadDialogue += new OnLoadDialogueEvent(this.OnLoadDialogue);
                sdMovieDialogue.SetMovieInfo(mission.leadDialogue, false, true, Vector3.one, Vector3.zero);
            }
        }
        else
        {
            this.MoveToNextDiaolgueNpc(this._getMainTaskNtf.m_MainTaskID);
        }
        // Both branches record the lead mission and dialogue id and differ only in the end flag.
        // Example: with leadDialogue 0 no movie starts, so m_bLeadDialougeEnd is true and the goto
        // entry is marked finished without waiting for NotifyDialogueEnd.
        if (flag)
        {
            this.m_LeadDialogueMissionID = this._getMainTaskNtf.m_MainTaskID;
            this.m_LeadDialougeID = mission.leadDialogue;
            this.m_bLeadDialougeEnd = false;
        }
        else
        {
            this.m_LeadDialogueMissionID = this._getMainTaskNtf.m_MainTaskID;
            this.m_LeadDialougeID = mission.leadDialogue;
            this.m_bLeadDialougeEnd = true;
        }
        // An entry exists only if RefreshMainTask already built one for this id; otherwise
        // RefreshMainTask copies m_bLeadDialougeEnd itself when it builds the entry.
        if (this._missionGotos.ContainsKey(this._getMainTaskNtf.m_MainTaskID))
        {
            this._missionGotos[this._getMainTaskNtf.m_MainTaskID].dialogFinish = this.m_bLeadDialougeEnd;
        }
        // When unLockId matches the mission the panel shows, the system lock state is checked
        // again.
        if (this.unLockId == this._currMissionId)
        {
            Singleton<sdSystemMgr>.Instance.CheckSystemLock();
        }
    }

    /// <summary>
    /// Walks the player toward the dialogue NPC of a mission, choosing the finish dialogue when all
    /// conditions pass and the start dialogue otherwise. It does nothing while another UI state
    /// owns the screen: an active guide dialogue, a fight UI whose Set child is hidden, a visible
    /// mask panel, the small loading UI, or a guide operation. It also does nothing for untracked
    /// missions or when the chosen dialogue id is 0.
    /// </summary>
    private void MoveToNextDiaolgueNpc(int missionID)
    {
        sdGuideDialogue component = sdGameLevel.instance.gameObject.GetComponent<sdGuideDialogue>();
        if (component != null && component.gameObject != null && component.gameObject.activeInHierarchy)
        {
            return;
        }
        // Only blocks when the fight UI and its Set child both exist and Set is inactive; a
        // missing fight UI or Set child lets the call go on.
        if (Singleton<sdUICharacter>.Instance.GetFightUi() != null && Singleton<sdUICharacter>.Instance.GetFightUi().transform.FindChild("Set") != null && !Singleton<sdUICharacter>.Instance.GetFightUi().transform.FindChild("Set").gameObject.activeInHierarchy)
        {
            return;
        }
        if (Singleton<sdUICharacter>.Instance.maskPanel != null && Singleton<sdUICharacter>.Instance.maskPanel.gameObject.activeSelf)
        {
            return;
        }
        if (sdUILoading.IsSmallLoadingUIActive())
        {
            return;
        }
        if (Singleton<sdGuideMgr>.Instance.isOperation)
        {
            return;
        }
        if (this._missionInfos.ContainsKey(missionID))
        {
            // CheckMissionFinished evaluates the first mission in _missionInfos rather than
            // missionID itself, and refills _conditionCheckInfos as a side effect.
            bool flag = this.CheckMissionFinished();
            Hashtable missionDB = sdConfDataMgr.Instance().m_missionDB;
            if (missionDB.ContainsKey(missionID))
            {
                Mission mission = missionDB[missionID] as Mission;
                if (flag)
                {
                    if (mission.finishDialogue != 0)
                    {
                        this.ShowDialogue(missionID, false);
                    }
                }
                else if (mission.startDialogue != 0)
                {
                    this.ShowDialogue(missionID, true);
                }
            }
        }
    }

    /// <summary>
    /// Handler for the movie dialogue having loaded: it unsubscribes itself so it runs once per
    /// subscription and lifts the idle debuff set in OnGetItemFinish, giving control of the
    /// character back.
    /// </summary>
    private void OnLoadDialogue()
    {
        sdMovieDialogue sdMovieDialogue = sdGameLevel.instance.AddMovieDialogue();
        if (sdMovieDialogue != null)
        {
            sdMovieDialogue.OnLoadDialogue -= new OnLoadDialogueEvent(this.OnLoadDialogue);
            Singleton<sdGlobalDatabase>.Instance.mainChar.RemoveDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_IDLE);
        }
    }

    /// <summary>
    /// Replaces all tracked missions with the single one in the list message and copies its nine
    /// progress counters; after the Clear the containment check always finds the key absent.
    /// </summary>
    public void MainTaskListNotify(SMainTaskInfo mainTaskInfo)
    {
        this._missionInfos.Clear();
        BranchMissionPanel.MissionInfo missionInfo = new BranchMissionPanel.MissionInfo();
        Mission mission = sdConfDataMgr.Instance().m_missionDB[mainTaskInfo.m_MainTaskID] as Mission;
        if (!this._missionInfos.ContainsKey(mainTaskInfo.m_MainTaskID))
        {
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
            this._missionInfos.Add(mainTaskInfo.m_MainTaskID, missionInfo);
        }
    }

    private void Start()
    {
    }

    /// <summary>
    /// Writes the label text and shows one of the mission's two overlapping buttons: Get when the
    /// condition passes, Goto otherwise. Both copies must already exist under Iconframe/BtnRoot
    /// with the mission id suffix, or FindChild returns null.
    /// </summary>
    private void RefreshMissionDescription(GameObject root, string text, bool pass, int missionId)
    {
        if (pass)
        {
            root.GetComponent<UILabel>().text = text;
            this.m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GetBtn" + missionId.ToString()).gameObject.SetActive(true);
            this.m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GotoBtn" + missionId.ToString()).gameObject.SetActive(false);
        }
        else
        {
            root.GetComponent<UILabel>().text = text;
            this.m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GetBtn" + missionId.ToString()).gameObject.SetActive(false);
            this.m_goWndRoot.transform.FindChild("Iconframe/BtnRoot/GotoBtn" + missionId.ToString()).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the description root, turns its Boss marker on for isBoss 1 only, then hands the text
    /// and button state to the overload above.
    /// </summary>
    private void RefreshMissionDescription(GameObject root, BranchMissionPanel.ConditionCheckInfo conditionCheckInfo, int missionId)
    {
        root.SetActive(true);
        if (conditionCheckInfo.isBoss == 1)
        {
            root.transform.FindChild("Boss").gameObject.SetActive(true);
        }
        else
        {
            root.transform.FindChild("Boss").gameObject.SetActive(false);
        }
        this.RefreshMissionDescription(root, conditionCheckInfo.descText, conditionCheckInfo.pass, missionId);
    }

    /// <summary>
    /// Opens the game window where the player works on condition 0, using the values saved in
    /// _missionGotos. A missing entry or condition id 0 does nothing. Level related ids refresh the
    /// world map progress first, and id 3 and the second form of id 4 show a message and stop when
    /// the level is not valid.
    /// </summary>
    private void MissionGoto(int missionID)
    {
        if (!this._missionGotos.ContainsKey(missionID))
        {
            return;
        }
        int conditionId = this._missionGotos[missionID].conditionId;
        if (conditionId == 0)
        {
            return;
        }
        switch (conditionId)
        {
            // Opens the level preparation at the progress returned for index 0.
            case 1:
            {
                sdWorldMapPath.UpdateLevelProgress();
                int levelProgress = sdWorldMapPath.GetLevelProgress(0);
                Singleton<sdUICharacter>.Instance.ShowLevelPrepare(levelProgress);
                break;
            }
            case 2:
                Singleton<sdUICharacter>.Instance.ShowSkillWnd();
                break;
            // Here para0 is a level id used as it stands.
            case 3:
            {
                sdWorldMapPath.UpdateLevelProgress();
                int para = this._missionGotos[missionID].para0;
                if (!sdWorldMapPath.IsLevelValid(para))
                {
                    Singleton<sdUICharacter>.Instance.ShowOkMsg("此戰役未開放！", null, false, 0, true);
                    return;
                }
                Singleton<sdUICharacter>.Instance.ShowLevelPrepare(para);
                break;
            }
            case 4:
            {
                int para2 = this._missionGotos[missionID].para0;
                int para3 = this._missionGotos[missionID].para1;
                // With para0 of 0 the progress at index para1 - 1 is used; example: para1 = 3
                // reads GetLevelProgress(2).
                if (para2 == 0)
                {
                    sdWorldMapPath.UpdateLevelProgress();
                    int levelProgress = sdWorldMapPath.GetLevelProgress(para3 - 1);
                    Singleton<sdUICharacter>.Instance.ShowLevelPrepare(levelProgress);
                }
                else
                {
                    // Builds the level id from para0 (para2 here) and para1 (para3). Worked
                    // example: para2 = 3 and para3 = 2 give ((3 - 1)/4 + 1) * 10 = 10, plus (3 - 1) % 4
                    // + 1 = 3, giving 13; then 13 * 1000 = 13000, plus 10 + 2, giving 13012.
                    // Integer division truncates 2/4 to 0.
                    int levelId = (((para2 - 1) / 4 + 1) * 10 + (para2 - 1) % 4 + 1) * 1000 + 10 + para3;
                    if (!sdWorldMapPath.IsLevelValid(levelId))
                    {
                        Singleton<sdUICharacter>.Instance.ShowOkMsg("此戰役未開放！", null, false, 0, true);
                        return;
                    }
                    Singleton<sdUICharacter>.Instance.ShowLevelPrepare(levelId);
                }
                break;
            }
            case 5:
            case 12:
                Singleton<sdUICharacter>.Instance.ShowRoleWnd(false, false, false);
                break;
            case 6:
                Singleton<sdUICharacter>.Instance.ShowItemUpWnd(true, ItemUpPanel.GemSet);
                break;
            case 7:
                Singleton<sdMallManager>.Instance.ActiveMagicTowerPanel(null);
                break;
            case 8:
                Singleton<sdUIPetControl>.Instance.ActivePetListPnl(null, true, false);
                break;
            case 9:
            case 10:
                Singleton<sdUICharacter>.Instance.ShowFriendWnd();
                break;
            case 11:
            // Example: a level 11 character gets the message and nothing opens; at level 12 the
            // PVP main window opens and a self PVP request is sent.
            case 13:
                if (Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level < 12)
                {
                    Singleton<sdUICharacter>.Instance.ShowOkMsg("人物等級達到12級後開啟競技場系統！", null, false, 0, true);
                    return;
                }
                Singleton<sdUICharacter>.Instance.ShowPVPMain(true);
                // A pending match request is sent once and its flag cleared, so reopening does not
                // send it again.
                if (Singleton<sdPVPManager>.Instance.m_bRequestMatch)
                {
                    sdPVPMsg.Send_CSID_GET_PVP_MATCH_REQ();
                    Singleton<sdPVPManager>.Instance.m_bRequestMatch = false;
                }
                sdPVPMsg.Send_CSID_SELF_PVP_PRO_REQ();
                break;
            case 14:
                Singleton<sdMallManager>.Instance.ActiveMainPanel(null, MallPanel.TabName.TAB_NAME_CHARGE, null);
                break;
            case 15:
                Singleton<sdUICharacter>.Instance.ShowSkillWnd();
                break;
            case 16:
                Singleton<sdUICharacter>.Instance.ShowWorldHero(true);
                break;
            case 17:
                Singleton<ChaosEnterPanel>.Instance.OpenPanel();
                return;
            // Ids 18 to 20 open nothing, and 21 to 24 and 30 return at once.
            case 18:
            case 19:
            case 20:
                break;
            case 21:
            case 22:
            case 23:
            case 24:
                return;
            case 25:
                Singleton<sdUICharacter>.Instance.ShowPTWnd(true, eActivityType.eAT_MD, Vector3.zero, true);
                break;
            case 26:
                Singleton<sdUICharacter>.Instance.ShowPTWnd(true, eActivityType.eAT_PT, Vector3.zero, true);
                break;
            case 27:
                Singleton<sdUICharacter>.Instance.ShowPTWnd(true, eActivityType.eAT_FD, Vector3.zero, true);
                break;
            case 28:
                Singleton<sdUIFmTowerControl>.Instance.ActiveFmTowerWnd(null, -1);
                break;
            case 29:
                Singleton<sdUIFmTowerControl>.Instance.ActiveFmTowerWnd(null, -1);
                break;
            case 30:
                return;
            // A guild DBID of 0 counts as not being in a guild, so only a message line is shown.
            case 31:
                if (Singleton<sdGuildManager>.Instance.m_DBID != 0uL)
                {
                    Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true, false);
                    Singleton<sdUICharacter>.Instance.ShowGuildPrayWnd(true);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);
                }
                break;
            case 32:
                if (Singleton<sdGuildManager>.Instance.m_DBID != 0uL)
                {
                    Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true, false);
                    Singleton<sdUICharacter>.Instance.ShowGuildParty(true);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有加入公會。", MSGCOLOR.Yellow);
                }
                break;
            case 33:
                sdRoleWndButton.MoveToNpc(0);
                break;
        }
    }

    /// <summary>
    /// Click handler of a copied panel Goto button; a disabled UIButton is ignored. The mission id
    /// is the button name after its seven character prefix, so GotoBtn1203 gives 1203, which is why
    /// RefreshMainTask names the copies this way; int.Parse throws when the rest is not numeric.
    /// The start flow begins before the panel closes.
    /// </summary>
    private void OnMissionGoto(GameObject go)
    {
        if (!go.GetComponent<UIButton>().enabled)
        {
            return;
        }
        string text = go.name;
        text = text.Substring(7);
        int misssionID = int.Parse(text);
        this.ShowDialogue(misssionID, true);
        this.ClosePanelImm();
    }

    /// <summary>
    /// Begins the start flow (bStart true) or finish flow of a mission. If the dialogue's first
    /// movie entry names an NPC with a known position and the player is not within 2 units, auto
    /// movement is set toward a point near the NPC and the matching MoveEndCB runs on arrival;
    /// otherwise that callback runs at once. Unknown mission ids do nothing.
    /// </summary>
    private void ShowDialogue(int misssionID, bool bStart)
    {
        Hashtable missionDB = sdConfDataMgr.Instance().m_missionDB;
        if (missionDB.ContainsKey(misssionID))
        {
            Mission mission = missionDB[misssionID] as Mission;
            int num = bStart ? mission.startDialogue : mission.finishDialogue;
            if (num != 0)
            {
                Hashtable movie = sdConfDataMgr.Instance().m_Movie;
                if (movie.ContainsKey(num))
                {
                    stStageMovie stStageMovie = (stStageMovie)movie[num];
                    string npcName = stStageMovie.movieList[0].npcModel;
                    Vector3 zero = Vector3.zero;
                    // zero is passed by ref and receives the NPC position when the lookup
                    // succeeds.
                    bool movieDialogueNpcPos = sdConfDataMgr.Instance().GetMovieDialogueNpcPos(npcName, ref zero);
                    if (movieDialogueNpcPos)
                    {
                        sdHashtable table = sdConfDataMgr.Instance().GetTable("npcposition");
                        if (table.ContainsKey(npcName))
                        {
                            sdHashtable sdHashtable = table[npcName] as sdHashtable;
                            // offsetpos holds three numbers separated by semicolons that are added
                            // to the NPC position; example: 1;0;-2 shifts it by (1, 0, -2). Other
                            // part counts are ignored, and float.Parse throws on a non-numeric
                            // part.
                            string text = sdHashtable["offsetpos"].ToString();
                            string[] array = text.Split(new char[]
                            {
                                ';'
                            });
                            if (array.Length == 3)
                            {
                                zero += new Vector3(float.Parse(array[0]), float.Parse(array[1]), float.Parse(array[2]));
                            }
                        }
                        // Within 2 units the walk is skipped and the callback below runs directly.
                        if (!sdRoleWndButton.IsCloseEnough(zero, Singleton<sdGlobalDatabase>.Instance.mainChar.gameObject.transform.localPosition, 2f))
                        {
                            FingerControl fingerControl = Singleton<sdGlobalDatabase>.Instance.mainChar.AutoFightSystem as FingerControl;
                            if (bStart)
                            {
                                // The mission id travels with the move point and comes back as
                                // cbid in the callback.
                                fingerControl.mPlayerAutoState.SetPoint(sdRoleWndButton.GoNearby(zero, 2f, 2f), fingerControl, new MovePointNotify(this.TaskGo_MoveEndCB), misssionID);
                            }
                            else
                            {
                                fingerControl.mPlayerAutoState.SetPoint(sdRoleWndButton.GoNearby(zero, 2f, 2f), fingerControl, new MovePointNotify(this.TaskFinish_MoveEndCB), misssionID);
                            }
                            return;
                        }
                    }
                }
            }
            // Reached when the mission has no dialogue, its movie is missing, the NPC position is
            // unknown, or the player is already close.
            if (bStart)
            {
                this.TaskGo_MoveEndCB(misssionID);
            }
            else
            {
                this.TaskFinish_MoveEndCB(misssionID);
            }
        }
    }

    private Vector3 GoNearby(Vector3 v, float min, float max)
    {
        float distance = UnityEngine.Random.value * (max - min) + min;
        float angle = (UnityEngine.Random.value - 0.5f) * 360f;
        v.x += distance * Mathf.Cos(angle);
        v.z += distance * Mathf.Sin(angle);
        return v;
    }

    /// <summary>
    /// Runs when the player reaches the start NPC, or at once. A first movie entry of nType 2 skips
    /// the dialogue and goes straight to MissionGoto. Otherwise the player turns toward the NPC,
    /// the start dialogue plays, and MissionGoto waits for TaskGo_DialogueEndCB through
    /// guideDialogueEnd. Missing config or a null dialogue object falls through to MissionGoto
    /// right away.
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
                        this.MissionGoto(cbid);
                        return;
                    }
                    sdMovieDialogue sdMovieDialogue = sdGameLevel.instance.AddMovieDialogue();
                    if (sdMovieDialogue != null)
                    {
                        string npcName = stStageMovie.movieList[0].npcModel;
                        Vector3 zero = Vector3.zero;
                        bool movieDialogueNpcPos = sdConfDataMgr.Instance().GetMovieDialogueNpcPos(npcName, ref zero);
                        if (movieDialogueNpcPos)
                        {
                            // y is zeroed before normalising so the character turns only around
                            // the vertical axis.
                            Vector3 v = zero - Singleton<sdGlobalDatabase>.Instance.mainChar.transform.position;
                            v.y = 0f;
                            v.Normalize();
                            Singleton<sdGlobalDatabase>.Instance.mainChar.spinToTargetDirection(v, true);
                        }
                        sdMovieDialogue.SetMovieInfo(startDialogue, false, true, Vector3.one, Vector3.zero);
                        // Stored before subscribing because the end callback has no parameters and
                        // reads the id from here.
                        this.m_missionID = cbid;
                        sdGameLevel.instance.guideDialogueEnd += new sdGameLevel.OnGuideDialogueEnd(this.TaskGo_DialogueEndCB);
                        return;
                    }
                }
            }
        }
        this.MissionGoto(cbid);
    }

    /// <summary>
    /// Finish side counterpart of TaskGo_MoveEndCB: the end action is the reward request instead of
    /// MissionGoto, with the same nType 2 shortcut and the same fall-through when config or the
    /// dialogue object is missing.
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
                        this.GetTaskRewardReq(cbid);
                        return;
                    }
                    sdMovieDialogue sdMovieDialogue = sdGameLevel.instance.AddMovieDialogue();
                    if (sdMovieDialogue != null)
                    {
                        string npcName = stStageMovie.movieList[0].npcModel;
                        Vector3 zero = Vector3.zero;
                        bool movieDialogueNpcPos = sdConfDataMgr.Instance().GetMovieDialogueNpcPos(npcName, ref zero);
                        if (movieDialogueNpcPos)
                        {
                            Vector3 v = zero - Singleton<sdGlobalDatabase>.Instance.mainChar.transform.position;
                            v.y = 0f;
                            v.Normalize();
                            Singleton<sdGlobalDatabase>.Instance.mainChar.spinToTargetDirection(v, true);
                        }
                        this.m_missionID = cbid;
                        sdMovieDialogue.SetMovieInfo(finishDialogue, false, true, Vector3.one, Vector3.zero);
                        sdGameLevel.instance.guideDialogueEnd += new sdGameLevel.OnGuideDialogueEnd(this.TaskFinish_DialogueEndCB);
                        return;
                    }
                }
            }
        }
        this.GetTaskRewardReq(cbid);
    }

    /// <summary>
    /// Runs on the next guide dialogue end after subscribing, requests the reward for m_missionID
    /// and unsubscribes so it fires once; removing a newly created delegate works because delegate
    /// equality compares target and method.
    /// </summary>
    private void TaskFinish_DialogueEndCB()
    {
        this.GetTaskRewardReq(this.m_missionID);
        sdGameLevel.instance.guideDialogueEnd -= new sdGameLevel.OnGuideDialogueEnd(this.TaskFinish_DialogueEndCB);
    }

    /// <summary>
    /// Start side counterpart: opens the goto window for m_missionID, then unsubscribes.
    /// </summary>
    private void TaskGo_DialogueEndCB()
    {
        this.MissionGoto(this.m_missionID);
        sdGameLevel.instance.guideDialogueEnd -= new sdGameLevel.OnGuideDialogueEnd(this.TaskGo_DialogueEndCB);
    }

    /// <summary>
    /// Sends the reward request and disables the Get button of that mission, found by name across
    /// the scene, so OnGetBtn ignores further clicks until RemoveMainTaskNotify destroys the
    /// button.
    /// </summary>
    private void GetTaskRewardReq(int cbid)
    {
        sdMissionMsg.Send_CS_GET_MAIN_TASK_REWARD_REQ(cbid);
        GameObject gameObject = GameObject.Find("GetBtn" + cbid.ToString());
        if (gameObject != null)
        {
            gameObject.GetComponent<UIButton>().enabled = false;
        }
    }

    /// <summary>
    /// Evaluates one configured condition, returns whether it passes and writes the result into
    /// conditionCheckInfo. Each handled id compares a current value, either server counter cd0 or a
    /// value read live from a manager, with a target from the para values. A pass appends
    /// target/target after the 00FF00 tag, a fail current/target after FFFFFF. Id 0 always passes
    /// with the plain description. Ids 18 to 24, 29, 30 and 31 upward return false without touching
    /// conditionCheckInfo, so such a mission never counts as finished.
    /// </summary>
    private bool CheckCondition(int conditionId, int para0, int para1, int para2, int para3, string desc, int cd0, int cd1, int cd2, ref BranchMissionPanel.ConditionCheckInfo conditionCheckInfo)
    {
        if (conditionId == 0)
        {
            conditionCheckInfo.exist = true;
            conditionCheckInfo.pass = true;
            conditionCheckInfo.descText = desc;
            return true;
        }
        switch (conditionId)
        {
            case 1:
            {
                conditionCheckInfo.exist = true;
                int level = Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level;
                // Example: level 8 with para0 10 fails and yields desc[FFFFFF]  (8/10); level 15
                // passes and shows (10/10), never the actual level.
                if (level >= para0)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para0.ToString(),
                        "/",
                        para0.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    level.ToString(),
                    "/",
                    para0.ToString(),
                    ")"
                });
                return false;
            }
            case 2:
            {
                // Counts learned passive skills whose level is at least para1; para0 is the number
                // required.
                int passiveSkillCount = 0;
                sdHashtable skillList = Singleton<sdGameSkillMgr>.Instance.GetSkillList();
                int count = skillList.Count;
                for (int i = 0; i < count; i++)
                {
                    sdSkillProperty sdSkillProperty = skillList.ValueByIndex(i) as sdSkillProperty;
                    if (sdSkillProperty.IsLearn == 1)
                    {
                        if (sdSkillProperty.byIsPassive == 1)
                        {
                            if (sdSkillProperty.byLevel >= para1)
                            {
                                passiveSkillCount++;
                            }
                        }
                    }
                }
                conditionCheckInfo.exist = true;
                if (passiveSkillCount >= para0)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para0.ToString(),
                        "/",
                        para0.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    passiveSkillCount.ToString(),
                    "/",
                    para0.ToString(),
                    ")"
                });
                return false;
            }
            case 3:
            {
                conditionCheckInfo.exist = true;
                // With para1 of 0 the check is whether level para0 has any stars; otherwise
                // counter cd0 must reach para1.
                if (para1 == 0)
                {
                    if (sdWorldMapPath.GetLevelStar(para0) > 0)
                    {
                        conditionCheckInfo.pass = true;
                        conditionCheckInfo.descText = desc + "[00FF00]  (1/1)";
                        return true;
                    }
                    conditionCheckInfo.pass = false;
                    conditionCheckInfo.descText = desc + "[FFFFFF]  (0/1)";
                    return false;
                }
                else
                {
                    if (cd0 >= para1)
                    {
                        conditionCheckInfo.pass = true;
                        conditionCheckInfo.descText = string.Concat(new string[]
                        {
                            desc,
                            "[00FF00]  (",
                            para1.ToString(),
                            "/",
                            para1.ToString(),
                            ")"
                        });
                        return true;
                    }
                    conditionCheckInfo.pass = false;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[FFFFFF]  (",
                        cd0.ToString(),
                        "/",
                        para1.ToString(),
                        ")"
                    });
                    return false;
                }
            }
            case 4:
                // The target here is para2, while MissionGoto uses para0 and para1 of the same
                // condition to choose the level.
                conditionCheckInfo.exist = true;
                if (cd0 >= para2)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para2.ToString(),
                        "/",
                        para2.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    cd0.ToString(),
                    "/",
                    para2.ToString(),
                    ")"
                });
                return false;
            case 5:
            {
                // Counts items from GetAllItem(2, -1) that meet three minima, quality para0, level
                // para1 and upgrade level para2, where 0 turns a filter off; para3 items are
                // required. Example: para0 0, para1 30, para2 0, para3 2 needs two items of level
                // 30 or more at any quality.
                int itemCount = 0;
                sdGameItemList allItem = Singleton<sdGameItemMgr>.Instance.GetAllItem(2, -1);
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
                        itemCount++;
                    }
                }
                conditionCheckInfo.exist = true;
                if (itemCount >= para3)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para3.ToString(),
                        "/",
                        para3.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    itemCount.ToString(),
                    "/",
                    para3.ToString(),
                    ")"
                });
                return false;
            }
            case 6:
            {
                // Counts inlaid gems across all those items, one per gem whose configured level is
                // at least para1; gem ids with no item config are skipped, and para0 gems are
                // required.
                int gemCount = 0;
                sdGameItemList allItem = Singleton<sdGameItemMgr>.Instance.GetAllItem(2, -1);
                for (int j = 0; j < allItem.Count; j++)
                {
                    sdGameItem sdGameItem = allItem[j];
                    for (int k = 0; k < sdGameItem.gemNum; k++)
                    {
                        int itemId = sdGameItem.gemList[k];
                        sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(itemId);
                        if (itemById != null)
                        {
                            int gemLevel = itemById.Level;
                            if (gemLevel >= para1)
                            {
                                gemCount++;
                            }
                        }
                    }
                }
                conditionCheckInfo.exist = true;
                if (gemCount >= para0)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para0.ToString(),
                        "/",
                        para0.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    gemCount.ToString(),
                    "/",
                    para0.ToString(),
                    ")"
                });
                return false;
            }
            case 7:
                conditionCheckInfo.exist = true;
                if (cd0 >= para1)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para1.ToString(),
                        "/",
                        para1.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    cd0.ToString(),
                    "/",
                    para1.ToString(),
                    ")"
                });
                return false;
            case 8:
            {
                // Same scheme as the item check, applied to pets: minima Up para0, Level para1 and
                // Tupo para2 with 0 meaning no filter, and para3 matching pets required.
                int petCount = 0;
                Dictionary<ulong, sdPetProperty> petList = Singleton<sdNewPetMgr>.Instance.GetPetList();
                using (Dictionary<ulong, sdPetProperty>.Enumerator enumerator = petList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<ulong, sdPetProperty> current = enumerator.Current;
                        sdPetProperty value = current.Value;
                        bool upOk = false;
                        bool levelOk = false;
                        bool tupoOk = false;
                        if (para0 == 0)
                        {
                            upOk = true;
                        }
                        else if (value.Up >= para0)
                        {
                            upOk = true;
                        }
                        if (para1 == 0)
                        {
                            levelOk = true;
                        }
                        else if (value.Level >= para1)
                        {
                            levelOk = true;
                        }
                        if (para2 == 0)
                        {
                            tupoOk = true;
                        }
                        else if (value.Tupo >= para2)
                        {
                            tupoOk = true;
                        }
                        if (tupoOk && levelOk && upOk)
                        {
                            petCount++;
                        }
                    }
                }
                conditionCheckInfo.exist = true;
                if (petCount >= para3)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para3.ToString(),
                        "/",
                        para3.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    petCount.ToString(),
                    "/",
                    para3.ToString(),
                    ")"
                });
                return false;
            }
            case 9:
            {
                conditionCheckInfo.exist = true;
                int friendNum = Singleton<sdFriendMgr>.Instance.GetFriendNum();
                if (friendNum >= para0)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para0.ToString(),
                        "/",
                        para0.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    friendNum.ToString(),
                    "/",
                    para0.ToString(),
                    ")"
                });
                return false;
            }
            case 10:
                conditionCheckInfo.exist = true;
                if (cd0 >= para0)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para0.ToString(),
                        "/",
                        para0.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    cd0.ToString(),
                    "/",
                    para0.ToString(),
                    ")"
                });
                return false;
            case 11:
            // Ids 11, 16 and 17 share one rule: counter cd0 against para1.
            case 16:
            case 17:
                conditionCheckInfo.exist = true;
                if (cd0 >= para1)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para1.ToString(),
                        "/",
                        para1.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    cd0.ToString(),
                    "/",
                    para1.ToString(),
                    ")"
                });
                return false;
            case 12:
                conditionCheckInfo.exist = true;
                if (cd0 >= para1)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para1.ToString(),
                        "/",
                        para1.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    cd0.ToString(),
                    "/",
                    para1.ToString(),
                    ")"
                });
                return false;
            case 13:
                conditionCheckInfo.exist = true;
                if (Singleton<sdPVPManager>.Instance.nMilitaryLevel >= para0)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para0.ToString(),
                        "/",
                        para0.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    Singleton<sdPVPManager>.Instance.nMilitaryLevel.ToString(),
                    "/",
                    para0.ToString(),
                    ")"
                });
                return false;
            case 14:
                conditionCheckInfo.exist = true;
                // The current VIP level is converted to long before being compared with para0.
                if ((long)((ulong)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel) >= (long)para0)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para0.ToString(),
                        "/",
                        para0.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel.ToString(),
                    "/",
                    para0.ToString(),
                    ")"
                });
                return false;
            case 15:
            {
                // Sums the levels of all learned passive skills against para0; example: levels 3,
                // 4 and 5 give 12, which passes a para0 of 12.
                int passiveLevelSum = 0;
                sdHashtable skillList = Singleton<sdGameSkillMgr>.Instance.GetSkillList();
                int count = skillList.Count;
                for (int i = 0; i < count; i++)
                {
                    sdSkillProperty sdSkillProperty = skillList.ValueByIndex(i) as sdSkillProperty;
                    if (sdSkillProperty.IsLearn == 1)
                    {
                        if (sdSkillProperty.byIsPassive == 1)
                        {
                            passiveLevelSum += (int)sdSkillProperty.byLevel;
                        }
                    }
                }
                conditionCheckInfo.exist = true;
                if (passiveLevelSum >= para0)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para0.ToString(),
                        "/",
                        para0.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    passiveLevelSum.ToString(),
                    "/",
                    para0.ToString(),
                    ")"
                });
                return false;
            }
            case 18:
            case 19:
            case 20:
                break;
            case 21:
            case 22:
            case 23:
            case 24:
                return false;
            case 25:
            case 26:
            case 27:
            case 28:
                // Ids 25 to 28 compare counter cd0 with para0.
                conditionCheckInfo.exist = true;
                if (cd0 >= para0)
                {
                    conditionCheckInfo.pass = true;
                    conditionCheckInfo.descText = string.Concat(new string[]
                    {
                        desc,
                        "[00FF00]  (",
                        para0.ToString(),
                        "/",
                        para0.ToString(),
                        ")"
                    });
                    return true;
                }
                conditionCheckInfo.pass = false;
                conditionCheckInfo.descText = string.Concat(new string[]
                {
                    desc,
                    "[FFFFFF]  (",
                    cd0.ToString(),
                    "/",
                    para0.ToString(),
                    ")"
                });
                return false;
            case 29:
                break;
            case 30:
                return false;
            case 31:
            case 32:
            case 33:
            case 34:
            case 35:
            case 36:
            case 37:
            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// Evaluates the three conditions of the first mission enumerated in _missionInfos and returns
    /// true only when all three pass; the loop always leaves on its first pass. Either way it
    /// clears _conditionCheckInfos and adds three entries in condition order. With no tracked
    /// mission it returns false and leaves the list as it was, so index 0 may still hold an earlier
    /// mission's result.
    /// </summary>
    private bool CheckMissionFinished()
    {
        if (this._missionInfos.Count <= 0)
        {
            return false;
        }
        this._conditionCheckInfos.Clear();
        // New result objects on each call, so entries stored by an earlier call keep their values.
        BranchMissionPanel.ConditionCheckInfo c0Check = new BranchMissionPanel.ConditionCheckInfo();
        BranchMissionPanel.ConditionCheckInfo c1Check = new BranchMissionPanel.ConditionCheckInfo();
        BranchMissionPanel.ConditionCheckInfo c2Check = new BranchMissionPanel.ConditionCheckInfo();
        foreach (int current in this._missionInfos.Keys)
        {
            BranchMissionPanel.MissionInfo missionInfo = this._missionInfos[current];
            Mission mission = sdConfDataMgr.Instance().m_missionDB[missionInfo.missionId] as Mission;
            bool c0Passed = false;
            bool c1Passed = false;
            bool c2Passed = false;
            if (this.CheckCondition(mission.c0_Condtion, mission.c0_Para0, mission.c0_Para1, mission.c0_Para2, mission.c0_Para3, mission.TaskDecription0, missionInfo.cd00, missionInfo.cd01, missionInfo.cd02, ref c0Check))
            {
                c0Passed = true;
            }
            if (this.CheckCondition(mission.c1_Condtion, mission.c1_Para0, mission.c1_Para1, mission.c1_Para2, mission.c1_Para3, mission.TaskDecription1, missionInfo.cd10, missionInfo.cd11, missionInfo.cd12, ref c1Check))
            {
                c1Passed = true;
            }
            if (this.CheckCondition(mission.c2_Condtion, mission.c2_Para0, mission.c2_Para1, mission.c2_Para2, mission.c2_Para3, mission.TaskDecription2, missionInfo.cd20, missionInfo.cd21, missionInfo.cd22, ref c2Check))
            {
                c2Passed = true;
            }
            // A condition id of 0 counts as passed, so a mission with fewer than three configured
            // conditions can still finish.
            if (c0Passed && c1Passed && c2Passed)
            {
                this._conditionCheckInfos.Add(c0Check);
                this._conditionCheckInfos.Add(c1Check);
                this._conditionCheckInfos.Add(c2Check);
                return true;
            }
            this._conditionCheckInfos.Add(c0Check);
            this._conditionCheckInfos.Add(c1Check);
            this._conditionCheckInfos.Add(c2Check);
            break;
        }
        return false;
    }

    /// <summary>
    /// Loads the portrait atlas named by userData[0] from UI/NpcPortrait and passes the whole array
    /// through userdata0, so the callback gets the sprite name and target object with the atlas.
    /// </summary>
    public void LoadNpcAtlas(ResLoadDelegate e, object userData)
    {
        object[] array = (object[])userData;
        string npcModel = (string)array[0];
        string prefabPath = "UI/NpcPortrait/" + npcModel;
        ResLoadParams resLoadParams = new ResLoadParams();
        resLoadParams.userdata0 = userData;
        Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(prefabPath, e, resLoadParams, typeof(UIAtlas));
    }

    /// <summary>
    /// Unpacks the array built in RefreshMainTask, model name, sprite name and the sprite's
    /// GameObject, then shows that object with the loaded atlas and sprite name.
    /// </summary>
    private void OnAtlasLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        object[] array = (object[])param.userdata0;
        string item = (string)array[0];
        string spritename = (string)array[1];
        GameObject gameObject = (GameObject)array[2];
        gameObject.SetActive(true);
        gameObject.GetComponent<UISprite>().atlas = (obj as UIAtlas);
        gameObject.GetComponent<UISprite>().spriteName = spritename;
    }

    /// <summary>
    /// Rebuilds the panel and goto entry for the first tracked mission, but only when its id
    /// differs from _currMissionId, so the call every Update tick is cheap. It reads
    /// _conditionCheckInfos[0], filled earlier by CheckMissionFinished. The UI part runs only while
    /// the panel root exists, yet _currMissionId and _missionGotos are updated anyway, so a mission
    /// that changes while the panel is closed is redrawn after OpenPanel resets _currMissionId to
    /// 0.
    /// </summary>
    public void RefreshMainTask()
    {
        foreach (int current in this._missionInfos.Keys)
        {
            BranchMissionPanel.MissionInfo missionInfo = this._missionInfos[current];
            if (missionInfo.missionId != this._currMissionId)
            {
                this._currMissionId = missionInfo.missionId;
                Mission mission = sdConfDataMgr.Instance().m_missionDB[missionInfo.missionId] as Mission;
                if (this.m_goWndRoot != null)
                {
                    this.m_goWndRoot.transform.FindChild("MainFrame/Title/Text").gameObject.SetActive(true);
                    this.m_goWndRoot.transform.FindChild("MainFrame/Title/Text").GetComponent<UILabel>().text = "挑戰：" + mission.TaskName + "！";
                    this.m_goWndRoot.transform.FindChild("Desc").gameObject.SetActive(true);
                    this.m_goWndRoot.transform.FindChild("Desc").GetComponent<UILabel>().text = mission.Taskscript;
                    // TaskPic holds the portrait model and sprite name separated by a colon, so
                    // A:B loads atlas A and shows sprite B; a value with no colon makes array[1]
                    // throw.
                    string[] array = mission.TaskPic.Split(new char[]
                    {
                        ':'
                    });
                    string item = array[0];
                    string text = array[1];
                    GameObject gameObject = this.m_goWndRoot.transform.FindChild("MainFrame/NpcRoot/Npc").gameObject;
                    object[] userData = new object[]
                    {
                        item,
                        text,
                        gameObject
                    };
                    this.LoadNpcAtlas(new ResLoadDelegate(this.OnAtlasLoaded), userData);
                    int r0_ItemID = mission.r0_ItemID;
                    int r0_Count = mission.r0_Count;
                    int r1_ItemID = mission.r1_ItemID;
                    int r1_Count = mission.r1_Count;
                    // A reward item id of 0 means the slot is empty; the name label is prefixed
                    // with the item quality colour as a [hex] tag.
                    if (r0_ItemID != 0)
                    {
                        this.m_goWndRoot.transform.FindChild("Iconframe/$item1").gameObject.SetActive(true);
                        this.m_goWndRoot.transform.FindChild("Iconframe/Item1Name").gameObject.SetActive(true);
                        sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(r0_ItemID);
                        this.m_goWndRoot.transform.FindChild("Iconframe/$item1").GetComponent<sdItemIcon_1>().SetInfo((ulong)r0_ItemID, r0_Count);
                        Color itemQuilityColor = sdConfDataMgr.Instance().GetItemQuilityColor(itemById.Quility);
                        this.m_goWndRoot.transform.FindChild("Iconframe/Item1Name").GetComponent<UILabel>().text = string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(itemQuilityColor)) + itemById.ShowName;
                    }
                    if (r1_ItemID != 0)
                    {
                        this.m_goWndRoot.transform.FindChild("Iconframe/$item2").gameObject.SetActive(true);
                        this.m_goWndRoot.transform.FindChild("Iconframe/Item2Name").gameObject.SetActive(true);
                        sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(r1_ItemID);
                        this.m_goWndRoot.transform.FindChild("Iconframe/$item2").GetComponent<sdItemIcon_1>().SetInfo((ulong)r1_ItemID, r1_Count);
                        Color itemQuilityColor = sdConfDataMgr.Instance().GetItemQuilityColor(itemById.Quility);
                        this.m_goWndRoot.transform.FindChild("Iconframe/Item2Name").GetComponent<UILabel>().text = string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(itemQuilityColor)) + itemById.ShowName;
                    }
                    else
                    {
                        this.m_goWndRoot.transform.FindChild("Iconframe/$item2").gameObject.SetActive(false);
                        this.m_goWndRoot.transform.FindChild("Iconframe/Item2Name").gameObject.SetActive(false);
                    }
                }
                // Only one goto entry is kept, describing condition 0 of the new current mission.
                this._missionGotos.Clear();
                BranchMissionPanel.MissionGotoInfo missionGotoInfo = new BranchMissionPanel.MissionGotoInfo();
                missionGotoInfo.mainTaskID = (int)mission.MainTaskID;
                missionGotoInfo.nextMainTaskID = (int)mission.NextMainTaskID;
                missionGotoInfo.conditionId = mission.c0_Condtion;
                missionGotoInfo.para0 = mission.c0_Para0;
                missionGotoInfo.para1 = mission.c0_Para1;
                missionGotoInfo.para2 = mission.c0_Para2;
                missionGotoInfo.para3 = mission.c0_Para3;
                missionGotoInfo.cd0 = missionInfo.cd00;
                missionGotoInfo.cd1 = missionInfo.cd01;
                missionGotoInfo.cd2 = missionInfo.cd02;
                this._missionGotos.Add(this._currMissionId, missionGotoInfo);
                // Carries the lead dialogue state over when this mission's lead dialogue started
                // before its goto entry existed.
                if (this._currMissionId == this.m_LeadDialogueMissionID)
                {
                    this._missionGotos[this._currMissionId].dialogFinish = this.m_bLeadDialougeEnd;
                }
                if (this.m_goWndRoot != null)
                {
                    // The Get and Goto templates are copied into BtnRoot at the same spot, named
                    // with the mission id; RefreshMissionDescription shows only one of them.
                    // OpenPanel destroys all copies, and RemoveMainTaskNotify destroys those of a
                    // removed mission.
                    GameObject getBtnTemplate = this.m_goWndRoot.transform.FindChild("Iconframe/GetBtn").gameObject;
                    GameObject getBtn = UnityEngine.Object.Instantiate(getBtnTemplate) as GameObject;
                    getBtn.name = "GetBtn" + this._currMissionId.ToString();
                    getBtn.transform.parent = this.m_goWndRoot.transform.FindChild("Iconframe/BtnRoot").gameObject.transform;
                    getBtn.transform.localPosition = new Vector3(155f, 0f, 0f);
                    getBtn.transform.localScale = new Vector3(1f, 1f, 1f);
                    getBtn.SetActive(true);
                    UIEventListener.Get(getBtn).onClick = new UIEventListener.VoidDelegate(this.OnGetBtn);
                    GameObject gotoBtnTemplate = this.m_goWndRoot.transform.FindChild("Iconframe/GotoBtn").gameObject;
                    GameObject gotoBtn = UnityEngine.Object.Instantiate(gotoBtnTemplate) as GameObject;
                    gotoBtn.name = "GotoBtn" + this._currMissionId.ToString();
                    gotoBtn.transform.parent = this.m_goWndRoot.transform.FindChild("Iconframe/BtnRoot").gameObject.transform;
                    gotoBtn.transform.localPosition = new Vector3(155f, 0f, 0f);
                    gotoBtn.transform.localScale = new Vector3(1f, 1f, 1f);
                    gotoBtn.SetActive(true);
                    UIEventListener.Get(gotoBtn).onClick = new UIEventListener.VoidDelegate(this.OnMissionGoto);
                    // isBoss is set on the stored result right before drawing, since
                    // CheckCondition never sets it.
                    this._conditionCheckInfos[0].isBoss = (int)mission.IsBOSS;
                    // Iconframe stays hidden for mission id 20000 only, as Update hides the mini
                    // task bar for that same id.
                    if (this._currMissionId != 20000)
                    {
                        this.m_goWndRoot.transform.FindChild("Iconframe").gameObject.SetActive(true);
                    }
                    else
                    {
                        this.m_goWndRoot.transform.FindChild("Iconframe").gameObject.SetActive(false);
                    }
                    this.RefreshMissionDescription(this.m_goWndRoot.transform.FindChild("Mission").gameObject, this._conditionCheckInfos[0], this._currMissionId);
                }
            }
            break;
        }
    }

    /// <summary>
    /// Mirrors the panel state on the mini task bar: a passed condition shows the Get button and,
    /// when condition 0 is configured, a claim prompt and the red point; an unmet one shows the
    /// Goto button, hides the red point and shows the go prompt. With condition id 0 the passed
    /// state shows the go prompt and no red point.
    /// </summary>
    private void RefreshMiniTaskBarDescription(GameObject root, BranchMissionPanel.ConditionCheckInfo conditionCheckInfo, BranchMissionPanel.MissionInfo missioninfo)
    {
        if (conditionCheckInfo.pass)
        {
            root.transform.FindChild("MiniBranchTaskGetBtn").gameObject.SetActive(true);
            root.transform.FindChild("MiniBranchTaskGotoBtn").gameObject.SetActive(false);
            // Keeps the text before the first full-width parenthesis. When none occurs, descParts[0]
            // is the whole text, colour codes included.
            string[] descParts = conditionCheckInfo.descText.Split(new char[]
            {
                '（'
            });
            root.transform.FindChild("Desc").GetComponent<UILabel>().text = descParts[0];
            Mission mission = sdConfDataMgr.Instance().m_missionDB[missioninfo.missionId] as Mission;
            root.transform.FindChild("State").GetComponent<UILabel>().text = (mission.c0_Condtion == 0) ? "[00ff00]點擊前往" : "[00ff00]前往領取";
            root.transform.FindChild("redpoint").gameObject.SetActive(mission.c0_Condtion != 0);
        }
        else
        {
            root.transform.FindChild("redpoint").gameObject.SetActive(false);
            root.transform.FindChild("MiniBranchTaskGetBtn").gameObject.SetActive(false);
            root.transform.FindChild("MiniBranchTaskGotoBtn").gameObject.SetActive(true);
            string[] descParts = conditionCheckInfo.descText.Split(new char[]
            {
                '（'
            });
            root.transform.FindChild("Desc").GetComponent<UILabel>().text = descParts[0];
            root.transform.FindChild("State").GetComponent<UILabel>().text = "[ffffff]點擊前往";
        }
    }

    /// <summary>
    /// Both mini bar buttons act on _currMissionId, the mission RefreshMainTask last picked, not on
    /// the entry stored for the button.
    /// </summary>
    private void OnMiniTaskBarGetBtn(GameObject go)
    {
        this.ShowDialogue(this._currMissionId, false);
    }

    private void OnMiniTaskBarGotoBtn(GameObject go)
    {
        this.ShowDialogue(this._currMissionId, true);
    }

    /// <summary>
    /// Runs its body at most once a second. While the town UI is active it caches the red point
    /// transforms, re-evaluates the conditions, and either sets up the mini task bar once, hidden
    /// and with button handlers, or refreshes it from the first tracked mission. RefreshMainTask
    /// then runs whenever a mission is tracked, even outside the town UI.
    /// </summary>
    private void Update()
    {
        if (Time.time - this._lastTime < 1f)
        {
            return;
        }
        this._lastTime = Time.time;
        if (Singleton<sdUICharacter>.Instance.GetTownUI() != null)
        {
            if (Singleton<sdUICharacter>.Instance.GetTownUI().activeInHierarchy)
            {
                if (this._redpoint1 == null)
                {
                    this._redpoint1 = Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/left/btn_branchquest/btn_branch/Sprite");
                }
                if (this._redpoint2 == null)
                {
                    this._redpoint2 = Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/left/btn_branchquest2/Sprite");
                }
                // Refills _conditionCheckInfos, which the mini bar and RefreshMainTask read at
                // index 0.
                bool flag = this.CheckMissionFinished();
                // On the tick that first finds the bar it is only hidden and wired; its content
                // appears on the next tick, a second later.
                if (this._miniTaskBar == null)
                {
                    this._miniTaskBar = Singleton<sdUICharacter>.Instance.GetTownUI().transform.FindChild("MainCity/left/btn_branchquest/MiniTaskBar").gameObject;
                    if (this._miniTaskBar.activeInHierarchy)
                    {
                        this._miniTaskBar.SetActive(false);
                    }
                    UIEventListener.Get(this._miniTaskBar.transform.FindChild("MiniBranchTaskGetBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.OnMiniTaskBarGetBtn);
                    UIEventListener.Get(this._miniTaskBar.transform.FindChild("MiniBranchTaskGotoBtn").gameObject).onClick = new UIEventListener.VoidDelegate(this.OnMiniTaskBarGotoBtn);
                }
                else
                {
                    // Only the first tracked mission is shown; both branches break after it.
                    foreach (int current in this._missionInfos.Keys)
                    {
                        BranchMissionPanel.MissionInfo missionInfo = this._missionInfos[current];
                        Mission mission = sdConfDataMgr.Instance().m_missionDB[missionInfo.missionId] as Mission;
                        if (missionInfo.missionId == 20000)
                        {
                            if (this._miniTaskBar.activeInHierarchy)
                            {
                                this._miniTaskBar.SetActive(false);
                            }
                            break;
                        }
                        if (!this._miniTaskBar.activeInHierarchy)
                        {
                            this._miniTaskBar.SetActive(true);
                        }
                        this._miniTaskBar.transform.FindChild("Title").GetComponent<UILabel>().text = "挑戰：" + mission.TaskName + "！";
                        this.RefreshMiniTaskBarDescription(this._miniTaskBar, this._conditionCheckInfos[0], missionInfo);
                        this._miniTaskBarMissionGotos.Clear();
                        BranchMissionPanel.MissionGotoInfo missionGotoInfo = new BranchMissionPanel.MissionGotoInfo();
                        missionGotoInfo.mainTaskID = (int)mission.MainTaskID;
                        missionGotoInfo.nextMainTaskID = (int)mission.NextMainTaskID;
                        missionGotoInfo.conditionId = mission.c0_Condtion;
                        missionGotoInfo.para0 = mission.c0_Para0;
                        missionGotoInfo.para1 = mission.c0_Para1;
                        missionGotoInfo.para2 = mission.c0_Para2;
                        missionGotoInfo.para3 = mission.c0_Para3;
                        missionGotoInfo.cd0 = missionInfo.cd00;
                        missionGotoInfo.cd1 = missionInfo.cd01;
                        missionGotoInfo.cd2 = missionInfo.cd02;
                        // The entry is keyed by the Goto button object and rebuilt on every tick.
                        this._miniTaskBarMissionGotos.Add(this._miniTaskBar.transform.FindChild("MiniBranchTaskGotoBtn").gameObject, missionGotoInfo);
                        break;
                    }
                }
            }
        }
        // Unlike the mini task bar, the panel refresh does not depend on the town UI being active.
        if (this._missionInfos.Count <= 0)
        {
            return;
        }
        this.RefreshMainTask();
    }

    private void OnDestory()
    {
    }

    public void Init()
    {
    }

    private void OnCloseBtn(GameObject go)
    {
        this.ClosePanel();
    }

    /// <summary>
    /// With the prefab already instantiated, it shows the window and resets it to an empty state:
    /// portraits, title, mission text, description and Iconframe are hidden, copied buttons are
    /// destroyed, and _currMissionId and _lastTime become 0, so the next Update tick passes the one
    /// second check and RefreshMainTask rebuilds everything. Without the prefab it loads it behind
    /// the small loading UI, and OnPanelLoaded calls back into this method.
    /// </summary>
    public void OpenPanel()
    {
        this._bWndOpen = true;
        if (this.m_goWndRoot != null)
        {
            this.m_goWndRoot.SetActive(true);
            WndAni.ShowWndAni3(this.m_goWndRoot, 0.2f);
            this._currMissionId = 0;
            if (this.m_goWndRoot.transform.FindChild("MainFrame/NpcRoot").childCount > 0)
            {
                Transform npcRoot = this.m_goWndRoot.transform.FindChild("MainFrame/NpcRoot");
                foreach (Transform npc in npcRoot)
                {
                    npc.gameObject.SetActive(false);
                }
            }
            this.m_goWndRoot.transform.FindChild("MainFrame/Title/Text").gameObject.SetActive(false);
            this.m_goWndRoot.transform.FindChild("Mission").gameObject.SetActive(false);
            this.m_goWndRoot.transform.FindChild("Desc").gameObject.SetActive(false);
            this.m_goWndRoot.transform.FindChild("Iconframe").gameObject.SetActive(false);
            if (this.m_goWndRoot.transform.FindChild("Iconframe/BtnRoot").childCount > 0)
            {
                Transform btnRoot = this.m_goWndRoot.transform.FindChild("Iconframe/BtnRoot");
                foreach (Transform btn in btnRoot)
                {
                    // Unity defers Destroy to the end of the frame, so the children stay in place
                    // while the loop is still enumerating them.
                    UnityEngine.Object.Destroy(btn.gameObject);
                }
                CommonMemmory.ClearResource();
            }
            this._lastTime = 0f;
        }
        else
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60f);
            ResLoadParams resLoadParams = new ResLoadParams();
            resLoadParams.info = "MissionPanel";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/BranchMissionPanel.prefab", new ResLoadDelegate(this.OnPanelLoaded), resLoadParams, typeof(GameObject));
        }
    }

    /// <summary>
    /// Click handler of the copied Get button; once GetTaskRewardReq has disabled its UIButton,
    /// clicks are ignored. It begins the finish flow for _currMissionId and closes the panel.
    /// </summary>
    private void OnGetBtn(GameObject go)
    {
        if (!go.GetComponent<UIButton>().enabled)
        {
            return;
        }
        this.ShowDialogue(this._currMissionId, false);
        this.ClosePanelImm();
    }

    /// <summary>
    /// Hides the small loading UI first so it also goes away when loading fails, then ignores a
    /// null object or a load not tagged MissionPanel. The close button and the grey background both
    /// close the panel, and OpenPanel runs again, now taking its branch for an existing root.
    /// </summary>
    public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60f);
        if (obj == null)
        {
            return;
        }
        if (param.info != "MissionPanel")
        {
            return;
        }
        this.m_goWndRoot = (UnityEngine.Object.Instantiate(obj) as GameObject);
        // Parented to the UI camera; scale and position are then set explicitly, because assigning
        // transform.parent keeps the world values.
        this.m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        this.m_goWndRoot.transform.localScale = new Vector3(1f, 1f, 1f);
        this.m_goWndRoot.transform.localPosition = new Vector3(0f, 0f, 0f);
        this.m_goWndRoot.SetActive(true);
        this._closeBtn = this.m_goWndRoot.transform.FindChild("MainFrame/btn_Close").GetComponent<UIButton>();
        UIEventListener.Get(this._closeBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseBtn);
        GameObject gameObject = this.m_goWndRoot.transform.FindChild("bg_grey").gameObject;
        UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseBtn);
        this.OpenPanel();
    }

    public bool IsOpen()
    {
        return this._bWndOpen;
    }

    /// <summary>
    /// Both close methods clear the open flag and hide the root with HideWndAniImm; with no root
    /// loaded _bWndOpen keeps its value.
    /// </summary>
    public void ClosePanel()
    {
        if (this.m_goWndRoot == null)
        {
            return;
        }
        this._bWndOpen = false;
        WndAni.HideWndAniImm(this.m_goWndRoot, false);
    }

    public void ClosePanelImm()
    {
        if (this.m_goWndRoot == null)
        {
            return;
        }
        this._bWndOpen = false;
        WndAni.HideWndAniImm(this.m_goWndRoot, false);
    }
}
