/*
 * Runs the divine-equipment reroll window. It reads the selected item's random buffs and flattens
 * them into the shared oldConciseIInfoList held by sdDivineEquipMgr. It shows one cloned row icon
 * per entry and lets the player lock entries. Activation stores the item DBID, rebuilds that list,
 * then refreshes icons, lock counts and cost labels in that order. A lock click is first checked
 * against the lock limit from the config row; MarkRndItemLock then writes the flag and recounts.
 * Locked entries are kept as a bit mask in m_uuProtectID.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;

// 神器洗练界面与洗练请求
class sdUIDivineEquipConciseWnd : MonoBehaviour {
	public GameObject m_RandomPropsPnl;	// 随机属性显示面板
	public GameObject m_ConciseCostPnl; // 洗练消耗面板
	public GameObject m_CostStarDust;	// 洗练Stardust 消耗
	public GameObject m_CostGlod;	// 洗练 金币 消耗
	public GameObject m_CostProtectSpell;	// 保护道具 消耗
	public GameObject m_DoConcise;	// 洗练按钮
	public GameObject m_BtnLock;	// 锁定按钮
	public GameObject m_BtnUnLock;	//解锁按钮

	public GameObject m_rdnInfoItem;	// 原始item对象

	public GameObject m_ArrawBar;	// 箭头滑动条
	public GameObject m_preWnd;	//上一个界面

	/// <summary>
	/// The all-ones value means no item is selected, and every method that reads the item returns
	/// early on it.
	/// </summary>
	public ulong  m_uuDBID  = 0xffffffffffffffff;	//当前洗练物品的DBID
	public ulong m_uuProtectID  = 0xffffffffffffffff;	//当前 保护的属性的id  -1为未锁定   1为 第一条 2为第二条 等等  3为第一条加第二条等等
		
	/// <summary>
	/// Keys are ints 0..n-1 in creation order, mapped to the row icon script. Readers wrap it in a
	/// SortedList because Hashtable enumeration order is not the key order.
	/// </summary>
	public Hashtable m_RndPropList = new Hashtable();

	public int m_SelectID = -1;

	public int  m_iRd2Num;		// 获取到的当前神器属性个数

	public  int m_NumOfProtect = 0;	//保护属性个数
	/// <summary>
	/// Set from the config row during the cost refresh, so a lock click compares against the limit
	/// read at the previous refresh.
	/// </summary>
	public  int m_LimitNumOfProtect = 0;	// 当前保护属性上限
////////////////////////////////////////////////////////////////////////////////

	public static bool bIsDivineEquipConcise = false;	// 表示是否通过神器洗练界面打开 神器装备界面
	/////////////////////////////////////////////////////////
	public void ActiveDivineEquipConciseWnd(
									GameObject obj ,
									ulong uuDBID
									)
	{
		// The list must be rebuilt before the refresh below, because the row icons read their text
		// from oldConciseIInfoList.
		m_preWnd = obj;
		m_uuDBID = uuDBID; // 保存当前神器DBID
		bIsDivineEquipConcise = false;	// 刷新后，需要再次点击 重铸按钮，方能关闭 装备界面时，刷新重铸界面

		// Only clears the lock look of existing icons; the bLock flags in the list are not touched
		// here.
		SetAllIconUnLocked();

		RefleshConciseIInfoList();
		ReflashDivineEquipConciseUI();// 刷新神器洗练界面
	}

	// 更新神器洗练界面
	public void ReflashDivineEquipConciseUI(bool play = false)
	{
		// Both values are cleared and then recounted by UpdateProtectNums from the list's bLock
		// flags, so stale counts never survive a refresh.
		m_NumOfProtect = 0;
		m_uuProtectID = 0;

		if(m_uuDBID == 0xffffffffffffffff)
			return;

		if(m_RandomPropsPnl)
		{
			// The count must be read before the rows are built, since it sets how many icons are
			// needed and how many get data.
			GetRD2Num();
			ReflashDivineEquipConciseRandomPropsPnl();
			ReflashConciseRandomPropsPnlAnm(play);
			UpdateProtectNums();
		}

		if(m_ConciseCostPnl)
		{
			// Runs after the recount because the config row that gives the costs is picked by
			// m_NumOfProtect.
			ReflashDivineEquipConciseRandomCostsPnl();
		}
	}

	// 刷新神器洗练随机属性数据面板
	public void ReflashDivineEquipConciseRandomPropsPnl()
	{		
	    int maxCount = m_iRd2Num; // 取得神器装备随机属性个数
		int listNum =  m_RndPropList.Count;
		// Icons are only ever added, never removed, so the list can hold more icons than the
		// current item needs.
		if (maxCount > listNum)
		{
			maxCount = maxCount - listNum;			
			for(int i = 0 ; i < maxCount; i ++)
			{
				GameObject tempIcon = (GameObject)UnityEngine.Object.Instantiate(m_rdnInfoItem);
				tempIcon.transform.parent = m_rdnInfoItem.transform.parent;
				tempIcon.transform.localPosition = m_rdnInfoItem.transform.localPosition;
				tempIcon.transform.localScale = m_rdnInfoItem.transform.localScale;

				Vector3 pos = tempIcon.transform.localPosition;

				// Each new icon sits 70 units below the previous one. With 2 existing icons and 4
				// needed, the clones land 140 and 210 below the template.
				pos.y -= 70*listNum;

				tempIcon.transform.localPosition = pos;

				// The key equals the count before the add, which keeps the keys contiguous from 0.
				m_RndPropList.Add(m_RndPropList.Count, tempIcon.GetComponent<sdUIConciseRdnPropIcon>());
				listNum ++;
			}
		}
		
		IDictionaryEnumerator Enu = new SortedList(m_RndPropList).GetEnumerator();
		for(int i = 0 ; i < m_iRd2Num; i ++)
		{
			int index = i;
			if(Enu.MoveNext())
			{
				sdUIConciseRdnPropIcon script = Enu.Value as sdUIConciseRdnPropIcon;
				// Row i shows list entry i, or an empty info when i is past the end of the list.
				sdConciseIInfo info = GetConciseCmpInfoById(index);
				script.SetInfo(info);
			}

		}
		
		// Icons left over from an item with more entries are blanked with null info.
		while(Enu.MoveNext())
		{
			sdUIConciseRdnPropIcon script = Enu.Value as sdUIConciseRdnPropIcon;
			script.SetInfo(null);
		}

		// The arrow bar is shown only when there are more than five rows.
		if(m_iRd2Num > 5)
		{
			if(m_ArrawBar != null)
			{
				m_ArrawBar.SetActive(true);
			}
		}
		else
		{
			if(m_ArrawBar != null)
			{
				m_ArrawBar.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Plays or stops the row animation on the first m_iRd2Num icons, in key order.
	/// </summary>
	public void ReflashConciseRandomPropsPnlAnm(bool play)
	{
		int maxCount = m_iRd2Num; // 取得神器装备随机属性个数		

		
		IDictionaryEnumerator Enu = new SortedList(m_RndPropList).GetEnumerator();
		for(int i = 0 ; i < maxCount; i ++)
		{
			if(Enu.MoveNext())
			{
				sdUIConciseRdnPropIcon script = Enu.Value as sdUIConciseRdnPropIcon;
				script.PlayAnm(play);
			}
		}
	}

	/// <summary>
	/// Same walk as above, but ends the animation on each shown row.
	/// </summary>
	public void ReflashConciseRandomPropsPnlAnmDestory()
	{
		int maxCount = m_iRd2Num; // 取得神器装备随机属性个数		
		
		IDictionaryEnumerator Enu = new SortedList(m_RndPropList).GetEnumerator();
		for(int i = 0 ; i < maxCount; i ++)
		{
			if(Enu.MoveNext())
			{
				sdUIConciseRdnPropIcon script = Enu.Value as sdUIConciseRdnPropIcon;
				script.PlayAnmDestory();
			}
		}
	}

	// 刷新神器洗练消耗界面 金币  stardust  保护卷数量
	public void ReflashDivineEquipConciseRandomCostsPnl()
	{
		if(m_uuDBID == 0xffffffffffffffff)
			return ;
		sdGameItem item = sdGameItemMgr.Instance.getItem(m_uuDBID);
		
		if(item == null)
			return;

		sdGameLevel levelMgr = sdGameLevel.instance;
		ulong uNumofPs = 0;
		ulong uNumofSd = 0;
		ulong uNumGolds = 0;
		if(sdGlobalDatabase.Instance.mainChar != null)
		{
			sdPlayerProperty mainCharProp = (sdPlayerProperty)sdGlobalDatabase.Instance.mainChar.Property;
			uNumGolds = mainCharProp.NonMoney;
		}
		sdItemProperty prop = null;
		// The config row depends on both the item template and the current lock count, so locking
		// more entries can change every cost shown.
		prop =  sdConfDataMgr.Instance().GetItemById(item.templateID);
		DivineEquipConciseItem conciseItem = null;
		if(prop != null)
		{
			conciseItem = sdConfDataMgr.Instance().GetDivineEquipConciseItem(prop,m_NumOfProtect);
			if(conciseItem != null)
				m_LimitNumOfProtect = conciseItem.iLimitProtectCount;
		}

		//获取当前的Stardust数量
		if(sdGameItemMgr.Instance.hasItem(sdDivineEquipMgr.Instance.starDustId.ToString()))
		{
			// Counts stay 0 when the player holds none of the item.
			uNumofSd = (ulong)sdGameItemMgr.Instance.GetItemCount((int)sdDivineEquipMgr.Instance.starDustId);
		}

		//获取当前的保护卷的数量
		if(sdGameItemMgr.Instance.hasItem(sdDivineEquipMgr.Instance.ccProtectSpellId.ToString()))
		{
			uNumofPs = (ulong)sdGameItemMgr.Instance.GetItemCount((int)sdDivineEquipMgr.Instance.ccProtectSpellId);
		}

		if(conciseItem != null)
		{
			if(m_CostProtectSpell)
			{
				// The config value is turned into ulong through its string form; a negative value
				// would throw here.
				ulong numCostPs = ulong.Parse(conciseItem.iCostProtects.ToString());
				if(uNumofPs < numCostPs)//不足
				{
					// The red tag marks a shortfall and the green tag a sufficient amount, each
					// shown as owned / needed.
					m_CostProtectSpell.GetComponentInChildren<UILabel>().text =  "[ff0000]" + uNumofPs.ToString() + " / " + numCostPs.ToString();
				}
				else
				{
					m_CostProtectSpell.GetComponentInChildren<UILabel>().text =  "[00ff00]" + uNumofPs.ToString() +  " / " + numCostPs.ToString();
				}
			}

			if(m_CostStarDust)
			{
				ulong numCostSd = ulong.Parse(conciseItem.iCostStarDusts.ToString());
				if(uNumofSd < numCostSd)//不足
				{
					m_CostStarDust.GetComponentInChildren<UILabel>().text = "[ff0000]" + uNumofSd.ToString() + " / " + numCostSd.ToString();
				}
				else
				{
					m_CostStarDust.GetComponentInChildren<UILabel>().text = "[00ff00]" + uNumofSd.ToString() + " / " + numCostSd.ToString();
				}
			}

			if(m_CostGlod)
			{
				ulong numCostGold = ulong.Parse(conciseItem.iCostMoney.ToString());
				if(uNumGolds < numCostGold)//不足
				{
					m_CostGlod.GetComponentInChildren<UILabel>().text = "[ff0000]" + uNumGolds.ToString() + " / " + numCostGold.ToString();
				}
				else
				{
					m_CostGlod.GetComponentInChildren<UILabel>().text = "[00ff00]" + uNumGolds.ToString() + " / " + numCostGold.ToString();
				}
			}
		}
		else
		{
			// With no config row every label shows red with a need of 0.
			if(m_CostProtectSpell)
			{
				m_CostProtectSpell.GetComponentInChildren<UILabel>().text = "[ff0000]" + uNumofPs.ToString() + " / 0" ;			
			}
			if(m_CostStarDust)
			{
				m_CostStarDust.GetComponentInChildren<UILabel>().text = "[ff0000]" + uNumofSd.ToString() + " / 0";				
			}
			if(m_CostGlod)
			{
				m_CostGlod.GetComponentInChildren<UILabel>().text = "[ff0000]" + uNumGolds.ToString()  + " / 0";
			}
		}
	}
	
	// 根据当前num 获取 信息   供 显示用
	public sdConciseIInfo GetConciseCmpInfoById(int index)
	{
		// A fresh empty info is returned for out-of-range indexes, so callers never get null.
		sdConciseIInfo info = new sdConciseIInfo();
		//在洗练界面后台 只存储的 原有属性
		if(index < sdDivineEquipMgr.Instance.oldConciseIInfoList.Count)
		{
			info = sdDivineEquipMgr.Instance.oldConciseIInfoList[index];
		}	
		return info;
	}

	// 存储神器装备随机属性个数
	public void  GetRD2Num()
	{
		if(m_uuDBID == 0xffffffffffffffff)
			return ;

		sdGameItem item = sdGameItemMgr.Instance.getItem(m_uuDBID);
		
		if(item == null)
			return;
		// Stays at its previous value when there is no item.
		m_iRd2Num = item.iRDNum2;
	}

	/// <summary>
	/// Builds the shared list in item order: every positive buff ID in iRDList2 can give several
	/// properties, and each property becomes one entry. Entry ids run 0, 1, 2… across all of them.
	/// </summary>
	public void RefleshConciseIInfoList()
	{
		sdGameItem item = sdGameItemMgr.Instance.getItem(m_uuDBID);
		
		if(item == null)
			return;
		sdItemProperty prop = null;
		prop =  sdConfDataMgr.Instance().GetItemById(item.templateID);
		if(prop == null)
			return;
		if (item.iRDNum2 > 0)
		{
			sdHashtable buffDatabase = sdConfDataMgr.Instance().m_Buff;
			if(buffDatabase == null)
				return;
			List<PropertyItem> Props = new List<PropertyItem>();	// 原有属性信息列表
				
			for(int i = 0 ; i < item.iRDNum2; i++)
			{
				int BuffID = item.iRDList2[i];
				
				if (BuffID > 0)
				{
					List<PropertyItem> tempProps = sdConfDataMgr.Instance().GetBuffProperty(BuffID);

					for (int j=0;j<tempProps.Count;j++)
						Props.Add(tempProps[j]);
				}
			}

			int id = 0;

			// The shared list is cleared only after the item, config and buff table checks pass,
			// so a failed check leaves the old entries in place.
			sdDivineEquipMgr.Instance.oldConciseIInfoList.Clear();
			foreach(PropertyItem propItem in Props)
			{
				sdConciseIInfo info = new sdConciseIInfo();
				info.iId = id;
				info.strName = sdConfDataMgr.Instance().GetShowStr( sdActorInterface.BasePropertyName[propItem.propIndex] );
				info.iLevel = propItem.iLevel;
				info.iNum = propItem.iValue;
				sdDivineEquipMgr.Instance.oldConciseIInfoList.Add(info);
				id ++;
			}
		}
	}

	/// <summary>
	/// Resets only the selected look of every icon, in hash order.
	/// </summary>
	public void SetAllIconUnSelected()
	{
		IDictionaryEnumerator Enu = m_RndPropList.GetEnumerator();
		while(Enu.MoveNext())
		{
			if(Enu != null)
			{
				sdUIConciseRdnPropIcon script = Enu.Value as sdUIConciseRdnPropIcon;
				script.SetSelected(false);
			}
		}
	}
	
	public void SetAllIconUnLocked()
	{
		IDictionaryEnumerator Enu = m_RndPropList.GetEnumerator();
		while(Enu.MoveNext())
		{
			if(Enu != null)
			{
				sdUIConciseRdnPropIcon script = Enu.Value as sdUIConciseRdnPropIcon;
				script.SetLocked(false);
			}
		}
	}

	// 更新当前 锁定的属性数量 和  当前 保护属性的变量 选填当前服务器发过来的变量
	public void  UpdateProtectNums()
	{
		// The mask adds 2^i for each locked entry i. Entries 0 and 2 locked gives a count of 2 and
		// a mask of 1 + 4 = 5.
		m_NumOfProtect = 0;
		m_uuProtectID = 0;

		for(int i = 0; i < sdDivineEquipMgr.Instance.oldConciseIInfoList.Count;i ++)
		{
			if(sdDivineEquipMgr.Instance.oldConciseIInfoList[i].bLock)
			{
				m_NumOfProtect ++;
				m_uuProtectID += (ulong)Math.Pow(2,i);
			}
		}
	}

	// 更新实际要发送给服务器的 保护属性变量  2的N次幂相加 之和
	public void updateProtectIDForSend()
	{
		if(m_uuDBID == 0xffffffffffffffff)
			return ;

		sdGameItem item = sdGameItemMgr.Instance.getItem(m_uuDBID);
		
		if(item == null)
			return;
		sdItemProperty prop = null;
		prop =  sdConfDataMgr.Instance().GetItemById(item.templateID);
		if(prop == null)
			return;
		if (item.iRDNum2 > 0)
		{
			sdHashtable buffDatabase = sdConfDataMgr.Instance().m_Buff;
			if(buffDatabase == null)
				return;
			List<PropertyItem> Props = new List<PropertyItem>();	// 原有属性信息列表

			for(int i = 0 ; i < item.iRDNum2; i++)
			{
				int BuffID = item.iRDList2[i];

				if (BuffID > 0)
				{
					List<PropertyItem> tempProps = sdConfDataMgr.Instance().GetBuffProperty(BuffID);

					for (int j=0;j<tempProps.Count;j++)
						Props.Add(tempProps[j]);
				}
			}

			int id = 0;
			m_uuProtectID = 0;
			List<sdConciseIInfo> list = new List<sdConciseIInfo>();
			foreach(PropertyItem propItem in Props)
			{
				string str = sdConfDataMgr.Instance().GetShowStr( sdActorInterface.BasePropertyName[propItem.propIndex] );

				for(int i = 0 ; i < sdDivineEquipMgr.Instance.oldConciseIInfoList.Count; i ++)
				{
					sdConciseIInfo info = sdDivineEquipMgr.Instance.oldConciseIInfoList[i];
					if(info != null)
					{
						if(info.strName == str && info.bLock)
						{
							m_uuProtectID += (ulong)Math.Pow(2,id);
							// Stops at the first matching locked entry, so each property adds its
							// bit at most once.
							break;
						}
					}
				}
				
				id ++;
			}
		}
	}

	// 锁定按钮 发生点击 此方法 更新 数据并刷新 界面
	public void UpdateConciseUiInfoByClick(bool bLocked)
	{
		// The count is changed before the limit check so that the config row fetched below matches
		// the requested lock count.
		if(bLocked)
		{
			m_NumOfProtect ++;

		}
		else
		{
			m_NumOfProtect --;

			if(m_NumOfProtect < 0)
				m_NumOfProtect = 0;
		}

		sdGameItem item = sdGameItemMgr.Instance.getItem( m_uuDBID );
		if ( item == null )
		{
			sdUICharacter.Instance.ShowMsgLine( "神器模板信息不存在！", MSGCOLOR.Yellow );
			return;
		}


		ulong uNumofPs = 0;
		ulong uNumofSd = 0;
		ulong uNumMyGolds = sdGlobalDatabase.Instance.MainCharBaseProp.NonMoney;
		//当前重铸花费
		ulong iCostPs = 0;
		ulong iCostSd = 0;
		ulong iCostGolds = 0;
		//获取当前的 Stardust数量
		if(sdGameItemMgr.Instance.hasItem(sdDivineEquipMgr.Instance.starDustId.ToString()))
		{
			uNumofSd = (ulong)sdGameItemMgr.Instance.GetItemCount((int)sdDivineEquipMgr.Instance.starDustId);
		}
		//获取当前的 保护卷数量
		if(sdGameItemMgr.Instance.hasItem(sdDivineEquipMgr.Instance.ccProtectSpellId.ToString()))
		{
			uNumofPs = (ulong)sdGameItemMgr.Instance.GetItemCount((int)sdDivineEquipMgr.Instance.ccProtectSpellId);
		}
		sdItemProperty prop = null;
		prop =  sdConfDataMgr.Instance().GetItemById(item.templateID);
		DivineEquipConciseItem conciseItem = null;
		if(prop != null && m_NumOfProtect >= 0)
		{
			conciseItem = sdConfDataMgr.Instance().GetDivineEquipConciseItem(prop,m_NumOfProtect);
		}
		if(conciseItem != null)
		{
			iCostPs = ulong.Parse(conciseItem.iCostProtects.ToString());
			iCostSd = ulong.Parse(conciseItem.iCostStarDusts.ToString());
			iCostGolds = ulong.Parse(conciseItem.iCostMoney.ToString());
		}

		// Over the limit, the request is refused and UpdateProtectNums recounts from the unchanged
		// flags, undoing the increment. With a limit of 2 and two locks, a third click gives 3 >
		// 2, the message shows and the count returns to 2.
		if(bLocked && (m_NumOfProtect > m_LimitNumOfProtect))
		{
			// A limit of 0 means this item allows no locks.
			if(m_LimitNumOfProtect == 0)
			{
				sdUICharacter.Instance.ShowMsgLine("該神器無法鎖定！", MSGCOLOR.Yellow);
				UpdateProtectNums();
				return;
			}
			sdUICharacter.Instance.ShowMsgLine("最多只能鎖定" + m_LimitNumOfProtect.ToString() + "條屬性！", MSGCOLOR.Yellow);
			UpdateProtectNums();
			return;
		}
	   
		ReflashDivineEquipConciseRandomCostsPnl();
		// The flag is written only after the limit check passed; MarkRndItemLock then recounts, so
		// the count above is replaced by the real one.
		MarkRndItemLock(bLocked);
	}

	public void MarkRndItemLock(bool bLock = false)
	{
		IDictionaryEnumerator Enu = m_RndPropList.GetEnumerator();
		while(Enu.MoveNext())
		{
			sdUIConciseRdnPropIcon script = Enu.Value as sdUIConciseRdnPropIcon;
			// Only the icon whose m_Id matches the manager's current selection is changed; its
			// m_Id also indexes the shared list.
			if(sdDivineEquipMgr.Instance.curId == script.m_Id ) // 记录下选中的按钮当前 锁定状态
			{
				sdDivineEquipMgr.Instance.oldConciseIInfoList[script.m_Id].bLock = bLock;
				script.SetLocked(bLock);
			}
		}
		UpdateProtectNums();
		ReflashDivineEquipConciseRandomCostsPnl();
	}

	// 刷新按钮显示   锁定 or  解锁
	public  void RefleshBtnpbl()
	{
		// Leaves both buttons unchanged when nothing valid is selected.
		if(sdDivineEquipMgr.Instance.curId >= 0 && sdDivineEquipMgr.Instance.curId < sdDivineEquipMgr.Instance.oldConciseIInfoList.Count)
		{

			if(!sdDivineEquipMgr.Instance.oldConciseIInfoList[sdDivineEquipMgr.Instance.curId].bLock)
			{
				m_BtnLock.SetActive(true);
				m_BtnUnLock.SetActive(false);
			}else
			{
				m_BtnLock.SetActive(false);
				m_BtnUnLock.SetActive(true);
			}
		}
	}
}
