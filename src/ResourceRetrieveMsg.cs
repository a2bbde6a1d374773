/*
 * Singleton state shared by the retrieval panel and its rows: the remaining free and bought
 * amounts, the reward ids and the diamond costs, plus the Clear methods that zero a side once it
 * is claimed. OpenPanel loads the panel prefab when it has not been created yet. OnPanelLoaded
 * then instantiates it under the UI camera, but only on the world map or in the main city, and
 * calls OpenPanel again, which now takes the show path. Two counters report how many reward
 * categories still hold something.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourceRetrieveMsg : Singleton<ResourceRetrieveMsg> 
{
  public GameObject m_goWndRoot;
  /// <summary>
  /// 通用配置
  /// </summary>
	public ulong m_Exp;								// 经验值不会超过2000亿, 用 ulong
	public ulong m_ExpPool;							// 未处理时存储的经验

	public int m_FreeRepute;							// 荣誉值大约也只是几千
	public int m_BuyRepute;
	
	public List<ResourceRetrieveItemType> m_ItemList = new List<ResourceRetrieveItemType>();
	
	public int m_PTReward1ID;
	public int m_PTReward2ID;

	public int m_PTFreeReward1;
	public int m_PTFreeReward2;
	public int m_PTBuyReward1;
	public int m_PTBuyReward2;
	
	public int m_PTBuyRewardCost;
	
	public int m_PVPBuyRewardCost;
	
	public int m_TotleRewardCost;
	
	public int m_NumOfItems;
	
	//修复bug，需要主界面的流程来显示；如果弹框那么会导致runner推送流程混乱
	public bool _isPopWnd;
	
	/// <summary>
	/// Resets every count, cost and the item list, but leaves m_ExpPool and m_goWndRoot as they
	/// are.
	/// </summary>
	public void ClearData()
	{
			m_Exp = 0;
			m_FreeRepute = 0;
			m_BuyRepute = 0;
			m_PVPBuyRewardCost = 0;
	
			m_PTReward1ID = 0;
			m_PTReward2ID = 0;
	
			m_PTFreeReward1 = 0;
			m_PTFreeReward2 = 0;
			m_PTBuyReward1 = 0;
			m_PTBuyReward2 = 0;
			
			m_PTBuyRewardCost = 0;
			
			m_TotleRewardCost = 0;
			
			m_NumOfItems = 0;
			
			m_ItemList.Clear();
	
			_isPopWnd = false;
	}
	
	void Start () 
	{
	    
	}
	
	public void ClearExp()
	{
			m_Exp = 0;
	}
	public void ClearFreeReputation()
	{
			m_FreeRepute = 0;
	}
	public void ClearBuyReputation()
	{
			m_BuyRepute = 0;
			// Clearing the bought side also zeroes its cost, so a later cost label reads 0.
			m_PVPBuyRewardCost = 0;
	}
	public void ClearFreePetStone()
	{
			m_PTFreeReward1 = 0;
			m_PTFreeReward2 = 0;
	}
	public void ClearBuyPetStone()
	{
			m_PTBuyReward1 = 0;
			m_PTBuyReward2 = 0;
			m_PTBuyRewardCost = 0;
	}
	
	public void OnPanelLoaded(ResLoadParams param, Object obj)
	{
		// The loading indicator is hidden first, so every early return below still clears it.
		sdUILoading.ActiveSmallLoadingUI(false,60.0f);
		
		if (null == obj)
		{
			return ;
		}
		
		// Callbacks for any other resource are ignored.
		if (param.info != "ResourceRetrievePanel")
			return;
        if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap 
           && sdGameLevel.instance.levelType != sdGameLevel.LevelType.MainCity)
        {
           return;
        }
        // Created once and reused: later OpenPanel calls find m_goWndRoot set and only show it.
        m_goWndRoot = GameObject.Instantiate(obj) as GameObject;
		m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_goWndRoot.transform.localScale = new Vector3(1f, 1f, 1f);
        m_goWndRoot.transform.localPosition = new Vector3(0, -12f, 0);
        
        OpenPanel();
	}
	
	public void OpenPanel()
	{
        if (m_goWndRoot != null)
		{
			WndAni.ShowWndAni3(m_goWndRoot, 0.0f);
			ResourceRetrievePanel _Panel = m_goWndRoot.GetComponent<ResourceRetrievePanel>();
            if(_Panel != null)
            {
                _Panel.OpenPanel(m_goWndRoot);
                // The flag is set only when the prefab carries a ResourceRetrievePanel component.
                Singleton<ResourceRetrieveMsg>.Instance._isPopWnd = true;
            }
		}
		else
		{
			sdUILoading.ActiveSmallLoadingUI(true,60.0f);
			
			ResLoadParams para = new ResLoadParams();
			para.info = "ResourceRetrievePanel";
			// When the load completes, OnPanelLoaded runs, which instantiates the panel and calls
			// OpenPanel again.
			Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/ResourceRetrievePanel.prefab", OnPanelLoaded, para, typeof(GameObject));
		}
	}
	
	public void ShowResourceRetrievePanel(bool bshow)
	{
        if ( m_goWndRoot )
        {
            if ( bshow )
            {
				m_goWndRoot.SetActive(true);
            }
            else
            {
                // Showing activates the panel immediately, while hiding plays a 0.15-second
                // animation.
                WndAni.HideWndAni3(m_goWndRoot, 0.15f);
            }
        }
	}
	
	// 免费可领取图标数量
	public int GetFreeIconNums()
	{
		int num = 0;
		
		// 免费经验值
		if (m_Exp >0)
		{
			num++;
		}
		
		// 免费声望
		if (m_FreeRepute > 0)
		{
			num++;
		}
		
		// 免费战魂碎片
		if (m_PTFreeReward1 > 0)
		{
			num++;
		}
		
		// 免费战魂觉醒石
		if (m_PTFreeReward2 > 0)
		{
			num++;
		}
		
		return num;
	}
	
	// 钻石可领取图标数量
	public int GetDiamondIconNums()
	{
		// A category counts when either its free or its bought amount is positive. For example,
		// free repute 0 and bought 10 counts 1 here, but 0 in GetFreeIconNums.
		int num = 0;
		
		// 免费经验值
		if (m_Exp >0)
		{
			num++;
		}
		
		// 花费声望
		if (m_FreeRepute > 0 || m_BuyRepute > 0)
		{
			num++;
		}
		
		// 花费战魂碎片
		if (m_PTFreeReward1 > 0 || m_PTBuyReward1 > 0)
		{
			num++;
		}
		
		// 花费战魂觉醒石
		if (m_PTFreeReward2 > 0 || m_PTBuyReward2 > 0)
		{
			num++;
		}
		
		return num;
	}
}
