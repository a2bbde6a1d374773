/*
 * Routes task and day-point network messages to the UI singletons. The task list notify rebuilds
 * MissionPanel2's data and then dispatches each task by its configured TaskType. The single-task
 * notifies fan out to MissionPanel2, BranchMissionPanel and ActivityOnline. Each request sender
 * returns true once the message is handed to SDNetGlobal; replies come back through the registered
 * handlers, for example Send_CS_DP_ALL_INFO_REQ through msg_SC_DP_ALL_INFO_ACK.
 */
using static CliProto;

/// <summary>
/// 任务消息: 主线/日常任务的领取, 进度, 提交通知转给任务界面; 领取任务奖励; 每日龙点信息和龙点宝箱.
/// iDayPointGetItem* 是龙点宝箱奖励预览用的四个物品.
/// </summary>
public class sdMissionMsg
{
	public static int[] iDayPointGetItemTID = new int[4];
	public static int[] iDayPointGetItemCount = new int[4];
	/// <summary>
	/// Four slots each. The UID slots start at ulong.MaxValue, while the TID and count slots start
	/// at 0.
	/// </summary>
	public static ulong[] uuDayPointGetItemUID = new ulong[4] { ulong.MaxValue, ulong.MaxValue, ulong.MaxValue, ulong.MaxValue };

	public static bool init()
	{
		SDGlobal.Log("sdMissionMsg.init");
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MAIN_TASK_LIST_NTF, msg_SC_MAIN_TASK_LIST_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GET_MAIN_TASK_NTF, msg_SC_GET_MAIN_TASK_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MAIN_TASK_INFO_NTF, msg_SC_MAIN_TASK_INFO_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_REMOVE_MAIN_TASK_NTF, msg_SC_REMOVE_MAIN_TASK_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GIFT_RECEIVE_DP_ACK, msg_SC_GIFT_RECEIVE_DP_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_DP_ALL_INFO_ACK, msg_SC_DP_ALL_INFO_ACK);
		return true;
	}

	// 任务列表: 普通(2)/日常(3)给任务界面, 支线(1)和主线给各自的面板, 活动和基金(5)给活动中心
	static void msg_SC_MAIN_TASK_LIST_NTF(int iMsgID, ref CMessage msg)
	{
		SC_MAIN_TASK_LIST_NTF kRecvMsg = (SC_MAIN_TASK_LIST_NTF)msg;
		MissionPanel2 panel = Singleton<MissionPanel2>.Instance;
		// Panel data is reset before the loop, so each list notify replaces the old tasks. The
		// view is refreshed once, after every task has been dispatched.
		panel.InitTaskData();
		for (int i = 0; i < kRecvMsg.m_TaskCount; i++)
		{
			SMainTaskInfo info = kRecvMsg.m_MainTasksInfos[i];
			Mission mission = sdConfDataMgr.Instance().m_missionDB[info.m_MainTaskID] as Mission;
			// Tasks whose id does not resolve to a Mission are skipped.
			if (mission == null)
				continue;
			if (mission.TaskType == 2)
				panel.NormalTaskListNotify(info);
			else if (mission.TaskType == 3)
				panel.EveryTaskListNotify(info);
			else if (mission.TaskType == 1)
				Singleton<BranchMissionPanel>.Instance.MainTaskListNotify(info);
			else if (mission.TaskType == 5)
				Singleton<ActivityOnline>.Instance.ActivityOnlineNotify(info);
			else
				Singleton<MissionPanel>.Instance.MainTaskListNotify(info);
		}
		panel.RefreshViewItem();
	}

	static void msg_SC_GET_MAIN_TASK_NTF(int iMsgID, ref CMessage msg)
	{
		SC_GET_MAIN_TASK_NTF kRecvMsg = (SC_GET_MAIN_TASK_NTF)msg;
		// The same notify goes to all three panels, and each one decides whether the task is its
		// own.
		Singleton<MissionPanel2>.Instance.GetMainTaskNotify(kRecvMsg);
		Singleton<BranchMissionPanel>.Instance.GetMainTaskNotify(kRecvMsg);
		Singleton<ActivityOnline>.Instance.GetMainTaskNotify(kRecvMsg);
	}

	static void msg_SC_MAIN_TASK_INFO_NTF(int iMsgID, ref CMessage msg)
	{
		SC_MAIN_TASK_INFO_NTF kRecvMsg = (SC_MAIN_TASK_INFO_NTF)msg;
		Singleton<MissionPanel2>.Instance.MainTaskInfoNotify(kRecvMsg);
		Singleton<BranchMissionPanel>.Instance.MainTaskInfoNotify(kRecvMsg);
		Singleton<ActivityOnline>.Instance.MainTaskInfoNotity(kRecvMsg);
	}

	static void msg_SC_REMOVE_MAIN_TASK_NTF(int iMsgID, ref CMessage msg)
	{
		SC_REMOVE_MAIN_TASK_NTF kRecvMsg = (SC_REMOVE_MAIN_TASK_NTF)msg;
		Singleton<MissionPanel2>.Instance.RemoveMainTaskNotify(kRecvMsg);
		Singleton<BranchMissionPanel>.Instance.RemoveMainTaskNotify(kRecvMsg);
		Singleton<ActivityOnline>.Instance.RemoveTaskInfoNotity(kRecvMsg);
	}

	//领取任务奖励
	public static bool Send_CS_GET_MAIN_TASK_REWARD_REQ(int iMainTaskID)
	{
		CS_GET_MAIN_TASK_REWARD_REQ kSendMsg = new CS_GET_MAIN_TASK_REWARD_REQ();
		kSendMsg.m_MainTaskID = iMainTaskID;
		SDNetGlobal.SendMessage(kSendMsg);
		// Returns true whether or not the server later accepts the claim; the result comes back in
		// later task notifies.
		return true;
	}

	//领取龙点宝箱
	public static bool Send_CS_GIFT_RECEIVE_DP_REQ(int iGiftID)
	{
		CS_GIFT_RECEIVE_DP_REQ kSendMsg = new CS_GIFT_RECEIVE_DP_REQ();
		kSendMsg.m_GiftID = iGiftID;
		SDNetGlobal.SendMessage(kSendMsg);
		return true;
	}

	static void msg_SC_GIFT_RECEIVE_DP_ACK(int iMsgID, ref CMessage msg)
	{
		// The ack is passed on unchanged; MissionPanel2 checks the result itself.
		Singleton<MissionPanel2>.Instance.CheckGiftReveiveDayPointACK((SC_GIFT_RECEIVE_DP_ACK)msg);
	}

	//龙点信息
	public static bool Send_CS_DP_ALL_INFO_REQ()
	{
		SDNetGlobal.SendMessage(new CS_DP_ALL_INFO_REQ());
		return true;
	}

	static void msg_SC_DP_ALL_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		SC_DP_ALL_INFO_ACK kRecvMsg = (SC_DP_ALL_INFO_ACK)msg;
		MissionPanel2 panel = Singleton<MissionPanel2>.Instance;
		panel.iCurDayPoints = kRecvMsg.m_CurDP;
		panel.mGotDayPointRewardIDs.Clear();
		// Bounded by both the count and the array length. Example: m_GotGiftNum 10 with an array
		// of 8 reads only 8 ids.
		for (int i = 0; i < kRecvMsg.m_GotGiftNum && i < kRecvMsg.m_GotGifts.Length; i++)
		{
			panel.mGotDayPointRewardIDs.Add(kRecvMsg.m_GotGifts[i]);
		}
		// The reward display is refreshed only after the claimed-gift list has been fully rebuilt.
		panel.RefreshDayPointsReward();
	}
}
