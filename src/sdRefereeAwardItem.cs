/*
 * Fills one row of the referee task panel. Given a list type and an index, it gets the task status
 * from sdRefereeMgr. It then shows the task's description, a progress line and three reward icons,
 * all read from the task's config entry. Awake caches the five child objects that the refresh
 * methods use, so ReflashItem must run after it.
 */
using UnityEngine;

public class sdRefereeAwardItem : MonoBehaviour {

	GameObject m_Goal;

	GameObject m_Process;

	GameObject m_Reward0;

	GameObject m_Reward1;

	GameObject m_Reward2;

	RefereeType m_ItemType;

	void Awake () {
		m_Goal = gameObject.transform.FindChild("Label_goal").gameObject;
		m_Process = gameObject.transform.FindChild("Label_process").gameObject;
		m_Reward0 = gameObject.transform.FindChild("reward0").gameObject;
		m_Reward1 = gameObject.transform.FindChild("reward1").gameObject;
		m_Reward2 = gameObject.transform.FindChild("reward2").gameObject;
	}
	
	/// <summary>
	/// 刷新Item条目,RefereeSysPnl界面内的Item
	/// </summary>
	/// <param name="index">条目对应的索引号</param>
	public void ReflashItem(RefereeType type,int index)
	{
		m_ItemType = type;
		// Type_None or index -1 marks an unused slot, and the row is hidden.
		if(type == RefereeType.Type_None || index == -1)
		{
			gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(true);
			// GetTaskItemFromListByIndex returns a default task when the list entry is null, and
			// the list indexer throws for an index outside the list.
			HeaderProto.SRecommendTask taskItem = Singleton<sdRefereeMgr>.Instance.GetTaskItemFromListByIndex(type,index);
			if(taskItem != null)
			{
				//ReflashItemInfo with task item info
				ReflashItemGoal(taskItem);
				
				//ReflashItemIcon with task item info
				ReflashItemIcon(taskItem);
			}
		}
	}
	
	/// <summary>
	/// ReflashItemGoal
	/// </summary>
	/// <param name="taskStatusItem">Task status item.</param>
	void ReflashItemGoal(HeaderProto.SRecommendTask taskStatusItem)
	{
		//Get task item info with taskStatusItem.m_ID
		sdHashtable taskItem = sdConfDataMgr.Instance().GetRefereeSysTaskInfoInfoById(taskStatusItem.m_ID);
		if(taskItem != null)
		{
			if(m_Goal)
			{
				UILabel goalLabel = m_Goal.GetComponent<UILabel>();
				goalLabel.text = taskItem["Description"].ToString();
			}
			
			//get task item process need with id
			if(m_Process)
			{
				UILabel processLabel = m_Process.GetComponent<UILabel>();
				// Progress compares the day's count with the config's c0.Para3, using NGUI [hex]
				// color markup. Example: with a need of 5 and a count of 3, the label shows 3 in
				// red, then /5 in white. A count of 5 or more shows the done text in green.
				int needTnum = int.Parse(taskItem["c0.Para3"].ToString());
				int dayTnum = taskStatusItem.m_Count;
				if(dayTnum >= needTnum)
				{
					processLabel.text = "進度: "+string.Format("[{0}]{1}",sdConfDataMgr.Instance().GetColorHex(Color.green),"已達成");
				}
				else
				{
					processLabel.text = "進度: "+string.Format("[{0}]{1}[{2}]/{3}",sdConfDataMgr.Instance().GetColorHex(Color.red),dayTnum.ToString(),
					                                           sdConfDataMgr.Instance().GetColorHex(Color.white),needTnum.ToString());
				}
			}
		}
	}
	
	void ReflashItemIcon(HeaderProto.SRecommendTask taskStatusItem)
	{
		sdHashtable taskItem = sdConfDataMgr.Instance().GetRefereeSysTaskInfoInfoById(taskStatusItem.m_ID);
		if(taskItem != null)
		{
			// Config rewards ItemTID1..3 with ItemNum1..3 go to reward0..2 in that order, and each
			// of the three slots is filled whatever its ID is.
			int itemId0 = (int)taskItem["ItemTID1"];
			int itemNum0 = (int)taskItem["ItemNum1"];
			int itemId1 = (int)taskItem["ItemTID2"];
			int itemNum1 = (int)taskItem["ItemNum2"];
			int itemId2 = (int)taskItem["ItemTID3"];
			int itemNum2 = (int)taskItem["ItemNum3"];
			
			if(m_Reward0)
			{
				sdItemIcon_1 rewradIcon0 = m_Reward0.GetComponent<sdItemIcon_1>();
				rewradIcon0.SetInfo((ulong)itemId0,itemNum0);
			}
			if(m_Reward1)
			{
				sdItemIcon_1 rewradIcon1 = m_Reward1.GetComponent<sdItemIcon_1>();
				rewradIcon1.SetInfo((ulong)itemId1,itemNum1);
			}
			if(m_Reward2)
			{
				sdItemIcon_1 rewradIcon2 = m_Reward2.GetComponent<sdItemIcon_1>();
				rewradIcon2.SetInfo((ulong)itemId2,itemNum2);
			}	
		}
	}
}
