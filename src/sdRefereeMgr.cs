/*
 * Singleton cache for the referral system. RefreshRefereeSysPnlInfo copies the server's recommend
 * info into counts, the bound recommender and two task lists, then works out which tabs to show
 * and reopens the window if it exists. The window is made on first use: OpenPanel loads the prefab
 * when m_goWndRoot is null, and OnPanelLoaded instantiates it and calls OpenPanel again, which
 * animates it in and hands it to sdRefereeWnd. Row widgets read tasks back through
 * GetTaskItemFromListByIndex.
 */
using UnityEngine;
using System.Collections.Generic;

public class sdRefereeMgr : Singleton<sdRefereeMgr>
{
	public HeaderProto.SRecommendRole m_RoleReCommendedInfo = new HeaderProto.SRecommendRole();

	public GameObject m_goWndRoot;
	//角色推荐人ID
	public int m_RoleReCommendedID;
	//已经推荐的人数
	public int m_RoleReferIDCount;
	//绑定推荐人数
	public int m_RoleReCommendedIDCount;

	//已经推荐的人数奖励列表大小
	public int m_RoleReferAwardSize;

	//绑定推荐人的人数奖列表大小
	public int m_RoleReCommendedAwardSize;

	//是否显示Tab[推荐的人]
	public bool m_bShowRoleReferTab;
	
	//是否显示Tab[绑定的人]
	public bool m_bShowRoleReCommendedTab;
	
	//是否绑定推荐人
	public bool m_bBindRoleReCommended;

	//是否完成所有的推荐/绑定任务
	public bool m_bFinishedAllTasks;

	/// <summary>
	/// 推荐的好友一级。对于一级任务在缓存数据中，可以实时获取列表中的值。
	/// </summary>
	public List<HeaderProto.SRecommendTask> ReferTaskList = new List<HeaderProto.SRecommendTask>();

	/// <summary>
	/// 绑定推荐人的一级任务，对于一级任务在缓存数据中，可以实时获取列表中的值。
	/// </summary>
	public List<HeaderProto.SRecommendTask> ReCommendedTaskList = new List<HeaderProto.SRecommendTask>();

	/// <summary>
	/// ClearData
	/// 清除缓存数据
	/// </summary>
	public void ClearData()
	{
		// Resets counts, flags and task lists, but keeps m_goWndRoot, m_RoleReCommendedID and
		// m_RoleReCommendedInfo.
		m_RoleReferIDCount = 0;
		m_RoleReCommendedIDCount = 0;
		m_bFinishedAllTasks = false;
		m_bShowRoleReferTab = false;
		m_bShowRoleReCommendedTab = false;
		m_bBindRoleReCommended = false;
		m_RoleReferAwardSize = 0;
		m_RoleReCommendedAwardSize = 0;
		ReferTaskList.Clear();
		ReCommendedTaskList.Clear();
	}
	
	/// <summary>
	/// OnPanelLoaded
	/// </summary>
	/// <param name="param">Parameter.</param>
	/// <param name="obj">Object.</param>
	public void OnPanelLoaded(ResLoadParams param, Object obj)
	{
		// The small loading indicator is turned off before the checks, so a null or unrelated load
		// still hides it.
		sdUILoading.ActiveSmallLoadingUI(false);
		if(obj == null)
		{
			return;
		}
		if(param.info != "RefereeSysWnd")
		{
			return;
		}
		m_goWndRoot = Object.Instantiate(obj) as GameObject;
		// Places the window under the UI camera at unit scale, 12 units below centre.
		m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
		m_goWndRoot.transform.localScale = new Vector3(1f, 1f, 1f);
		
		m_goWndRoot.transform.localPosition = new Vector3(0f,-12f,0f);
		
		// m_goWndRoot is now set, so OpenPanel takes the show branch instead of loading again.
		OpenPanel();
	}
	
	/// <summary>
	/// OpenPanel
	/// </summary>
	public void OpenPanel()
	{
		if(m_goWndRoot != null)
		{
			WndAni.ShowWndAni3(m_goWndRoot);
			sdRefereeWnd sd = m_goWndRoot.GetComponent<sdRefereeWnd>();
			if(sd != null)
			{
				sd.OpenPanel(m_goWndRoot);
			}
		}
		else
		{
			// The loading indicator stays up until OnPanelLoaded runs, and that method accepts
			// only a load whose info is RefereeSysWnd.
			sdUILoading.ActiveSmallLoadingUI(true);
			ResLoadParams loadParam = new ResLoadParams();
			loadParam.info = "RefereeSysWnd";
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home3/RefereeSysWnd.prefab",OnPanelLoaded,loadParam,typeof(GameObject));
		}
	}
	

	/// <summary>
	/// BeShowPanel
	/// </summary>
	/// <param name="beShow">If set to <c>true</c> be show.</param>
	public void BeShowPanel(bool beShow)
	{
		if(beShow)
		{
			if(m_goWndRoot != null)
			{
				WndAni.ShowWndAni3(m_goWndRoot);
			}

		}
		else
		{
			if(m_goWndRoot != null)
			{
				WndAni.HideWndAni3(m_goWndRoot);	
			}
		}
	}

	/// <summary>
	/// Refreshs the referee title tabs.
	/// </summary>
	void RefreshRefereeTitleTabs()
	{
		if(Singleton<sdGlobalDatabase>.Instance.mainChar != null)
		{
			// The referrer tab shows once the level reaches refereeTabOpenLevel. Example: with a
			// limit of 20, level 20 shows it and level 19 does not. With no main character, the
			// flag keeps its old value.
			int openTabLevel = int.Parse(sdConfDataMgr.Instance().GetConfigValue("refereeTabOpenLevel").ToString());
			if(Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= openTabLevel)
			{
				m_bShowRoleReferTab = true;
			}
			else
			{
				m_bShowRoleReferTab = false;
			}
		}
	}
	
	void RefreshOthersTitleTabs()
	{
		if(Singleton<sdGlobalDatabase>.Instance.mainChar != null)
		{
			// Once a recommender is bound, the tab always shows. While unbound, it shows only
			// below recommendedTabLmtLevel: with a limit of 30, level 29 shows it and level 30
			// does not.
			int openTabLevel = int.Parse(sdConfDataMgr.Instance().GetConfigValue("recommendedTabLmtLevel").ToString());
			if(!Singleton<sdRefereeMgr>.Instance.m_bBindRoleReCommended)
			{
				if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= openTabLevel)
				{
					m_bShowRoleReCommendedTab = false;
				}
				else
				{
					m_bShowRoleReCommendedTab = true;
				}
			}
			else
			{
				m_bShowRoleReCommendedTab = true;
			}
		}
	}

	/// <summary>
	/// 在Tips信息里面，是否显示推荐任务奖励图片
	/// </summary>
	/// <returns>Always <c>false</c>.</returns>
	public bool ShowRefereeAwardIcon()
	{
		return false;
	}
	
	/// <summary>
	/// refreshRefereeSysPnlInfo when open RefereeSysPnl
	/// 所有大量数据的请求，在此方法里面。统一数据传递渠道
	/// </summary>
	/// <param name="m_Info">struct info</param>
	public void RefreshRefereeSysPnlInfo(HeaderProto.SRecommendInfo m_Info)
	{
		// The server's recommender task count sizes ReferTaskList, and its recommended task count
		// sizes ReCommendedTaskList. The loops index the server arrays by these counts, so an
		// array shorter than its count throws.
		m_RoleReferIDCount = m_Info.m_RecommendedCount;
		m_RoleReCommendedIDCount = m_Info.m_RecommenderCount;
		m_RoleReferAwardSize = m_Info.m_RecommenderTaskCount;
		m_RoleReCommendedAwardSize = m_Info.m_RecommendedTaskCount;
		ReferTaskList.Clear();
		ReCommendedTaskList.Clear();
		// Any recommender count above zero marks the role as bound and keeps only the first
		// recommender entry. A count of zero leaves the bound flag and the info as they were.
		if(m_RoleReCommendedIDCount > 0)
		{
			m_bBindRoleReCommended = true;
			m_RoleReCommendedInfo = m_Info.m_RecommenderIds[0];
		}
		// ReferTaskList holds the tasks as recommender (m_RecommenderTasks), ReCommendedTaskList
		// those as the recommended one (m_RecommendedTasks), each by its own count.
		for(int index = 0; index < m_RoleReferAwardSize; index++)
		{
			ReferTaskList.Add(m_Info.m_RecommenderTasks[index]);
		}
		
		for(int index = 0; index < m_RoleReCommendedAwardSize; index++)
		{
			ReCommendedTaskList.Add(m_Info.m_RecommendedTasks[index]);
		}
		// The bound flag must be set before this point, because RefreshOthersTitleTabs reads it.
		RefreshRefereeTitleTabs();
		RefreshOthersTitleTabs();
		if(m_goWndRoot != null)
		{
			sdRefereeWnd sd = m_goWndRoot.GetComponent<sdRefereeWnd>();
			if(sd != null)
			{
				sd.OpenPanel(m_goWndRoot);
			}
		}
	}
	
	/// <summary>
	/// GetTaskItemFromListByIndex
	/// </summary>
	/// <param name="typeOfItem">Type.</param>
	/// <param name="index">Index.</param>
	public HeaderProto.SRecommendTask GetTaskItemFromListByIndex(RefereeType typeOfItem,int index)
	{
		// The result is never null: a null list entry gives a fresh default task. Type_Referee
		// reads ReferTaskList, and every other type reads ReCommendedTaskList.
		HeaderProto.SRecommendTask theItem = new HeaderProto.SRecommendTask();
		if(typeOfItem == RefereeType.Type_Referee)
		{
			if(ReferTaskList[index] != null)
			{
				theItem = ReferTaskList[index];
			}
		}
		else
		{
			if(ReCommendedTaskList[index] != null)
			{
				theItem = ReCommendedTaskList[index];
			}
		}
		return theItem;
	}

	/// <summary>
	/// SearchRefereeOnClick
	/// </summary>
	public void SearchRefereeOnClick(string name)
	{
		sdFriendMsg.notifyConfirmQueryReferee(name);
	}

	/// <summary>
	/// AddRefereeOnClick
	/// </summary>
	public void AddRefereeOnClick(int id)
	{
		sdFriendMsg.notifyConfirmRefereeBind(id);
	}
	
	/// <summary>
	/// refreshRefereeInfo
	/// </summary>
	/// <param name="baseInfo">SRoleBaseInfo</param>
	public void RefreshRefereeInfo(HeaderProto.SRoleBaseInfo baseInfo)
	{
		if(m_goWndRoot != null)
		{
			sdRefereeWnd sd = m_goWndRoot.GetComponent<sdRefereeWnd>();
			if(sd != null)
			{
				sd.RefreshRefereeInfo(baseInfo);
			}
		}
	}
}
