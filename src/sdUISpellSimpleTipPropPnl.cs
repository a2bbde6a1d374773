/*
 * Builds the property panel of a rune tooltip for one item ID. CreatePropUI reads the item's
 * config, then either sets up the two sap drop buttons or hides them, and destroys the rows from
 * its previous call. It then stacks title objects and cloned text rows downward from titleItem0's
 * y: main property, a description chosen by Character, suit set bonuses, and a fixed strengthening
 * note. Most cloned rows go into m_ObjList so the next call can remove them, and the list is
 * finally handed to the arrow bar.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Timers;

	public class sdUISpellSimpleTipPropPnl : MonoBehaviour {

		/// <summary>
		/// Holds the last ID passed in, stored even when the ID is rejected.
		/// </summary>
		public int 		m_iItemID;	//道具ID
		
		public GameObject titleItem0;
		public GameObject titleItem1;
		public GameObject titleItem2;
		public GameObject titleItem3;
		
		public GameObject txBtn;
		public GameObject sjsxBtn;
		
		public GameObject txtItem0;
		public GameObject txtItem1;
		public GameObject txtItem2;
		public GameObject txtItem3;
		
		public GameObject arrawBar;

		/// <summary>
		/// Rows cloned by the last CreatePropUI call; the titleItem objects are reused and are not
		/// stored here.
		/// </summary>
		public List<GameObject> m_ObjList = new List<GameObject>();
		
		void Awake()
		{

		}

		void Start()
		{

		}

		void Update()
		{

		}

		void OnClick()
		{

		}
		
		public void CreatePropUI(int iItemID, bool bShowBtn = true)
		{
			m_iItemID = iItemID;
			
			// An ID of 0 or less, or one with no config entry, returns before the old rows are
			// destroyed, so the previous tooltip content stays on screen.
			if (m_iItemID <= 0)
			{
				return;
			}
			
			sdItemProperty itemProp = null;

			itemProp = sdConfDataMgr.Instance().GetItemById(m_iItemID);
			
			if (itemProp == null)
			{
				return;
			}
			
			//界面Top上的按钮是否显示并填入相应的替换信息
			if (bShowBtn)
			{
				//替换符文类型
				if (txBtn != null)
				{
					// The type 0 button gets every sap ID from the item and the type 1 button a
					// single one. ResetSapID runs first so IDs from an earlier item are not
					// carried over.
					List<int> listSapID = sdUISpellPropPnl.GetRuneSapIDByGameItem(itemProp);
					
					txBtn.GetComponent<sdUISpellSapDropBtn>().ResetSapID();
					txBtn.GetComponent<sdUISpellSapDropBtn>().SetSapDropType(0);
					if (null != listSapID)
					{
						for (int i = 0; i < listSapID.Count; i++)
						{
							txBtn.GetComponent<sdUISpellSapDropBtn>().SetSapID(listSapID[i]);
						}
					}
					
					txBtn.SetActive(true);
				}
				
				//升级替换符文
				if (sjsxBtn != null)
				{
					int iSapID = sdUISpellPropPnl.GetRuneSapID2ByGameItem(itemProp);
					
					sjsxBtn.GetComponent<sdUISpellSapDropBtn>().ResetSapID();
					sjsxBtn.GetComponent<sdUISpellSapDropBtn>().SetSapDropType(1);
					if (iSapID > 0)
					{
						sjsxBtn.GetComponent<sdUISpellSapDropBtn>().SetSapID(iSapID);
					}
					
					sjsxBtn.SetActive(true);
				}
			}
			else
			{
				if (txBtn != null)
				{
					txBtn.SetActive(false);
				}
				
				if (sjsxBtn != null)
				{
					sjsxBtn.SetActive(false);
				}
			}
			
			//清理之前的属性信息
			foreach (GameObject oldGo in m_ObjList)
			{
				Destroy(oldGo);
			}
			
			m_ObjList.Clear();

			CommonMemmory.ClearResource();
			
			//构建属性显示信息
			int x = (int)titleItem0.transform.localPosition.y;
			const int plusH = 30;
			
			GameObject go = null;
			Vector3 pos = Vector3.zero;
			
			//主属性
			if (itemProp.MainType > 0)
			{
				if (titleItem0 != null)
				{
					titleItem0.SetActive(true);
					// Each shown title takes 35 units; the main row then adds plusH plus 10, 40 in
					// all.
					x -= 35;
				}
				
				int BaseValue = itemProp.Get(itemProp.MainType);
				string BaseName = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[itemProp.MainType]);
				
				go = Instantiate(txtItem0) as GameObject;
				go.transform.parent = txtItem0.transform.parent;
				go.transform.localPosition = txtItem0.transform.localPosition;
				go.transform.localScale = txtItem0.transform.localScale;
				pos = go.transform.localPosition;
				pos.y = x;
				go.transform.localPosition = pos;
				
				(go.transform.FindChild("txtTitle")).gameObject.GetComponent<UILabel>().text = BaseName + ":";
				(go.transform.FindChild("txtNum")).gameObject.GetComponent<UILabel>().text = "+" + BaseValue;
				
				// The value label is moved to the right edge of the title label. For example, a
				// title at x 10 that is 80 wide puts the number at 90.
				go.transform.FindChild("txtNum").localPosition = new Vector3( go.transform.FindChild("txtTitle").localPosition.x + (go.transform.FindChild("txtTitle")).gameObject.GetComponent<UILabel>().width,
				                                                              go.transform.FindChild("txtTitle").localPosition.y,0);
				                                            
				go.SetActive(true);															
				m_ObjList.Add(go);
				
				x -= plusH;
				x -= 10;
			}
			else
			{
				if (titleItem0 != null)
				{
					titleItem0.SetActive(false);
				}
			}

			//赐符文显示
			if (titleItem1 != null)
			{
				titleItem1.transform.localPosition = new Vector3(titleItem1.transform.localPosition.x,x,0);
				titleItem1.SetActive(true);
				x -= 35;
			}
			
			//属性说明

            go = Instantiate(txtItem2) as GameObject;
			go.transform.parent = txtItem2.transform.parent;
			go.transform.localPosition = txtItem2.transform.localPosition;
			go.transform.localScale = txtItem2.transform.localScale;
			pos = go.transform.localPosition;
			pos.y = x;
			go.transform.localPosition = pos;
			
			// Character below 25 selects the certain-trait text; 25 or more selects the chance
			// text.
			int iCharacter = itemProp.Character;
			//属性描述填好
			if (iCharacter < 25)
			{
				(go.transform.FindChild("txtDesc")).gameObject.GetComponent<UILabel>().text = "得到該符文時，必定產生一條特性";
			}
			else
			{
				(go.transform.FindChild("txtDesc")).gameObject.GetComponent<UILabel>().text = "得到該符文時，有一定幾率產生一條特性";
			}
			
			go.SetActive(true);
			
			m_ObjList.Add(go);
			
			// Rows with wrapping text move x by their label height plus 10, so long descriptions
			// push later rows down.
			x = x - (int)(go.transform.FindChild("txtDesc")).gameObject.GetComponent<UILabel>().height - 10;
			
			x -= 10;
			
			
			//套装号
			int iSuitID = itemProp.SuitID;
			if (iSuitID > 0)
			{
				if (titleItem2 != null)
				{
					titleItem2.transform.localPosition = new Vector3(titleItem2.transform.localPosition.x,x,0);
					titleItem2.SetActive(true);
					x -= 35;
				}
				
				
				// A missing suit table, suit entry or buff table returns here, leaving the later
				// rows unbuilt and the arrow bar not updated.
				sdHashtable suitTable = sdConfDataMgr.Instance().GetTable("dmdssuitconfig.suits");
				if (null == suitTable)
				{
					return;
				}
				sdHashtable suitResult = (sdHashtable)suitTable[iSuitID];
				if (null == suitResult)
				{ 
					return;
				}
				//套装特殊LUA脚本属性描述表
				sdHashtable LuaBuffTable =  sdConfDataMgr.Instance().m_Buff;
				if (null == LuaBuffTable)
				{
					return;
				}
				
				// Nine bonus slots are read from SuitSap1 to SuitSap9. Slot i is labelled as the
				// i+1 piece bonus, and slots with an ID of 0 or less are skipped.
				int[] iBuffIDs = new int[9];
				iBuffIDs[0] = Int32.Parse(suitResult["SuitSap1.SapID"].ToString());
				iBuffIDs[1] = Int32.Parse(suitResult["SuitSap2.SapID"].ToString());
				iBuffIDs[2] = Int32.Parse(suitResult["SuitSap3.SapID"].ToString());
				iBuffIDs[3] = Int32.Parse(suitResult["SuitSap4.SapID"].ToString());
				iBuffIDs[4] = Int32.Parse(suitResult["SuitSap5.SapID"].ToString());
				iBuffIDs[5] = Int32.Parse(suitResult["SuitSap6.SapID"].ToString());
				iBuffIDs[6] = Int32.Parse(suitResult["SuitSap7.SapID"].ToString());
				iBuffIDs[7] = Int32.Parse(suitResult["SuitSap8.SapID"].ToString());
				iBuffIDs[8] = Int32.Parse(suitResult["SuitSap9.SapID"].ToString());
				
				
				for (int i = 0; i < 9; i++)
				{
					if (iBuffIDs[i] > 0)
					{
						go = Instantiate(txtItem3) as GameObject;
						go.transform.parent = txtItem3.transform.parent;
						go.transform.localPosition = txtItem3.transform.localPosition;
						go.transform.localScale = txtItem3.transform.localScale;
						pos = go.transform.localPosition;
						pos.y = x;
						go.transform.localPosition = pos;
						
						string strBuff = suitResult["Name"].ToString() + "【" + (i+1).ToString() + "件】";
						
						SBuffProperty pBuff = LuaBuffTable[iBuffIDs[i]] as SBuffProperty;
						// A buff ID with no entry in the buff table adds no row to m_ObjList and
						// does not move x.
						if (null == pBuff)
						{
							continue;
						}
						strBuff += pBuff.szDescription_DESCRIPTION_LEN_;
						
						(go.transform.FindChild("txtDesc")).gameObject.GetComponent<UILabel>().text = strBuff;
						(go.transform.FindChild("txtDesc")).gameObject.GetComponent<UILabel>().color = new Color(148/255.0f, 148/255.0f, 148/255.0f);
						go.SetActive(true);
						m_ObjList.Add(go);
						
						x = x - (int)(go.transform.FindChild("txtDesc")).gameObject.GetComponent<UILabel>().height - 10;

					}
				}
				
				x -= 10;
			}
			else
			{
				if (titleItem2 != null)
				{
					titleItem2.SetActive(false);
				}
			}
			
			//套装描述
			if (titleItem3 != null)
			{
				titleItem3.transform.localPosition = new Vector3(titleItem3.transform.localPosition.x,x,0);
				titleItem3.SetActive(true);
				x -= 35;
			}

            // The closing note reuses the txtItem2 template with fixed text and colour.
            go = Instantiate(txtItem2) as GameObject;
			go.transform.parent = txtItem2.transform.parent;
			go.transform.localPosition = txtItem2.transform.localPosition;
			go.transform.localScale = txtItem2.transform.localScale;
			pos = go.transform.localPosition;
			pos.y = x;
			go.transform.localPosition = pos;
			//属性描述填好
			(go.transform.FindChild("txtDesc")).gameObject.GetComponent<UILabel>().text = "符文每強化5級，必定產生一條隨機屬性";
			(go.transform.FindChild("txtDesc")).gameObject.GetComponent<UILabel>().color = new Color(121/255.0f, 156/255.0f, 255/255.0f,1);
			
			go.SetActive(true);
			
			m_ObjList.Add(go);
			
			x = x - (int)(go.transform.FindChild("txtDesc")).gameObject.GetComponent<UILabel>().height - 10;
			
			x -= 10;
			
			//设置滚动栏			
			GameObject[] goArray = new GameObject[m_ObjList.Count];
			for (int i = 0;i < m_ObjList.Count;i++)
			{
				goArray[i] = m_ObjList[i];
			}
			
			//设置滚动栏显示
			if (arrawBar)
			{
				arrawBar.GetComponent<sdArrowBar>().SetItems(goArray);
				
				// If the last row ends above y 0, the content is treated as fitting and the arrow
				// bar is hidden; otherwise the bar is shown.
				if (x > 0)
				{
					arrawBar.SetActive(false);
				}
				else
				{
					arrawBar.SetActive(true);
				}
			}
			
		}
	}
