/*
 * Handles a click by the button's GameObject name, opening the matching window, or shows the lock
 * message instead when the system is locked. Names not listed do nothing. The static helpers give
 * a distance test on the flat plane, a random point near a target on the line toward the main
 * character, and a move-to-NPC call that records the target and opens the mission panel.
 */
using UnityEngine;

/// <summary>
/// 主城界面的系统按钮：按物体名字打开对应的系统；系统未解锁时提示解锁条件。
/// 另有自动寻路到NPC用到的几个静态函数
/// </summary>
public class sdRoleWndButton : MonoBehaviour
{
	public bool mSystemLock = false;				//系统是否未解锁(sdSystemMgr设置)
	public string mSystemLockInfo = string.Empty;	//未解锁时的提示
	public GameObject pushTarget;					//Btn_Push收起/展开的系统按钮栏
	bool m_bPushed = false;

	// 要去的NPC(任务用 MissionPanel2.ms_base + 任务id)，到达后由任务界面处理
	public static int ms_iTargetNpc = 0;

	public void OnClick()
	{
		if (mSystemLock)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(mSystemLockInfo, MSGCOLOR.Yellow);
			return;
		}
		switch (gameObject.name)
		{
			case "Btn_Pvp":
				Singleton<sdUICharacter>.Instance.ShowPVPMain(true);
				break;
			case "sercetshop":
				Singleton<sdUICharacter>.Instance.ShowMysteryShop(true);
				break;
			case "Btn_Act":
				Singleton<ActivityOnline>.Instance.Open();
				break;
			case "Btn_Guild":
				if (Singleton<sdGuildManager>.Instance.m_DBID != 0)
					Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true);
				else
					Singleton<sdUICharacter>.Instance.ShowGuildCreateWnd(true);
				break;
			case "Btn_DoItemup":
				Singleton<sdUICharacter>.Instance.ShowRoleWndItemUp(true);
				break;
			case "Btn_Push":
				// Each press toggles the bar between local x 0 and x 900. The first press moves it
				// to 0.
				m_bPushed = !m_bPushed;
				if (pushTarget != null)
					pushTarget.transform.localPosition = new Vector3(m_bPushed ? 0.0f : 900.0f, 0.0f, 0.0f);
				break;
		}
	}

	// 两点在水平面上的距离不超过fDistance
	public static bool IsCloseEnough(Vector3 vPos1, Vector3 vPos2, float fDistance)
	{
		float dx = vPos1.x - vPos2.x;
		float dz = vPos1.z - vPos2.z;
		// Squared distances are compared, so no square root is needed, and y is ignored. Example:
		// (0,5,0) and (3,0,4) give 25, which is more than 9 for fDistance 3, so the result is
		// false.
		return dx * dx + dz * dz <= fDistance * fDistance;
	}

	// 目标附近的一个点：在目标指向主角的方向上，离目标fMinDistance到fMaxDistance
	public static Vector3 GoNearby(Vector3 vTarget, float fMinDistance, float fMaxDistance)
	{
		Vector3 vSelf = Singleton<sdGlobalDatabase>.Instance.mainChar.gameObject.transform.localPosition;
		Vector3 vDir = vSelf - vTarget;
		vDir.y = 0.0f;
		// If the character stands on the target, world forward is used so that normalizing never
		// gets a zero vector.
		if (vDir.sqrMagnitude < 0.0001f)
			vDir = Vector3.forward;
		float fDistance = Random.Range(fMinDistance, fMaxDistance);
		return vTarget + vDir.normalized * fDistance;
	}

	// 寻路到NPC：记下目标，打开任务面板继续引导
	public static void MoveToNpc(int iNpcID)
	{
		ms_iTargetNpc = iNpcID;
		Singleton<MissionPanel2>.Instance.OpenPanel();
	}
}
