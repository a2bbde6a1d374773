/*
 * Builds the rows of stat changes a pet would get by swapping the item in one equipment slot for a
 * candidate item. It reads the pet's stats and the worn item from the grow panel that
 * sdUIPetControl holds. It works on two clones of those stats: it removes the worn item's two base
 * properties and socket buffs, then adds the candidate's base properties and random-property buff,
 * merging entries that share a property index. Gains are laid out first and losses after, stepping
 * down from the template row, and each row is kept in m_ObjList so the next call can destroy it.
 * The panel hides itself when no nonzero change is left.
 */
using System.Collections.Generic;
using UnityEngine;

public class sdUIPetEquipCmpPropPnl : MonoBehaviour
{
	/// <summary>
	/// Template cloned for each gain row; its y position is where the first row goes.
	/// </summary>
	public GameObject txtItem0;
	/// <summary>
	/// Template cloned for each loss row.
	/// </summary>
	public GameObject txtItem1;

	/// <summary>
	/// Rows created by the last CreatePropUI call, destroyed and cleared at the start of the next
	/// full run.
	/// </summary>
	public List<GameObject> m_ObjList = new List<GameObject>();

	void Awake()
	{
	}

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnClick()
	{

	}

	/// <summary>
	/// iEquipPos picks the worn item to compare against; a value outside 0–3 leaves equipData null,
	/// so only the candidate is counted. Each early return comes before the old rows are cleared,
	/// so they stay on screen.
	/// </summary>
	public void CreatePropUI(int iEquipPos, sdGamePetItem gamePetItem)
	{
		if (sdUIPetControl.m_UIPetGrowPnl == null)
			return;
		sdUIPetGrowPnl petGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
		if (petGrowPnl == null)
			return;
		sdPetProperty petProp = petGrowPnl.m_PetInfo;
		if (petProp == null)
			return;

		HeaderProto.SXITEM equipData = null;
		// Position 0 reads m_equipData2, 1 reads m_equipData1, 2 reads m_equipData3 and 3 reads
		// m_equipData0. This undoes the index-to-position mapping in sdUIPetEquipIcon.OnClick:
		// icon index 0 becomes position 3, which reads m_equipData0.
		if (iEquipPos == 0)
		{
			equipData = petGrowPnl.m_equipData2;
		}
		else if (iEquipPos == 1)
		{
			equipData = petGrowPnl.m_equipData1;
		}
		else if (iEquipPos == 2)
		{
			equipData = petGrowPnl.m_equipData3;
		}
		else if (iEquipPos == 3)
		{
			equipData = petGrowPnl.m_equipData0;
		}
		if (equipData == null && gamePetItem == null)
			return;

		sdHashtable allBuffHT = sdConfDataMgr.Instance().m_Buff;
		if (allBuffHT == null)
			return;

		foreach (GameObject obj in m_ObjList)
		{
			Destroy(obj);
		}
		m_ObjList.Clear();

		CommonMemmory.ClearResource();

		// 原装备属性
		sdPetProperty oldPetProp = (sdPetProperty)petProp.Clone();
		// 当前选中装备属性
		sdPetProperty curPetProp = (sdPetProperty)petProp.Clone();

		List<PropertyItem> allProList = new List<PropertyItem>();

		int iYPos = (int)txtItem0.transform.localPosition.y;
		int iYOffset = 30;

		GameObject clone = null;

		// 得到已穿装备的属性
		if (equipData != null)
		{
			sdItemProperty itemProp = sdConfDataMgr.Instance().GetItemById(equipData.m_TID);
			if (itemProp != null)
			{
				PropertyItem pro = null;
				// IntExtra1 and IntExtra2 hold property indexes, and a negative value means no
				// property. The worn item's value is stored negated because unequipping loses it.
				// A matching index already in the list is summed in rather than added as a new
				// entry.
				if (itemProp.IntExtra1 >= 0)
				{
					int iValue = itemProp.Get(itemProp.IntExtra1);

					int iCurValue = curPetProp.Get(itemProp.IntExtra1);
					iCurValue -= iValue;
					curPetProp.Set(itemProp.IntExtra1, iCurValue);

					pro = new PropertyItem();
					pro.iIntOrPercent = 0;
					pro.iValue = iValue * -1;
					pro.propIndex = itemProp.IntExtra1;
					bool bSame = false;
					for (int i = 0; i < allProList.Count; i++)
					{
						if (allProList[i].propIndex == pro.propIndex)
						{
							bSame = true;
							allProList[i].iValue += pro.iValue;
							break;
						}
					}
					if (!bSame)
					{
						allProList.Add(pro);
					}
				}

				// When both extras name the same index, the merge loop folds them into one entry.
				if (itemProp.IntExtra2 >= 0)
				{
					int iValue = itemProp.Get(itemProp.IntExtra2);

					int iCurValue = curPetProp.Get(itemProp.IntExtra2);
					iCurValue -= iValue;
					curPetProp.Set(itemProp.IntExtra2, iCurValue);

					pro = new PropertyItem();
					pro.iIntOrPercent = 0;
					pro.iValue = iValue * -1;
					pro.propIndex = itemProp.IntExtra2;
					bool bSame = false;
					for (int i = 0; i < allProList.Count; i++)
					{
						if (allProList[i].propIndex == pro.propIndex)
						{
							bSame = true;
							allProList[i].iValue += pro.iValue;
							break;
						}
					}
					if (!bSame)
					{
						allProList.Add(pro);
					}
				}
			}
		}

		// 对比属性，需要显示差异，现在为装备加属性
		if (gamePetItem != null)
		{
			sdItemProperty itemProp = sdConfDataMgr.Instance().GetItemById(gamePetItem.templateID);
			if (itemProp != null)
			{
				PropertyItem pro = null;
				// Candidate values are added with a positive sign, so they cancel against the worn
				// item. For example, worn +50 and candidate +80 on the same stat give an entry of
				// -50, then +30.
				if (itemProp.IntExtra1 >= 0)
				{
					int iValue = itemProp.Get(itemProp.IntExtra1);

					int iCurValue = curPetProp.Get(itemProp.IntExtra1);
					iCurValue += iValue;
					curPetProp.Set(itemProp.IntExtra1, iCurValue);

					pro = new PropertyItem();
					pro.iIntOrPercent = 0;
					pro.iValue = iValue;
					pro.propIndex = itemProp.IntExtra1;
					bool bSame = false;
					for (int i = 0; i < allProList.Count; i++)
					{
						if (allProList[i].propIndex == pro.propIndex)
						{
							bSame = true;
							allProList[i].iValue += pro.iValue;
							break;
						}
					}
					if (!bSame)
					{
						allProList.Add(pro);
					}
				}

				if (itemProp.IntExtra2 >= 0)
				{
					int iValue = itemProp.Get(itemProp.IntExtra2);

					int iCurValue = curPetProp.Get(itemProp.IntExtra2);
					iCurValue += iValue;
					curPetProp.Set(itemProp.IntExtra2, iCurValue);

					pro = new PropertyItem();
					pro.iIntOrPercent = 0;
					pro.iValue = iValue;
					pro.propIndex = itemProp.IntExtra2;
					bool bSame = false;
					for (int i = 0; i < allProList.Count; i++)
					{
						if (allProList[i].propIndex == pro.propIndex)
						{
							bSame = true;
							allProList[i].iValue += pro.iValue;
							break;
						}
					}
					if (!bSame)
					{
						allProList.Add(pro);
					}
				}
			}
		}

		// 得到已穿装备中孔被镶嵌属性
		if (equipData != null && equipData.m_RDCount > 0)
		{
			// A socket with m_SID above 0 is filled. Flat buffs (iIntOrPercent 0) are subtracted
			// directly. Percentage buffs (1) are in units of 1/10000 of oldPetProp's stat: stat
			// 2000 with buff 500 gives 2000*500/10000 = 100 subtracted, and the int cast truncates
			// the fraction.
			for (int i = 0; i < equipData.m_RDCount; i++)
			{
				int iFosterNo = equipData.m_RD[i].m_SID;
				if (iFosterNo > 0)
				{
					List<PropertyItem> buffProp = sdConfDataMgr.Instance().GetBuffProperty(iFosterNo);
					for (int m = 0; m < buffProp.Count; m++)
					{
						bool bSame = false;
						for (int n = 0; n < allProList.Count; n++)
						{
							if (allProList[n].propIndex == buffProp[m].propIndex)
							{
								if (buffProp[m].iIntOrPercent == 0)
								{
									allProList[n].iValue -= buffProp[m].iValue;
								}
								else if (buffProp[m].iIntOrPercent == 1)
								{
									int iPropIndex = buffProp[m].propIndex;
									int iValue = oldPetProp.Get(iPropIndex);
									float f = (float)iValue * (float)buffProp[m].iValue / 10000.0f;
									allProList[n].iValue -= (int)f;
								}
								bSame = true;
								break;
							}
						}
						// With no matching entry, the buff's own PropertyItem has its value
						// negated and is placed in allProList as the new entry.
						if (!bSame)
						{
							if (buffProp[m].iIntOrPercent == 0)
							{
								buffProp[m].iValue = buffProp[m].iValue * -1;
							}
							else if (buffProp[m].iIntOrPercent == 1)
							{
								int iPropIndex = buffProp[m].propIndex;
								int iValue = oldPetProp.Get(iPropIndex);
								float f = (float)iValue * (float)buffProp[m].iValue / 10000.0f;
								buffProp[m].iValue = (int)f * -1;
							}
							allProList.Add(buffProp[m]);
						}
					}
				}
			}
		}

		// 对比属性，需要显示差异，现在为镶嵌加属性
		if (gamePetItem != null && gamePetItem.iRandomPropID > 0)
		{
			// Mirrors the socket step but adds instead of subtracting, with percentages based on
			// curPetProp. For example, a swapped stat of 2100 with buff 500 adds 105.
			int iFosterNo = gamePetItem.iRandomPropID;
			if (iFosterNo > 0)
			{
				List<PropertyItem> buffProp = sdConfDataMgr.Instance().GetBuffProperty(iFosterNo);
				for (int m = 0; m < buffProp.Count; m++)
				{
					bool bSame = false;
					for (int n = 0; n < allProList.Count; n++)
					{
						if (allProList[n].propIndex == buffProp[m].propIndex)
						{
							if (buffProp[m].iIntOrPercent == 0)
							{
								allProList[n].iValue += buffProp[m].iValue;
							}
							else if (buffProp[m].iIntOrPercent == 1)
							{
								int iPropIndex = buffProp[m].propIndex;
								int iValue = curPetProp.Get(iPropIndex);
								float f = (float)iValue * (float)buffProp[m].iValue / 10000.0f;
								allProList[n].iValue += (int)f;
							}
							bSame = true;
							break;
						}
					}
					if (!bSame)
					{
						if (buffProp[m].iIntOrPercent == 0)
						{
							buffProp[m].iValue = buffProp[m].iValue;
						}
						else if (buffProp[m].iIntOrPercent == 1)
						{
							int iPropIndex = buffProp[m].propIndex;
							int iValue = curPetProp.Get(iPropIndex);
							float f = (float)iValue * (float)buffProp[m].iValue / 10000.0f;
							buffProp[m].iValue = (int)f;
						}
						allProList.Add(buffProp[m]);
					}
				}
			}
		}

		int iValidShowCount = 0;

		if (allProList.Count > 0)
		{
			int iBaseY = iYPos;
			// Only positive entries go here, using txtItem0; zero entries are shown in neither
			// loop.
			foreach (PropertyItem pi in allProList)
			{
				if (pi.iValue <= 0)
				continue;

				clone = (GameObject)Instantiate(txtItem0) as GameObject;
				clone.transform.parent = txtItem0.transform.parent;
				clone.transform.localPosition = txtItem0.transform.localPosition;
				clone.transform.localScale = txtItem0.transform.localScale;

				Vector3 v = clone.transform.localPosition;
				v.y = iBaseY;
				clone.transform.localPosition = v;

				// The title is the localized name from BasePropertyName. The "add" marker sits 2
				// units past the title label's width, and the number sits 25 units past the
				// marker, so the layout follows the title's length.
				clone.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[pi.propIndex]) + ":";
				clone.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = pi.iValue.ToString();
				clone.transform.FindChild("add").localPosition = new Vector3(clone.transform.FindChild("txtTitle").localPosition.x + clone.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width + 2.0f, 4, 0);
				clone.transform.FindChild("txtNum").localPosition = new Vector3(clone.transform.FindChild("add").localPosition.x + 25, 0, 0);

				clone.SetActive(true);
				m_ObjList.Add(clone);

				iBaseY -= iYOffset;
				iValidShowCount++;
			}

			// iBaseY carries on from the gain loop, so losses are listed below the gains. The
			// txtItem1 row shows the magnitude, for example -40 is shown as 40.
			foreach (PropertyItem pi in allProList)
			{
				if (pi.iValue >= 0)
					continue;

				clone = (GameObject)Instantiate(txtItem1) as GameObject;
				clone.transform.parent = txtItem1.transform.parent;
				clone.transform.localPosition = txtItem1.transform.localPosition;
				clone.transform.localScale = txtItem1.transform.localScale;

				Vector3 v = clone.transform.localPosition;
				v.y = iBaseY;
				clone.transform.localPosition = v;

				clone.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[pi.propIndex]) + ":";
				clone.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = Mathf.Abs(pi.iValue).ToString();
				clone.transform.FindChild("add").localPosition = new Vector3(clone.transform.FindChild("txtTitle").localPosition.x + clone.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width + 2.0f, 1.0f, 0);
				clone.transform.FindChild("txtNum").localPosition = new Vector3(clone.transform.FindChild("add").localPosition.x + 25, 0, 0);

				clone.SetActive(true);
				m_ObjList.Add(clone);

				iBaseY -= iYOffset;
				iValidShowCount++;
			}
		}

		// Hides the whole panel when every change netted to zero, for example when comparing
		// identical items.
		if (iValidShowCount > 0)
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}
