/*
 * Builds the stat-difference rows of an equipment comparison panel. It takes the item being
 * replaced and the item replacing it, works out how each character or pet property would change,
 * and draws one row per changed property under a title, then optional suit description lines. Each
 * call first destroys the rows that the previous call left in m_ObjList, so only the latest
 * comparison is shown. Differences collect in a local list keyed by property index, so main stats,
 * suit tiers and additional properties on one index net into a single value. Rows are laid out
 * downward from titleItem0's y, and the finished rows go to the sdArrowBar on arrawBar.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 装备比较面板里的属性显示
/// </summary>
public class sdEquipCmpProp : MonoBehaviour 
{
	//UI
	public GameObject titleItem0; //<强化属性 等一系列文本对象>
	public GameObject titleItem1; //<套装属性>
	public GameObject titleItem2; //<附加属性>
	public GameObject titleItem3; //<品质属性>
	/// <summary>
	/// Template row cloned for each property that goes up. It needs children named txtTitle, txtNum
	/// and add, and each clone is parented beside it.
	/// </summary>
	public GameObject txtItem0;
	/// <summary>
	/// Template row cloned for each property that goes down, with the same child names as txtItem0.
	/// The number on it is shown without its minus sign.
	/// </summary>
	public GameObject txtItem1;
	/// <summary>
	/// Template line cloned for each suit description. Its txtDesc label's rendered height sets the
	/// spacing to the next line.
	/// </summary>
	public GameObject txtItem2;
	public GameObject txtItem3;
	/// <summary>
	/// Optional object carrying an sdArrowBar. It receives every created row and is switched on
	/// only when the layout cursor ends at or below -50.
	/// </summary>
	public GameObject arrawBar;

	//DATA
	public ulong m_uuOldDBID = ulong.MaxValue;
	/// <summary>
	/// Together with m_uuOldDBID, records the instance IDs of the last compared pair. If either is
	/// ulong.MaxValue, CreatePropUI stops before touching the panel.
	/// </summary>
	public ulong m_uuNewDBID = ulong.MaxValue;
	/// <summary>
	/// Holds every row instantiated by the last call. Both build methods destroy and clear these
	/// rows first, so rows from earlier comparisons never pile up.
	/// </summary>
	public List<GameObject> m_ObjList = new List<GameObject>();

	void Awake()
	{
	}

	void Start () {
	}

	void Update(){

	}

	void OnClick()
	{
	}

	/// <summary>
	/// Shows how swapping the equipped insOld for insNew changes the main character's stats. A null
	/// argument, a MaxValue instance ID, a missing template or a missing buff table returns before
	/// the old rows are destroyed, so the previous comparison stays on screen.
	/// </summary>
	public void CreatePropUI(sdGameItem insOld, sdGameItem insNew)
	{
		if(null == insOld)
		{
			return;
		}
		if(null == insNew)
		{
			return;
		}

		m_uuOldDBID = insOld.instanceID;
		m_uuNewDBID = insNew.instanceID;
		if (m_uuOldDBID == ulong.MaxValue || m_uuNewDBID == ulong.MaxValue)
			return;

		sdItemProperty propOld = null;
		propOld = sdConfDataMgr.Instance().GetItemById(insOld.templateID);
		if (propOld == null)
			return;
		
		sdItemProperty propNew = null;
		propNew = sdConfDataMgr.Instance().GetItemById(insNew.templateID);
		if (propNew == null)
			return;

		sdHashtable buffTable = sdConfDataMgr.Instance().m_Buff;
		if (buffTable == null)
			return;

		//清除旧数据
		foreach (GameObject go in m_ObjList)
		{
			Object.Destroy(go);
		}
		m_ObjList.Clear();
		CommonMemmory.ClearResource();

		// baseLine is the running y cursor for the layout and only decreases: 35 per title, 30 per
		// stat row, and label height plus 10 per suit line.
		int baseLine = (int)titleItem0.transform.localPosition.y;
		int offsetH0 = 35; //标题的offset
		int offsetH1 = 30;  //操作属性条目间的offset
		GameObject item = null;

		//玩家属性
		sdActorProperty actorPropNow = sdGlobalDatabase.Instance.mainChar.GetBaseProperty().Clone();
		sdActorProperty actorPropNew = sdGlobalDatabase.Instance.mainChar.GetBaseProperty().Clone();
		// finalTemp keeps at most one PropertyItem per property index. Every step below first
		// looks for an entry with the same propIndex and adds to it, and appends only when none
		// exists.
		List<PropertyItem> finalTemp = new List<PropertyItem>();
		if (actorPropNow == null)
		{
			return;
		}

		//强化属性(主属性)
		int iProNum = 0;
		// The number of main stats compared follows the new item's class: two for class 5,
		// otherwise one. The old item's MainType2 is read only in that two-stat case.
		if (propNew.Class == 5) //Class=5 为钻石装备
		{
			iProNum = 2;
		}
		else
		{
			iProNum = 1;
		}
		for (int i = 0; i < iProNum; i++)
		{
			int iPropType = propOld.MainType;
			if (0 == i)
			{
				iPropType = propOld.MainType;
			}
			else
			{
				iPropType = propOld.MainType2;
			}
			
			PropertyItem propTempOld = null;
			PropertyItem propTempNew = null;
			// A negative type index means the slot carries no stat, so that side is skipped.
			if (iPropType >= 0)
			{
				//老装备
				int iOldPro = propOld.Get(iPropType); 
				int iOldAddPro = 0;
				if (propNew.Class == 5)
				{
					DivineEquipUpItem eO = null;

					//计算新旧属性值的增量
					iOldPro = propOld.Get(iPropType);
					// The old upgrade bonus is upLevel times MainBase. When upLevel is not zero it
					// is replaced by the base value scaled by the table coefficient in 1/10000
					// units, e.g. base 400 with coefficient 2500 gives 400 * 0.25 = 100. This
					// whole calculation sits in the class 5 branch, so for other new-item classes
					// iOldAddPro stays 0.
					iOldAddPro = insOld.upLevel * propOld.MainBase;
					if (propOld != null && insOld.upLevel != 0)
					{
						eO = sdConfDataMgr.Instance().GetDivineEquipUpItem(propOld, insOld.upLevel);
						int iUpgradeCoe = eO.iUpMainTypeCoe;
						iOldAddPro = (int)(iOldPro * ((float)iUpgradeCoe / 10000f));
					}
				}
				else if (propNew.Class == 3) //武器等级强化属性计算就是基础属性值
				{

				}
				else if (propNew.Class == 4) //防具等级强化属性计算就是基础属性值
				{

				}
				else if (propNew.Class == 100) //宝石等级强化属性计算就是基础属性值
				{

				}
				int iTotalPropOld = iOldPro + iOldAddPro;
				int iTempType = iPropType;
				// The old stat is taken off only when the character currently has a positive value
				// for it. E.g. a character value of 1200 and an old total of 300 leave
				// actorPropNew at 900 and record -300.
				int iCurOldActorProp = actorPropNew.Get(iTempType);
				if(iCurOldActorProp > 0)
				{
					int iTempOldAct = iCurOldActorProp;
					iTempOldAct -= iTotalPropOld;
					actorPropNew.Set(iTempType, iTempOldAct);
					propTempOld = new PropertyItem();
					propTempOld.iIntOrPercent = 0;
					propTempOld.iValue = iTotalPropOld * -1;
					propTempOld.propIndex = iPropType;
					bool hasPropTempOld = false;
					// Merging by propIndex means that two main stats on the same index end up
					// summed in one entry.
					for (int jj = 0; jj < finalTemp.Count; jj++)
					{
						if (finalTemp[jj].propIndex == propTempOld.propIndex)
						{
							hasPropTempOld = true;
							finalTemp[jj].iValue += propTempOld.iValue;
							break;
						}
					}

					if (!hasPropTempOld)
					{
						finalTemp.Add(propTempOld);
					}
				}

			}

			if (0 == i)
			{
				iPropType = propNew.MainType;
			}
			else
			{
				iPropType = propNew.MainType2;
			}
			if (iPropType >= 0)
			{
				//装备
				int iNewPro = propNew.Get(iPropType);
				// The new bonus defaults to upLevel * MainBase for every class, e.g. upLevel 3 and
				// MainBase 20 add 60. Only class 5 with a non-zero upLevel replaces it with the
				// coefficient formula.
				int iNewAddPro = insNew.upLevel * propNew.MainBase;
				if (propNew != null && insNew.upLevel != 0)
				{
					if (propNew.Class == 5)
					{
						DivineEquipUpItem eN = null;
						eN = sdConfDataMgr.Instance().GetDivineEquipUpItem(propNew, insNew.upLevel);
						int iUpgradeCoe = eN.iUpMainTypeCoe;
						iNewAddPro = (int)(iNewPro * ((float)iUpgradeCoe / 10000f));
					}
					else if (propNew.Class == 3) //武器等级强化属性计算就是基础属性值
					{

					}
					else if (propNew.Class == 4) //防具等级强化属性计算就是基础属性值
					{

					}
					else if (propNew.Class == 100) //宝石等级强化属性计算就是基础属性值
					{
						
					}
				}
				int iTotalPro = iNewPro + iNewAddPro;
				int iTempType1 = iPropType;
				int iCurActorProp = actorPropNew.Get(iTempType1);
				// Unlike the old side, the new stat is added whenever its total is non-zero,
				// whatever the character's current value. With the earlier -300 and a new total of
				// 450, the merged entry becomes +150.
				if(iTotalPro != 0)
				{
					int iTempAct = iCurActorProp;
					iTempAct += iTotalPro;
					actorPropNew.Set(iTempType1, iTempAct);
					propTempNew = new PropertyItem();
					propTempNew.iIntOrPercent = 0;
					propTempNew.iValue = iTotalPro;
					propTempNew.propIndex = iPropType;
					bool hasPropTempNew = false;
					for (int jj = 0; jj < finalTemp.Count; jj++)
					{
						if (finalTemp[jj].propIndex == propTempNew.propIndex)
						{
							hasPropTempNew = true;
							finalTemp[jj].iValue += propTempNew.iValue;
							break;
						}
					}

					if (!hasPropTempNew)
					{
						finalTemp.Add(propTempNew);
					}
				}
			}
		}

		//装备是否开启了套装，如果开启了套装，那么还要加上套装属性！！！
		if (propNew.Class == 3) //武器等级强化属性计算就是基础属性值
		{
			//操作老套装的属性
			int iSuitIDOld = propOld.SuitID;
			int iSuitIDNew = propNew.SuitID;
			// Suit tiers are compared only when the new item is class 3 and the two items belong
			// to different suits. With equal suit IDs, no suit tier changes.
			if (iSuitIDOld != iSuitIDNew)
			{
				if (iSuitIDOld > 0) //刚才装备的那件原本属于这个套装ID，但是现在当前操作的装备与这个套装ID不吻合，玩家属性与套装ID有关，将属性中刚才那件装备的套装属性去掉
				{
					int iCase = Singleton<sdGameItemMgr>.Instance.GetEquipSuitNumByID(iSuitIDOld); //因为服务器套装属性加载的时候是按照套装那几件装备的先后顺序来，所以判断套装的件数也要参考装备的顺序
					// iCase is the piece count of that suit reported by the item manager. The nine
					// SuitSapN.SapID columns of the suit row are tier buff IDs. Only index iCase -
					// 1, the tier active at that count, is removed; with 3 pieces, SuitSap3 is
					// taken off.
					sdHashtable suitTable = sdConfDataMgr.Instance().GetTable("dmdssuitconfig.suits");
					if (suitTable == null)
					{
						// Returning here comes after the previous rows were destroyed, so the
						// panel is left with no rows.
						return;
					}

					sdHashtable subSuitTable = (sdHashtable)suitTable[iSuitIDOld];
					if (subSuitTable == null)
					{
						return;
					}
					int[] propTable = new int[9];
					// int.Parse throws when a column is absent or not an integer. A value of 0 or
					// less means that tier has no buff.
					propTable[0] = int.Parse(subSuitTable["SuitSap1.SapID"].ToString());
					propTable[1] = int.Parse(subSuitTable["SuitSap2.SapID"].ToString());
					propTable[2] = int.Parse(subSuitTable["SuitSap3.SapID"].ToString());
					propTable[3] = int.Parse(subSuitTable["SuitSap4.SapID"].ToString());
					propTable[4] = int.Parse(subSuitTable["SuitSap5.SapID"].ToString());
					propTable[5] = int.Parse(subSuitTable["SuitSap6.SapID"].ToString());
					propTable[6] = int.Parse(subSuitTable["SuitSap7.SapID"].ToString());
					propTable[7] = int.Parse(subSuitTable["SuitSap8.SapID"].ToString());
					propTable[8] = int.Parse(subSuitTable["SuitSap9.SapID"].ToString());
					for (int ii = 0; ii < 9; ii++)
					{
						if (propTable[ii] > 0)
						{
							// Tier buff IDs missing from the buff table are skipped.
							SBuffProperty buff = buffTable[propTable[ii]] as SBuffProperty;
							if (buff == null)
							{
								continue;
							}
							//只去掉当前件数对应的那一档套装属性
							if (ii >= iCase -1 && ii < iCase)
							{
								List<PropertyItem> pitemList = sdConfDataMgr.Instance().GetBuffProperty(propTable[ii]);
								for (int jj = 0; jj < pitemList.Count; jj++)
								{
									bool hasPropBuffOld = false;
									for (int mm = 0; mm < finalTemp.Count; mm++)
									{
										if (finalTemp[mm].propIndex == pitemList[jj].propIndex)
										{
											// iIntOrPercent 0 is a flat amount. 1 is a rate in
											// 1/10000 of the character's current value, taken from
											// the unmodified actorPropNow for removals: 2000 with
											// rate 500 gives 2000 * 500 / 10000 = 100, truncated
											// to int.
											if(pitemList[jj].iIntOrPercent == 0)
											{
												finalTemp[mm].iValue -= pitemList[jj].iValue;
											}else if(pitemList[jj].iIntOrPercent == 1)
											{
												int iPropIndex1 = pitemList[jj].propIndex;
												int iCurProp1 = actorPropNow.Get(iPropIndex1);
												float fTemp1 = (float)iCurProp1 * (float)pitemList[jj].iValue / 10000f;
												finalTemp[mm].iValue -= (int)fTemp1;
											}
											hasPropBuffOld = true;
											break;
										}
									}
									if (!hasPropBuffOld)
									{
										// With no existing entry, the buff's own PropertyItem is
										// rewritten in place to the signed flat amount and stored.
										// Later steps that add to this index change that same
										// object.
										if(pitemList[jj].iIntOrPercent == 0)
										{
											pitemList[jj].iValue = pitemList[jj].iValue * -1;
										}else if(pitemList[jj].iIntOrPercent == 1)
										{
											int iPropIndex2 = pitemList[jj].propIndex;
											int iCurProp2 = actorPropNow.Get(iPropIndex2);
											float fTemp2 = (float)iCurProp2 * (float)pitemList[jj].iValue / 10000f;
											pitemList[jj].iValue = (int)fTemp2 * -1;
										}
										finalTemp.Add(pitemList[jj]);
									}
								}
							}
						}
					}
				}
				// From here the new suit is handled, reusing the same variable for its ID.
				iSuitIDOld = iSuitIDNew;
				if (iSuitIDOld > 0) //当前操作的装备属于这个套装ID，将新增件数对应的套装属性加上
				{
					int iCase = Singleton<sdGameItemMgr>.Instance.GetEquipSuitNumByID(iSuitIDOld); //因为服务器套装属性加载的时候是按照套装那几件装备的先后顺序来，所以判断套装的件数也要参考装备的顺序
					sdHashtable suitTable = sdConfDataMgr.Instance().GetTable("dmdssuitconfig.suits");
					if (suitTable == null)
					{
						return;
					}
					
					sdHashtable subSuitTable = (sdHashtable)suitTable[iSuitIDOld];
					if (subSuitTable == null)
					{
						return;
					}
					int[] propTable = new int[9];
					propTable[0] = int.Parse(subSuitTable["SuitSap1.SapID"].ToString());
					propTable[1] = int.Parse(subSuitTable["SuitSap2.SapID"].ToString());
					propTable[2] = int.Parse(subSuitTable["SuitSap3.SapID"].ToString());
					propTable[3] = int.Parse(subSuitTable["SuitSap4.SapID"].ToString());
					propTable[4] = int.Parse(subSuitTable["SuitSap5.SapID"].ToString());
					propTable[5] = int.Parse(subSuitTable["SuitSap6.SapID"].ToString());
					propTable[6] = int.Parse(subSuitTable["SuitSap7.SapID"].ToString());
					propTable[7] = int.Parse(subSuitTable["SuitSap8.SapID"].ToString());
					propTable[8] = int.Parse(subSuitTable["SuitSap9.SapID"].ToString());
					for (int ii = 0; ii < 9; ii++)
					{
						if (propTable[ii] > 0)
						{
							SBuffProperty buff = buffTable[propTable[ii]] as SBuffProperty;
							if (buff == null)
							{
								continue;
							}
							//只加上新增一件后对应的那一档套装属性
							if (ii >= iCase && ii < iCase + 1)
							{
								// The tier at index iCase is added, one above the current piece
								// count, so 3 pieces add SuitSap4. Percentages here are based on
								// actorPropNew, which already holds the main-stat swap.
								List<PropertyItem> pitemList = sdConfDataMgr.Instance().GetBuffProperty(propTable[ii]);
								for (int jj = 0; jj < pitemList.Count; jj++)
								{
									bool hasPropBuffNew = false;
									for (int mm = 0; mm < finalTemp.Count; mm++)
									{
										if (finalTemp[mm].propIndex == pitemList[jj].propIndex)
										{
											if(pitemList[jj].iIntOrPercent == 0)
											{
												finalTemp[mm].iValue += pitemList[jj].iValue;
											}else if(pitemList[jj].iIntOrPercent == 1)
											{
												int iPropIndex4 = pitemList[jj].propIndex;
												int iCurProp4 = actorPropNew.Get(iPropIndex4);
												float fTemp4 = (float)iCurProp4 * (float)pitemList[jj].iValue / 10000f;
												finalTemp[mm].iValue += (int)fTemp4;
											}
											hasPropBuffNew = true;
											break;
										}							
									}
									if (!hasPropBuffNew)
									{
										if(pitemList[jj].iIntOrPercent == 0)
										{
											pitemList[jj].iValue = pitemList[jj].iValue;
										}else if(pitemList[jj].iIntOrPercent == 1)
										{
											int iPropIndex3 = pitemList[jj].propIndex;
											int iCurProp3 = actorPropNew.Get(iPropIndex3);
											float fTemp3 = (float)iCurProp3 * (float)pitemList[jj].iValue / 10000f;
											pitemList[jj].iValue = (int)fTemp3;
										}
										finalTemp.Add(pitemList[jj]);
									}
								}
							}
						}
					}

				}
			}
		}
		else if (propNew.Class == 4) //防具等级强化属性计算就是基础属性值
		{
			
		}

		//去掉附加属性中的属性
		if (insOld.iRDNum2 > 0) //当前操作装备的附加属性数目
		{
			// The first iRDNum2 entries of the old item's iRDList2 are buff IDs whose properties
			// are subtracted, flat or as a rate of actorPropNow. IDs of 0 or below are skipped.
			for (int ii = 0; ii < insOld.iRDNum2; ii++)
			{
				int iTempID = insOld.iRDList2[ii];
				if (iTempID > 0)
				{
					List<PropertyItem> pitemList = sdConfDataMgr.Instance().GetBuffProperty(iTempID);
					for (int jj = 0; jj < pitemList.Count; jj++)
					{
						bool hasPropOldR2 = false;
						for (int mm = 0; mm < finalTemp.Count; mm++)
						{
							if (finalTemp[mm].propIndex == pitemList[jj].propIndex)
							{
								if(pitemList[jj].iIntOrPercent == 0)
								{
									finalTemp[mm].iValue -= pitemList[jj].iValue;
								}else if(pitemList[jj].iIntOrPercent == 1)
								{
									int iPropIndex5 = pitemList[jj].propIndex;
									int iCurProp5 = actorPropNow.Get(iPropIndex5);
									float fTemp5 = (float)iCurProp5 * (float)pitemList[jj].iValue / 10000f;
									finalTemp[mm].iValue -= (int)fTemp5;
								}
								hasPropOldR2 = true;
								break;
							}
						}
						if (!hasPropOldR2)
						{
							if(pitemList[jj].iIntOrPercent == 0)
							{
								pitemList[jj].iValue = pitemList[jj].iValue * -1;
							}else if(pitemList[jj].iIntOrPercent == 1)
							{
								int iPropIndex5 = pitemList[jj].propIndex;
								int iCurProp5 = actorPropNow.Get(iPropIndex5);
								float fTemp5 = (float)iCurProp5 * (float)pitemList[jj].iValue / 10000f;
								pitemList[jj].iValue = (int)fTemp5 * -1;
							}							
							finalTemp.Add(pitemList[jj]);
						}
					}
				}
				
			}
		}

		//加附加属性中的属性
		if (insNew.iRDNum2 > 0) //当前操作装备的附加属性数目
		{
			// The new item's entries are added the same way, with rates taken from actorPropNew. A
			// percentage buff present on both items can therefore net to a non-zero value when the
			// base changed.
			for (int ii = 0; ii < insNew.iRDNum2; ii++)
			{
				int iTempID = insNew.iRDList2[ii];
				if (iTempID > 0)
				{
					List<PropertyItem> pitemList = sdConfDataMgr.Instance().GetBuffProperty(iTempID);
					for (int jj = 0; jj < pitemList.Count; jj++)
					{
						bool hasPropNewR2 = false;
						for (int mm = 0; mm < finalTemp.Count; mm++)
						{
							if (finalTemp[mm].propIndex == pitemList[jj].propIndex)
							{
								if(pitemList[jj].iIntOrPercent == 0)
								{
									finalTemp[mm].iValue += pitemList[jj].iValue;
								}else if(pitemList[jj].iIntOrPercent == 1)
								{
									int iPropIndex6 = pitemList[jj].propIndex;
									int iCurProp6 = actorPropNew.Get(iPropIndex6);
									float fTemp6 = (float)iCurProp6 * (float)pitemList[jj].iValue / 10000f;
									finalTemp[mm].iValue += (int)fTemp6;
								}
								hasPropNewR2 = true;
								break;
							}
						}
						if (!hasPropNewR2)
						{
							if(pitemList[jj].iIntOrPercent == 0)
							{
								pitemList[jj].iValue = pitemList[jj].iValue;
							}else if(pitemList[jj].iIntOrPercent == 1)
							{
								int iPropIndex7 = pitemList[jj].propIndex;
								int iCurProp7 = actorPropNew.Get(iPropIndex7);
								float fTemp7 = (float)iCurProp7 * (float)pitemList[jj].iValue / 10000f;
								pitemList[jj].iValue = (int)fTemp7;
							}							
							finalTemp.Add(pitemList[jj]);
						}
					}
				}

			}
		}

		//强化属性
		if (finalTemp.Count > 0)
		{
			// The stat title is shown whenever finalTemp has entries, even if every net value is
			// zero and no row follows.
			if (titleItem0 != null)
			{
				titleItem0.transform.localPosition = new Vector3(titleItem0.transform.localPosition.x, baseLine, 0);
				titleItem0.SetActive(true);
				baseLine -= offsetH0;
			}

			int iItemNum = 0;
			// tempBaseLine steps down 30 per row across both loops, so decreasing rows sit
			// directly under increasing ones.
			int tempBaseLine = baseLine;
			
			//添加正的
			foreach (PropertyItem it in finalTemp)
			{
				// Zero net changes are skipped by both loops. Positive changes come first using
				// txtItem0, then negatives using txtItem1.
				if (it.iValue <= 0)
				{
					continue;
				}
				// Each clone copies its template's parent, position and scale, then takes only its
				// y from the cursor.
				item = Object.Instantiate(txtItem0) as GameObject;
				item.transform.parent = txtItem0.transform.parent;
				item.transform.localPosition = txtItem0.transform.localPosition;
				item.transform.localScale = txtItem0.transform.localScale;
				Vector3 localP = item.transform.localPosition;
				localP.y = tempBaseLine;
				item.transform.localPosition = localP;
				// The title is the display string for the property's base name looked up by
				// propIndex, so propIndex must be a valid index into BasePropertyName.
				item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[it.propIndex]) + ":";
				item.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = it.iValue.ToString();
				// The add icon sits 2 units right of the title label's measured width, and the
				// number 25 units right of the icon, so long names push both along. The icon's y
				// is 4 here and 1 in the decreasing loop.
				item.transform.FindChild("add").localPosition = new Vector3(item.transform.FindChild("txtTitle").localPosition.x + item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width + 2, 4, 0);
				item.transform.FindChild("txtNum").localPosition = new Vector3(item.transform.FindChild("add").localPosition.x + 25, 0, 0);
				item.SetActive(true);
				m_ObjList.Add(item);
				tempBaseLine -= offsetH1;
				iItemNum++;
			}
			
			//添加负的
			foreach (PropertyItem it in finalTemp)
			{
				if (it.iValue >= 0)
				{
					continue;
				}
				item = Object.Instantiate(txtItem1) as GameObject;
				item.transform.parent = txtItem1.transform.parent;
				item.transform.localPosition = txtItem1.transform.localPosition;
				item.transform.localScale = txtItem1.transform.localScale;
				Vector3 localP = item.transform.localPosition;
				localP.y = tempBaseLine;
				item.transform.localPosition = localP;
				item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[it.propIndex]) + ":";
				// The sign is dropped for display; the direction shows only through the txtItem1
				// template.
				item.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = Mathf.Abs(it.iValue).ToString();
				item.transform.FindChild("add").localPosition = new Vector3(item.transform.FindChild("txtTitle").localPosition.x + item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width + 2, 1, 0);
				item.transform.FindChild("txtNum").localPosition = new Vector3(item.transform.FindChild("add").localPosition.x + 25, 0, 0);
				item.SetActive(true);
				m_ObjList.Add(item);
				tempBaseLine -= offsetH1;
				iItemNum++;
			}
			
			// A 10 unit gap separates the stat rows from the next section.
			baseLine = tempBaseLine - 10;
		}
		else
		{
			if (titleItem0 != null)
			{
				titleItem0.SetActive(false);
			}
		}
		
		
		
		
		//处理装备的套装文本
		if (insNew.iRDNum + insOld.iRDNum > 0)
		{
			// The suit section appears when either item has iRDList entries. Each line moves the
			// cursor by its label's rendered height plus 10, so multi-line descriptions take more
			// room.
			if (titleItem1 != null)
			{
				titleItem1.transform.localPosition = new Vector3(titleItem1.transform.localPosition.x, baseLine, 0);
				titleItem1.SetActive(true);
				baseLine -= offsetH0;
			}
			
			//整理这个套装所有装备所有书写SBuffProperty数据结构体里的说明文本
			for (int ii = 0; ii < insNew.iRDNum; ii++)
			{
				// The new item's buffs are listed first, with the first prefix in a yellow tint,
				// then the old item's, with the second prefix in gray. IDs of 0 or below, or
				// absent from the buff table, produce no line.
				int iTempID = insNew.iRDList[ii];
				if (iTempID > 0)
				{
					SBuffProperty buff = buffTable[iTempID] as SBuffProperty;
					if (buff == null)
					{
						continue;
					}
					item = Object.Instantiate(txtItem2) as GameObject;
					item.transform.parent = txtItem2.transform.parent;
					item.transform.localPosition = txtItem2.transform.localPosition;
					item.transform.localScale = txtItem2.transform.localScale;
					Vector3 localP = item.transform.localPosition;
					localP.y = baseLine;
					item.transform.localPosition = localP;
					item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = "激活: " + buff.szDescription_DESCRIPTION_LEN_;
					item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().color = new Color(1f, 239f / 255f, 57f / 255f, 1f);
					item.SetActive(true);
					m_ObjList.Add(item);
					baseLine = baseLine - item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height - 10;
				}
			}
			for (int ii = 0; ii < insOld.iRDNum; ii++)
			{
				int iTempID = insOld.iRDList[ii];
				if (iTempID > 0)
				{
					SBuffProperty buff = buffTable[iTempID] as SBuffProperty;
					if (buff == null)
					{
						continue;
					}
					item = Object.Instantiate(txtItem2) as GameObject;
					item.transform.parent = txtItem2.transform.parent;
					item.transform.localPosition = txtItem2.transform.localPosition;
					item.transform.localScale = txtItem2.transform.localScale;
					Vector3 localP = item.transform.localPosition;
					localP.y = baseLine;
					item.transform.localPosition = localP;
					item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = "失效: " + buff.szDescription_DESCRIPTION_LEN_;
					item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().color = new Color(180f / 255f, 180f / 255f, 180f / 255f, 1f);
					item.SetActive(true);
					m_ObjList.Add(item);
					baseLine = baseLine - item.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height - 10;
				}
			}
		}
		else
		{
			if (titleItem1 != null)
			{
				titleItem1.SetActive(false);
			}
		}
		
		
		
		// Rows are handed over in creation order: increasing stats, decreasing stats, then suit
		// lines.
		GameObject[] subItemList = new GameObject[m_ObjList.Count];
		for (int ii = 0; ii < m_ObjList.Count; ii++)
		{
			subItemList[ii] = m_ObjList[ii];
		}
		if (arrawBar)
		{
			arrawBar.GetComponent<sdArrowBar>().SetItems(subItemList);
			// The bar shows only when the content reaches -50 or lower. E.g. a title at 0 with two
			// rows ends at 0 - 35 - 60 - 10 = -105, which switches the bar on.
			if (baseLine <= -50)
			{
				arrawBar.SetActive(true);
			} 
			else
			{
				arrawBar.SetActive(false);
			}
		}

	}

	/// <summary>
	/// Pet version of the comparison. insOld is the protocol item record, insNew the pet item, and
	/// the stats belong to the pet template named by insNew.iExcPetID. All its early returns come
	/// before the old rows are destroyed, and it has no suit section.
	/// </summary>
	public void CreatePetPropUI(HeaderProto.SXITEM insOld, sdGamePetItem insNew)
	{
		if(null == insOld)
		{
			return;
		}
		if(null == insNew)
		{
			return;
		}
		sdPetProperty propPet = Singleton<sdNewPetMgr>.Instance.GetPetByTemplateID(insNew.iExcPetID);
		if (propPet == null)
		{
			return;
		}

		sdItemProperty propOld = null;
		propOld = sdConfDataMgr.Instance().GetItemById(insOld.m_TID);
		if (propOld == null)
			return;
		
		sdItemProperty propNew = null;
		propNew = sdConfDataMgr.Instance().GetItemById(insNew.templateID);
		if (propNew == null)
			return;

		// oldPetProperty stays untouched and is the base for removing old percentages.
		// newPetProperty has the old values taken off and the new ones added.
		sdPetProperty newPetProperty = (sdPetProperty)propPet.Clone();
		sdPetProperty oldPetProperty = (sdPetProperty)propPet.Clone();
		List<PropertyItem> finalTemp = new List<PropertyItem>();

		sdHashtable buffTable = sdConfDataMgr.Instance().m_Buff;
		if (buffTable == null)
		{
			return;
		}

		//清除旧数据
		foreach (GameObject go in m_ObjList)
		{
			Object.Destroy(go);
		}
		m_ObjList.Clear();
		CommonMemmory.ClearResource();
		
		int baseLine = (int)titleItem0.transform.localPosition.y;
		int offsetH0 = 35; //标题的offset
		int offsetH1 = 30;  //操作属性条目间的offset
		GameObject item = null;
		
		//强化属性(主属性)
		int iProNum = 2;
		// Two stats are always compared, read from IntExtra1 and IntExtra2. Each side counts only
		// when the new item is class 100.
		for (int i = 0; i < iProNum; i++)
		{
			int iPropType = propOld.IntExtra1;
			if (0 == i)
			{
				iPropType = propOld.IntExtra1;
			}
			else
			{
				iPropType = propOld.IntExtra2;
			}
			
			PropertyItem propTempOld = null;
			PropertyItem propTempNew = null;
			if (iPropType >= 0 && propNew.Class == 100)
			{
				//老装备
				{
					//计算新旧属性值的增量
					int iCurOldPetProp = propOld.Get(iPropType);
					// The old value is subtracted from newPetProperty unconditionally, but a
					// difference is recorded only when the pet's value before subtraction was
					// positive. E.g. pet 500 and old 80 leave 420 and record -80.
					int iTempType = iPropType;
					int iCurOldActorProp = newPetProperty.Get(iTempType);
					int iTempOldAct = iCurOldActorProp;
					iTempOldAct -= iCurOldPetProp;
					newPetProperty.Set(iTempType, iTempOldAct);
					if(iCurOldActorProp > 0)
					{
						propTempOld = new PropertyItem();
						propTempOld.iIntOrPercent = 0;
						propTempOld.iValue = iCurOldPetProp * -1;
						propTempOld.propIndex = iPropType;
						bool hasPropTempOld = false;
						for (int jj = 0; jj < finalTemp.Count; jj++)
						{
							if (finalTemp[jj].propIndex == propTempOld.propIndex)
							{
								hasPropTempOld = true;
								finalTemp[jj].iValue += propTempOld.iValue;
								break;
							}
						}

						if (!hasPropTempOld)
						{
							finalTemp.Add(propTempOld);
						}
					}
				}
				
			}
			
			if (0 == i)
			{
				iPropType = propNew.IntExtra1;
			}
			else
			{
				iPropType = propNew.IntExtra2;
			}
			if (iPropType >= 0 && propNew.Class == 100)
			{
				//装备
				int iNewPro = propNew.Get(iPropType);
				int iTempType1 = iPropType;
				int iCurNewActorProp = newPetProperty.Get(iTempType1);
				// The new value is added only when the pet's value, already reduced by the old
				// item, is still positive. E.g. 420 plus a new 120 gives 540, and a shared entry
				// nets to +40.
				if(iCurNewActorProp > 0)
				{
					int iTempAct = iCurNewActorProp;
					iTempAct += iNewPro;
					newPetProperty.Set(iTempType1, iTempAct);
					propTempNew = new PropertyItem();
					propTempNew.iIntOrPercent = 0;
					propTempNew.iValue = iNewPro;
					propTempNew.propIndex = iPropType;
					bool hasPropTempNew = false;
					for (int jj = 0; jj < finalTemp.Count; jj++)
					{
						if (finalTemp[jj].propIndex == propTempNew.propIndex)
						{
							hasPropTempNew = true;
							finalTemp[jj].iValue += propTempNew.iValue;
							break;
						}
					}
					
					if (!hasPropTempNew)
					{
						finalTemp.Add(propTempNew);
					}
				}
			}

		}

		//去掉附加属性中的属性
		if (insOld.m_RDCount > 0) //当前操作装备的附加属性数目
		{
			for (int ii = 0; ii < insOld.m_RDCount; ii++)
			{
				// The old record's m_RD entries carry buff IDs in m_SID. The first m_RDCount of
				// them are removed, with rates based on oldPetProperty.
				int iTempID = insOld.m_RD[ii].m_SID;
				if (iTempID > 0)
				{
					List<PropertyItem> pitemList = sdConfDataMgr.Instance().GetBuffProperty(iTempID);
					for (int jj = 0; jj < pitemList.Count; jj++)
					{
						bool hasPropOldR2 = false;
						for (int mm = 0; mm < finalTemp.Count; mm++)
						{
							if (finalTemp[mm].propIndex == pitemList[jj].propIndex)
							{
								if(pitemList[jj].iIntOrPercent == 0)
								{
									finalTemp[mm].iValue -= pitemList[jj].iValue;
								}else if(pitemList[jj].iIntOrPercent == 1)
								{
									int iPropIndex5 = pitemList[jj].propIndex;
									int iCurProp5 = oldPetProperty.Get(iPropIndex5);
									float fTemp5 = (float)iCurProp5 * (float)pitemList[jj].iValue / 10000f;
									finalTemp[mm].iValue -= (int)fTemp5;
								}
								hasPropOldR2 = true;
								break;
							}
						}
						if (!hasPropOldR2)
						{
							if(pitemList[jj].iIntOrPercent == 0)
							{
								pitemList[jj].iValue = pitemList[jj].iValue * -1;
							}else if(pitemList[jj].iIntOrPercent == 1)
							{
								int iPropIndex5 = pitemList[jj].propIndex;
								int iCurProp5 = oldPetProperty.Get(iPropIndex5);
								float fTemp5 = (float)iCurProp5 * (float)pitemList[jj].iValue / 10000f;
								pitemList[jj].iValue = (int)fTemp5 * -1;
							}							
							finalTemp.Add(pitemList[jj]);
						}
					}
				}
				
			}
		}
		//加附加属性中的属性
		if (insNew.iRandomPropID > 0) 
		{
			// The pet item has a single random property ID, whose buff properties are added with
			// rates based on newPetProperty.
			int iTempID = insNew.iRandomPropID;
			if (iTempID > 0)
			{
				List<PropertyItem> pitemList = sdConfDataMgr.Instance().GetBuffProperty(iTempID);
				for (int jj = 0; jj < pitemList.Count; jj++)
				{
					bool hasPropNewR2 = false;
					for (int mm = 0; mm < finalTemp.Count; mm++)
					{
						if (finalTemp[mm].propIndex == pitemList[jj].propIndex)
						{
							if(pitemList[jj].iIntOrPercent == 0)
							{
								finalTemp[mm].iValue += pitemList[jj].iValue;
							}else if(pitemList[jj].iIntOrPercent == 1)
							{
								int iPropIndex6 = pitemList[jj].propIndex;
								int iCurProp6 = newPetProperty.Get(iPropIndex6);
								float fTemp6 = (float)iCurProp6 * (float)pitemList[jj].iValue / 10000f;
								finalTemp[mm].iValue += (int)fTemp6;
							}
							hasPropNewR2 = true;
							break;
						}
					}
					if (!hasPropNewR2)
					{
						if(pitemList[jj].iIntOrPercent == 0)
						{
							pitemList[jj].iValue = pitemList[jj].iValue;
						}else if(pitemList[jj].iIntOrPercent == 1)
						{
							int iPropIndex7 = pitemList[jj].propIndex;
							int iCurProp7 = newPetProperty.Get(iPropIndex7);
							float fTemp7 = (float)iCurProp7 * (float)pitemList[jj].iValue / 10000f;
							pitemList[jj].iValue = (int)fTemp7;
						}							
						finalTemp.Add(pitemList[jj]);
					}
				}
			}
			
		}
		
		//属性
		if (finalTemp.Count > 0)
		{
			// From here the layout matches CreatePropUI's stat section and uses the same
			// BasePropertyName lookup.
			if (titleItem0 != null)
			{
				titleItem0.transform.localPosition = new Vector3(titleItem0.transform.localPosition.x, baseLine, 0);
				titleItem0.SetActive(true);
				baseLine -= offsetH0;
			}
			
			int iItemNum = 0;
			int tempBaseLine = baseLine;
			
			//添加正的
			foreach (PropertyItem it in finalTemp)
			{
				if (it.iValue <= 0)
				{
					continue;
				}
				item = Object.Instantiate(txtItem0) as GameObject;
				item.transform.parent = txtItem0.transform.parent;
				item.transform.localPosition = txtItem0.transform.localPosition;
				item.transform.localScale = txtItem0.transform.localScale;
				Vector3 localP = item.transform.localPosition;
				localP.y = tempBaseLine;
				item.transform.localPosition = localP;
				item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[it.propIndex]) + ":";
				item.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = it.iValue.ToString();
				item.transform.FindChild("add").localPosition = new Vector3(item.transform.FindChild("txtTitle").localPosition.x + item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width + 2, 4, 0);
				item.transform.FindChild("txtNum").localPosition = new Vector3(item.transform.FindChild("add").localPosition.x + 25, 0, 0);
				item.SetActive(true);
				m_ObjList.Add(item);
				tempBaseLine -= offsetH1;
				iItemNum++;
			}
			
			//添加负的
			foreach (PropertyItem it in finalTemp)
			{
				if (it.iValue >= 0)
				{
					continue;
				}
				item = Object.Instantiate(txtItem1) as GameObject;
				item.transform.parent = txtItem1.transform.parent;
				item.transform.localPosition = txtItem1.transform.localPosition;
				item.transform.localScale = txtItem1.transform.localScale;
				Vector3 localP = item.transform.localPosition;
				localP.y = tempBaseLine;
				item.transform.localPosition = localP;
				item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[it.propIndex]) + ":";
				item.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = Mathf.Abs(it.iValue).ToString();
				item.transform.FindChild("add").localPosition = new Vector3(item.transform.FindChild("txtTitle").localPosition.x + item.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width + 2, 1, 0);
				item.transform.FindChild("txtNum").localPosition = new Vector3(item.transform.FindChild("add").localPosition.x + 25, 0, 0);
				item.SetActive(true);
				m_ObjList.Add(item);
				tempBaseLine -= offsetH1;
				iItemNum++;
			}
			
			baseLine = tempBaseLine - 10;
		}
		else
		{
			if (titleItem0 != null)
			{
				titleItem0.SetActive(false);
			}
		}
		
		// The suit title is hidden unconditionally because this comparison draws no suit lines.
		if (titleItem1 != null)
		{
			titleItem1.SetActive(false);
		}

		GameObject[] subItemList = new GameObject[m_ObjList.Count];
		for (int ii = 0; ii < m_ObjList.Count; ii++)
		{
			subItemList[ii] = m_ObjList[ii];
		}
		if (arrawBar)
		{
			arrawBar.GetComponent<sdArrowBar>().SetItems(subItemList);
			// Same threshold as in CreatePropUI: the arrow bar shows only when the cursor ended at
			// or below -50.
			if (baseLine <= -50)
			{
				arrawBar.SetActive(true);
			} 
			else
			{
				arrawBar.SetActive(false);
			}
		}

	}
}
