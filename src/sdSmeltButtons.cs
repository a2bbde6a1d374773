/*
 * Handles the buttons of the smelting panel; the same component sits on several UI objects, and
 * each instance picks its role from its GameObject name. Tab objects register radio-button
 * callbacks in Start and switch sdSmeltWnd's melting kind (1 to 4), while OnClick handles the
 * smelt, quality select-all, reward box and help buttons. All branches work on the sdSmeltWnd
 * found under the name "smeltPnl(Clone)". They share its selection message m_SelectUUIDListInSoul,
 * whose first m_Count entries are the chosen items, and its running total chooseCountNum. The help
 * window is loaded once into a static field and shown on later requests.
 */
using UnityEngine;
using System.Collections;

public class sdSmeltButtons : MonoBehaviour {
	/// <summary>
	/// Shared by every instance; stays null until LoadSmeltDescWnd instantiates the prefab, and
	/// ActiveSmeltDescWnd checks it to choose between loading and showing.
	/// </summary>
	public  static 	GameObject			        m_UISmeltDescWnd	= null;	//熔炼玩法说明界面	
	
	/// <summary>
	/// Each instance fills only the one field that matches its own name in Start, and its
	/// OnUnActive handler reads that same field.
	/// </summary>
	public sdRadioButton soulBtn;
	public sdRadioButton stoneBtn;
	public sdRadioButton materalBtn;
	public sdRadioButton soulequipBtn;
	/// <summary>
	/// Each quality button reads only its own flag of the matching colour; ResetChooseAllBtn clears
	/// all three flags on all three quality buttons so they stay in step.
	/// </summary>
	public bool isTouchWhiteButton = false;
	public bool isTouchGreenButton = false;
	public bool isTouchBlueButton = false;
	public int index;		// 背包中的位置

	// Use this for initialization
	void Start () {
		// Each tab follows the same steps: take its radio button, deactivate it, make it hide its
		// red tip when it loses focus, and make it switch the kind on click. If the current
		// meltingKind is this tab's kind (soul 1, stone 2, material 3, soul equip 4), the tab also
		// runs its click handler and activates, so the panel opens on that tab.
		if(gameObject.name == "tab_soul")
		{
			soulBtn =  transform.GetComponent<sdRadioButton>();
            // Forced inactive first, so that only the tab whose kind matches meltingKind ends up
            // active.
            gameObject.GetComponent<sdRadioButton>().Active(false);
			
			soulBtn.onUnActive.Add(new EventDelegate(OnUnActiveSoulBtn));
		    EventDelegate eventDelSoul    = new EventDelegate(SoulBtnClick);
			soulBtn.onClick.Add(eventDelSoul);
			
			// Example: with meltingKind 1, tab_soul calls SoulBtnClick, which clears the quality
			// toggles, sets kind 1 and reinitialises the panel, and then shows the tab as active.
			if(sdSmeltWnd.meltingKind  == 1)
			{
				SoulBtnClick(); 
				gameObject.GetComponent<sdRadioButton>().Active(true);
			}
		}
		else if(gameObject.name == "tab_stone")
		{
			stoneBtn =  transform.GetComponent<sdRadioButton>();
            gameObject.GetComponent<sdRadioButton>().Active(false);
			
			stoneBtn.onUnActive.Add(new EventDelegate(OnUnActiveStoneBtn));
		    EventDelegate eventDelStone    = new EventDelegate(StoneBtnClick);
			stoneBtn.onClick.Add(eventDelStone);
			
			if(sdSmeltWnd.meltingKind  == 2)
			{
				StoneBtnClick();
				gameObject.GetComponent<sdRadioButton>().Active(true);
			}
		}
		else if(gameObject.name == "tab_materal")
		{
			materalBtn =  transform.GetComponent<sdRadioButton>();
            gameObject.GetComponent<sdRadioButton>().Active(false);
			
			materalBtn.onUnActive.Add(new EventDelegate(OnUnActiveMateralBtn));
		    EventDelegate eventDelMateral    = new EventDelegate(MateralBtnClick);
			materalBtn.onClick.Add(eventDelMateral);
			
			if(sdSmeltWnd.meltingKind  == 3)
			{
				MateralBtnClick();
				gameObject.GetComponent<sdRadioButton>().Active(true);
			}			
		}
		else if(gameObject.name == "tab_soulequip")
		{
			soulequipBtn =  transform.GetComponent<sdRadioButton>();
            gameObject.GetComponent<sdRadioButton>().Active(false);
			
			soulequipBtn.onUnActive.Add(new EventDelegate(OnUnActiveSoulEquipBtn));
		    EventDelegate eventDelStone    = new EventDelegate(SoulequipBtnClick);
			soulequipBtn.onClick.Add(eventDelStone);
			
			if(sdSmeltWnd.meltingKind  == 4)
			{
				SoulequipBtnClick();
				gameObject.GetComponent<sdRadioButton>().Active(true);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Picks the action from this object's name; several separate if blocks run in turn, but the
	/// names differ, so one branch acts per click.
	/// </summary>
	void OnClick()
	{ 	
			// Looked up again on every click by the instance name of the panel; only the btnSmelt
			// branch checks the result for null.
			sdSmeltWnd sdSmelt = GameObject.Find("smeltPnl(Clone)").GetComponent<sdSmeltWnd>();
						
			if(gameObject.name == "btnSmelt")
			{ 
				if(sdSmelt != null)
				{
					// This message object is the selection itself, and ComfirmSmeltItem sends it
					// as it is.
					CliProto.CS_SMELT_ROLE_RPT2 _list = sdSmelt.m_SelectUUIDListInSoul;
					if(_list.m_Count > 0)
					{
						bool isNotice = false;
						// The scan stops at the first entry whose configured Quility is above 3.
						// Example: qualities 1, 2, 4 stop at the third entry and open an OK/Cancel
						// dialog with ComfirmSmeltItem as its confirm callback.
						for(int i = 0; i < _list.m_Count; i++)
						{
							sdItemProperty itemPro = sdConfDataMgr.Instance().GetItemById(_list.m_Smelt[i].m_TID);
							if(itemPro.Quility > 3)
							{
								isNotice = true;
								break;
							}
						}
						if(isNotice)
						{
							Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("分解列表中有紫色或紫色品质以上物品，确认分解？",ComfirmSmeltItem, null, 0, -710);
						}
						else
						{
							// No entry is above quality 3, so the list is sent at once with no
							// prompt.
							ComfirmSmeltItem();
						}
					}
                    else
                    {
                        // Empty selection: only a message is shown and nothing is sent.
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("没有选择需要熔炼的物品！", MSGCOLOR.Yellow);
                    }				
				}
			}
			// White, green and blue select quality 1, 2 and 3 within the current melting kind. A
			// first click selects all matching items and lights the "effected" sprite; a second
			// click reverses both.
			if(gameObject.name == "btnWhite")
			{
				UISprite whiteSprite = (UISprite)GameObject.Find("leftFrame/choosePanel/btnWhite/effected").GetComponent<UISprite>();
				if(!isTouchWhiteButton)
				{ 
					OnClickChooseAll(sdSmeltWnd.meltingKind, 1);
					isTouchWhiteButton = true;
					whiteSprite.enabled = true;
				}
				else
				{
					isTouchWhiteButton = false;
					whiteSprite.enabled = false;
					OnClickChooseAllCancle(sdSmeltWnd.meltingKind, 1);
				}
			}
			if(gameObject.name == "btnGreen")
			{
				UISprite greenSprite = (UISprite)GameObject.Find("leftFrame/choosePanel/btnGreen/effected").GetComponent<UISprite>();
				if(!isTouchGreenButton)
				{
					OnClickChooseAll(sdSmeltWnd.meltingKind, 2);
					isTouchGreenButton = true;
					greenSprite.enabled = true;
				}
				else
				{
					isTouchGreenButton = false;
					greenSprite.enabled = false;
					OnClickChooseAllCancle(sdSmeltWnd.meltingKind, 2);
				}
			}
			if(gameObject.name == "btnBlue")
			{
				UISprite blueSprite = (UISprite)GameObject.Find("leftFrame/choosePanel/btnBlue/effected").GetComponent<UISprite>();
				if(!isTouchBlueButton)
				{
					OnClickChooseAll(sdSmeltWnd.meltingKind, 3);
					isTouchBlueButton = true;
					blueSprite.enabled = true;
				}
				else
				{
					isTouchBlueButton = false;
					blueSprite.enabled = false;
					OnClickChooseAllCancle(sdSmeltWnd.meltingKind, 3);
				}
			}
						
			// Boxes 1 to 4 send buy index 0 to 3 together with the current kind, but only when the
			// panel's smeltNum reaches that box's cost. Example: smeltNum 120 against box2Num 100
			// calls Init(false) and then sends index 1. Below the cost, only a message is shown.
			if(gameObject.name == "box1")
			{
				if(sdSmelt.smeltNum >= sdSmelt.box1Num)
				{
					sdSmelt.Init(false);
					sdActGameMsg.Send_CSID_SMELT_BUY_REQ(0, sdSmeltWnd.meltingKind);
				}
				else
				{
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("没有足够的熔炼值！", MSGCOLOR.Yellow);
				}
			}
			else if(gameObject.name == "box2")
			{
				if(sdSmelt.smeltNum >= sdSmelt.box2Num)
				{
					sdSmelt.Init(false);
					sdActGameMsg.Send_CSID_SMELT_BUY_REQ(1, sdSmeltWnd.meltingKind);
				}
				else
				{
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("没有足够的熔炼值！", MSGCOLOR.Yellow);
				}
			}
			else if(gameObject.name == "box3")
			{
				if(sdSmelt.smeltNum >= sdSmelt.box3Num)
				{
					sdSmelt.Init(false);
					sdActGameMsg.Send_CSID_SMELT_BUY_REQ(2, sdSmeltWnd.meltingKind);
				}
				else
				{
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("没有足够的熔炼值！", MSGCOLOR.Yellow);
				}
			}
			else if(gameObject.name == "box4")
			{
				if(sdSmelt.smeltNum >= sdSmelt.box4Num)
				{
					sdSmelt.Init(false);
					sdActGameMsg.Send_CSID_SMELT_BUY_REQ(3, sdSmeltWnd.meltingKind);
				}
				else
				{
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("没有足够的熔炼值！", MSGCOLOR.Yellow);
				}
			}
			// 熔炼玩法说明
			if(gameObject.name == "btnDesc")
			{
                // Passes null, so no previous window is hidden before the help window appears.
                ActiveSmeltDescWnd(null);
			}
			// 熔炼玩法 关闭按钮
			if(gameObject.name == "smeltDescClose")
			{
                // Hides the shared help window held in the static field.
                WndAni.HideWndAni3(m_UISmeltDescWnd, 0);
			}
	}
	
	/// <summary>
	/// 选中指定品质的全部物品
	/// </summary>
	/// <param name="smeltMask">Smelt mask.</param>
	/// <param name="quality">Quality.</param>
	void OnClickChooseAll(int smeltMask, int quality)
	{
		// Selects every candidate of one quality. It takes the candidate table for the given kind
		// (the count it returns is not used) and adds each matching candidate to the selection
		// list, or refreshes the count of an entry that is already there. It then raises the
		// matching UI cell and adjusts chooseCountNum by the change, and finally refreshes the bag
		// count and bar.
		sdSmeltWnd sdSmelt = GameObject.Find("smeltPnl(Clone)").GetComponent<sdSmeltWnd>();
		int count = 0;
		Hashtable _list = sdSmelt.GetFinalSmeltTable( smeltMask, ref count);
		CliProto.CS_SMELT_ROLE_RPT2 _smeltList = sdSmelt.m_SelectUUIDListInSoul;

        // The item cells shown in the left panel; they are matched to candidates by template id,
        // plus instance id for the equipment and pet kinds.
        sdUISmeltEvent[] items = GameObject.Find("leftFrame/itempanel").GetComponentsInChildren<sdUISmeltEvent>();

		// Slots from the table's size up to m_Count are nulled, but m_Count is left unchanged.
		// Example: table 3, m_Count 5 nulls slots 3 and 4.
		if(_list.Count < _smeltList.m_Count)
		{
			for(int k = _list.Count; k < _smeltList.m_Count; k++)
			{
				_smeltList.m_Smelt[k] = null;
			}
		}

		// index is the slot where the next new entry is written; when the m_Smelt array exists,
		// the loop below advances it once per counted entry, so it starts at m_Count.
		int index = 0;
		int countNum = 0;
		for(int j = index; j < _smeltList.m_Count; j++)
		{
			if(_smeltList.m_Smelt != null)
			{
				index++;
			}
		}
		// Kinds 2 and 3 hold sdGameItem values identified by template and instance id; kind 1
		// holds gathered items identified by m_ID only; kind 4 holds pet items.
		if(smeltMask == 2 || smeltMask == 3)
		{
			foreach(sdGameItem i in _list.Values)
			{
				// The slot at index is created on demand before anything is written into it.
				if(_smeltList.m_Smelt[index] == null)
				{
					_smeltList.m_Smelt[index] = new HeaderProto.SmeltData();
				}
				// Quality 1 or 2 must match exactly; any argument of 3 or more selects items whose
				// own quality is 3.
				if(quality < 3)
				{
					if(i.quility == quality)
					{
						bool isThere = false;
						// An entry already present by both ids only has its count set to the full
						// stack, and no new slot is used.
						for(int n = 0; n < _smeltList.m_Count; n++)
						{
							if(_smeltList.m_Smelt[n].m_TID == i.templateID && _smeltList.m_Smelt[n].m_UID == i.instanceID)
							{
								_smeltList.m_Smelt[n].m_Count = i.count;
								_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
								isThere = true;
							}
						}
						// A new entry is written at index, and then index and m_Count both grow by
						// one, keeping the list contiguous.
						if(!isThere)
						{
							_smeltList.m_Smelt[index].m_UID = i.instanceID;
							_smeltList.m_Smelt[index].m_TID = i.templateID;
							_smeltList.m_Smelt[index].m_Count = i.count;
							_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
							index++;
							_smeltList.m_Count ++;
						}

						// The cell's old countNum is saved, GetMaxCount is called, and
						// chooseCountNum changes by new minus old. Example: old 2, new 5 adds 3.
						for(int n = 0; n < items.Length; n++)
						{
							if(items[n].itemTid == i.templateID && items[n].itemUid == i.instanceID)
							{
								countNum = items[n].countNum;
								items[n].GetMaxCount();
								sdSmelt.chooseCountNum -= countNum;
								sdSmelt.chooseCountNum += items[n].countNum;
							}
						}
					}
				}
				else if(i.quility == 3)
				{
					bool isThere = false;
					for(int n = 0; n < _smeltList.m_Count; n++)
					{
						if(_smeltList.m_Smelt[n].m_TID == i.templateID && _smeltList.m_Smelt[n].m_UID == i.instanceID)
						{
							_smeltList.m_Smelt[n].m_Count = i.count;
							_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
							isThere = true;
						}
					}
					if(!isThere)
					{
						_smeltList.m_Smelt[index].m_UID = i.instanceID;
						_smeltList.m_Smelt[index].m_TID = i.templateID;
						_smeltList.m_Smelt[index].m_Count = i.count;
						_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
						index++;
						_smeltList.m_Count ++;
					}

					for(int n = 0; n < items.Length; n++)
					{
						if(items[n].itemTid == i.templateID && items[n].itemUid == i.instanceID)
						{
							countNum = items[n].countNum;
							items[n].GetMaxCount();
							sdSmelt.chooseCountNum -= countNum;
							sdSmelt.chooseCountNum += items[n].countNum;
						}
					}
				}
			}
		}
		else if(smeltMask == 1)
		{
			// Gathered items carry their id in m_ID and their amount in m_CT; quality comes from
			// the config entry for that id.
			foreach(CliProto.SC_GATHER_ITEM i in _list.Values)
			{
				if(_smeltList.m_Smelt[index] == null)
				{
					_smeltList.m_Smelt[index] = new HeaderProto.SmeltData();
				}
				int itemID = i.m_ID;
				// Both branches below, class 101 subclass 2 or 4 and everything else, run the same
				// steps.
				sdItemProperty itemPro = sdConfDataMgr.Instance().GetItemById(itemID);
				// 魂晶和觉醒石
				if((itemPro.Class == 101 && itemPro.SubClass == 2)||(itemPro.Class == 101 && itemPro.SubClass == 4))
				{
					if(quality < 3)
					{
						if(itemPro.Quility == quality)
						{
							bool isThere = false;
							for(int n = 0; n < _smeltList.m_Count; n++)
							{
								// Matched by template id alone, since gathered items carry no
								// instance id.
								if(_smeltList.m_Smelt[n].m_TID == i.m_ID)
								{
									_smeltList.m_Smelt[n].m_Count = i.m_CT;
									_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
									isThere = true;
								}							
							}
							if(!isThere)
							{
								_smeltList.m_Smelt[index].m_TID = i.m_ID;
								_smeltList.m_Smelt[index].m_Count = i.m_CT;
								_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
								index++;
								_smeltList.m_Count ++;
							}

							for(int n = 0; n < items.Length; n++)
							{
								if(items[n].itemTid == i.m_ID)
								{
									countNum = items[n].countNum;
									items[n].GetMaxCount();
									sdSmelt.chooseCountNum -= countNum;
									sdSmelt.chooseCountNum += items[n].countNum;
								}
							}

						}
					}
					else if(itemPro.Quility == 3)
					{
						bool isThere = false;
						for(int n = 0; n < _smeltList.m_Count; n++)
						{
							if(_smeltList.m_Smelt[n].m_TID == i.m_ID)
							{
								_smeltList.m_Smelt[n].m_Count = i.m_CT;
								_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
								isThere = true;
							}							
						}
						if(!isThere)
						{
							_smeltList.m_Smelt[index].m_TID = i.m_ID;
							_smeltList.m_Smelt[index].m_Count = i.m_CT;
							_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
							index++;
							_smeltList.m_Count ++;
						}

						for(int n = 0; n < items.Length; n++)
						{
							if(items[n].itemTid == i.m_ID)
							{
								countNum = items[n].countNum;
								items[n].GetMaxCount();
								sdSmelt.chooseCountNum -= countNum;
								sdSmelt.chooseCountNum += items[n].countNum;
							}
						}
					}
				}
				else
				{
					if(quality < 3)
					{
						if(itemPro.Quility == quality)
						{
							bool isThere = false;
							for(int n = 0; n < _smeltList.m_Count; n++)
							{
								if(_smeltList.m_Smelt[n].m_TID == i.m_ID)
								{
									_smeltList.m_Smelt[n].m_Count = i.m_CT;
									_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
									isThere = true;
								}							
							}
							if(!isThere)
							{
								_smeltList.m_Smelt[index].m_TID = i.m_ID;
								_smeltList.m_Smelt[index].m_Count = i.m_CT;
								_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
								index++;
								_smeltList.m_Count ++;
							}

							for(int n = 0; n < items.Length; n++)
							{
								if(items[n].itemTid == i.m_ID)
								{
									countNum = items[n].countNum;
									items[n].GetMaxCount();
									sdSmelt.chooseCountNum -= countNum;
									sdSmelt.chooseCountNum += items[n].countNum;
								}
							}
						}
					}
					else if(itemPro.Quility == 3)
					{
						bool isThere = false;
						for(int n = 0; n < _smeltList.m_Count; n++)
						{
							if(_smeltList.m_Smelt[n].m_TID == i.m_ID)
							{
								_smeltList.m_Smelt[n].m_Count = i.m_CT;
								_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
								isThere = true;
							}							
						}
						if(!isThere)
						{
							_smeltList.m_Smelt[index].m_TID = i.m_ID;
							_smeltList.m_Smelt[index].m_Count = i.m_CT;
							_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
							index++;
							_smeltList.m_Count ++;
						}

						for(int n = 0; n < items.Length; n++)
						{
							if(items[n].itemTid == i.m_ID)
							{
								countNum = items[n].countNum;
								items[n].GetMaxCount();
								sdSmelt.chooseCountNum -= countNum;
								sdSmelt.chooseCountNum += items[n].countNum;
							}
						}
					}
				}
			} 
		}
		else if(smeltMask == 4)
		{
			// Pet items follow the same steps as the equipment path, matching by template and
			// instance id.
			foreach(sdGamePetItem i in _list.Values)
			{
				if(_smeltList.m_Smelt[index] == null)
				{
					_smeltList.m_Smelt[index] = new HeaderProto.SmeltData();
				}
				if(quality < 3)
				{
					if(i.quility == quality)
					{
						bool isThere = false;
						for(int n = 0; n < _smeltList.m_Count; n++)
						{
							if(_smeltList.m_Smelt[n].m_TID == i.templateID && _smeltList.m_Smelt[n].m_UID == i.instanceID)
							{
								_smeltList.m_Smelt[n].m_Count = i.count;
								_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
								isThere = true;
							}
						}
						if(!isThere)
						{
							_smeltList.m_Smelt[index].m_UID = i.instanceID;
							_smeltList.m_Smelt[index].m_TID = i.templateID;
							_smeltList.m_Smelt[index].m_Count = i.count;
							_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
							index++;
							_smeltList.m_Count ++;
						} 
						
						for(int n = 0; n < items.Length; n++)
						{
							if(items[n].itemTid == i.templateID && items[n].itemUid == i.instanceID)
							{
								countNum = items[n].countNum;
								items[n].GetMaxCount();
								sdSmelt.chooseCountNum -= countNum;
								sdSmelt.chooseCountNum += items[n].countNum;
							}
						}
					}
				}
				else if(i.quility == 3)
				{
					bool isThere = false;
					for(int n = 0; n < _smeltList.m_Count; n++)
					{
						if(_smeltList.m_Smelt[n].m_TID == i.templateID && _smeltList.m_Smelt[n].m_UID == i.instanceID)
						{
							_smeltList.m_Smelt[n].m_Count = i.count;
							_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
							isThere = true;
						}
					}
					if(!isThere)
					{
						_smeltList.m_Smelt[index].m_UID = i.instanceID;
						_smeltList.m_Smelt[index].m_TID = i.templateID;
						_smeltList.m_Smelt[index].m_Count = i.count;
						_smeltList.m_Smelt[index].m_SmeltMask = smeltMask;
						index++;
						_smeltList.m_Count ++;
					}  
					
					for(int n = 0; n < items.Length; n++)
					{
						if(items[n].itemTid == i.templateID && items[n].itemUid == i.instanceID)
						{
							countNum = items[n].countNum;
							items[n].GetMaxCount();
							sdSmelt.chooseCountNum -= countNum;
							sdSmelt.chooseCountNum += items[n].countNum;
						}
					}
				}
			}
		}

		// Runs once after all changes, so the bag count and bar show the final chooseCountNum.
		sdSmelt.ReflashSoulBagNum();
		sdSmelt.ShowBar();
	}
	
	/// <summary>
	/// Reverses the select-all for one quality. For each candidate of that quality that has a cell,
	/// any matching list entry is removed by shifting later entries left, nulling the last slot and
	/// decreasing m_Count. The cell then gets GetMinCount, and its old countNum is subtracted from
	/// chooseCountNum.
	/// </summary>
	void OnClickChooseAllCancle(int smeltMask, int quality)
	{
		sdSmeltWnd sdSmelt = GameObject.Find("smeltPnl(Clone)").GetComponent<sdSmeltWnd>();
		int count = 0;
		Hashtable _list = sdSmelt.GetFinalSmeltTable( smeltMask, ref count);
		sdUISmeltEvent[] items = GameObject.Find("leftFrame/itempanel").GetComponentsInChildren<sdUISmeltEvent>();
		CliProto.CS_SMELT_ROLE_RPT2 _smeltList = sdSmelt.m_SelectUUIDListInSoul;

		// Same trimming of slots past the table size as in OnClickChooseAll.
		if(_list.Count < _smeltList.m_Count)
		{
			for(int k = _list.Count; k < _smeltList.m_Count; k++)
			{
				_smeltList.m_Smelt[k] = null;
			}
		}
		
		int countNum = 0;
		if(smeltMask == 2 || smeltMask == 3)
		{
			foreach(sdGameItem i in _list.Values)
			{
				if(quality < 3)
				{
					if(i.quility == quality)
					{
						for(int j = 0; j < items.Length; j++)
						{
							if(items[j].itemTid == i.templateID && items[j].itemUid == i.instanceID)
							{
								for(int n = 0; n < _smeltList.m_Count; n++)
								{
									if(_smeltList.m_Smelt[n].m_TID == i.templateID && _smeltList.m_Smelt[n].m_UID == i.instanceID)
									{
										// Shifting keeps the chosen entries in the first m_Count
										// slots, which is the part sent on smelt. Example: [A, B,
										// C] with A removed becomes [B, C, null] with m_Count 2.
										for(int k = n; k < _smeltList.m_Count; k++)
										{
											if(k < (_smeltList.m_Count -1))
											{
												_smeltList.m_Smelt[k] = _smeltList.m_Smelt[k + 1];
											}
											else
											{
												_smeltList.m_Smelt[k] = null;
											}
										}
										
										_smeltList.m_Count--;
									}
								}
								// chooseCountNum drops by the cell's count as it was before
								// GetMinCount.
								countNum = items[j].countNum;
								items[j].GetMinCount();
								sdSmelt.chooseCountNum -= countNum;
							}
						}
					}
				}
				else if(quality == 3)
				{
					if(i.quility == 3)
					{
						for(int j = 0; j < items.Length; j++)
						{
							if(items[j].itemTid == i.templateID && items[j].itemUid == i.instanceID)
							{
								for(int n = 0; n < _smeltList.m_Count; n++)
								{
									if(_smeltList.m_Smelt[n].m_TID == i.templateID && _smeltList.m_Smelt[n].m_UID == i.instanceID)
									{
										for(int k = n; k < _smeltList.m_Count; k++)
										{
											if(k < (_smeltList.m_Count -1))
											{
												_smeltList.m_Smelt[k] = _smeltList.m_Smelt[k + 1];
											}
											else
											{
												_smeltList.m_Smelt[k] = null;
											}
										}
										
										_smeltList.m_Count--;
									}
								}
								countNum = items[j].countNum;
								items[j].GetMinCount();
								sdSmelt.chooseCountNum -= countNum;
							}
						}	
					}
				}
			}
		}
		else if(smeltMask == 1)
		{
			// Gathered items match cells and list entries by m_ID only.
			foreach(CliProto.SC_GATHER_ITEM i in _list.Values)
			{
				{
					sdItemProperty itemPro = sdConfDataMgr.Instance().GetItemById(i.m_ID);
					if(quality < 3)
					{
						if(itemPro.Quility == quality)
						{
							for(int j = 0; j < items.Length; j++)
							{
								if(items[j].itemTid == i.m_ID)
								{
									for(int n = 0; n < _smeltList.m_Count; n++)
									{
										if(_smeltList.m_Smelt[n].m_TID == i.m_ID)
										{
											for(int k = n; k < _smeltList.m_Count; k++)
											{
												if(k < (_smeltList.m_Count -1))
												{
													_smeltList.m_Smelt[k] = _smeltList.m_Smelt[k + 1];
												}
												else
												{
													_smeltList.m_Smelt[k] = null;
												}
											}
											
											_smeltList.m_Count--;
										}
									}	
									countNum = items[j].countNum;
									items[j].GetMinCount();
									sdSmelt.chooseCountNum -= countNum;
								}
							}
						}
					}
					else if(quality == 3)
					{
						if(itemPro.Quility == 3)
						{
							for(int j = 0; j < items.Length; j++)
							{
								if(items[j].itemTid == i.m_ID)
								{
									for(int n = 0; n < _smeltList.m_Count; n++)
									{
										if(_smeltList.m_Smelt[n].m_TID == i.m_ID)
										{
											for(int k = n; k < _smeltList.m_Count; k++)
											{
												if(k < (_smeltList.m_Count -1))
												{
													_smeltList.m_Smelt[k] = _smeltList.m_Smelt[k + 1];
												}
												else
												{
													_smeltList.m_Smelt[k] = null;
												}
											}
											
											_smeltList.m_Count--;
										}
									}
									countNum = items[j].countNum;
									items[j].GetMinCount();
									sdSmelt.chooseCountNum -= countNum;
								}
							}
						}
					}
				}

			} 
		}
		else if(smeltMask == 4)
		{
			// Pet items are removed by template and instance id, as in the equipment path.
			foreach(sdGamePetItem i in _list.Values)
			{
				if(quality < 3)
				{
					if(i.quility == quality)
					{
						for(int j = 0; j < items.Length; j++)
						{
							if(items[j].itemTid == i.templateID && items[j].itemUid == i.instanceID)
							{
								for(int n = 0; n < _smeltList.m_Count; n++)
								{
									if(_smeltList.m_Smelt[n].m_TID == i.templateID && _smeltList.m_Smelt[n].m_UID == i.instanceID)
									{
										for(int k = n; k < _smeltList.m_Count; k++)
										{
											if(k < (_smeltList.m_Count -1))
											{
												_smeltList.m_Smelt[k] = _smeltList.m_Smelt[k + 1];
											}
											else
											{
												_smeltList.m_Smelt[k] = null;
											}
										}
										
										_smeltList.m_Count--;
									}
								}
								countNum = items[j].countNum;
								items[j].GetMinCount();
								sdSmelt.chooseCountNum -= countNum;
							}
						}
					}
				}
				else if(quality == 3)
				{
					if(i.quility == 3)
					{
						for(int j = 0; j < items.Length; j++)
						{
							if(items[j].itemTid == i.templateID && items[j].itemUid == i.instanceID)
							{
								for(int n = 0; n < _smeltList.m_Count; n++)
								{
									if(_smeltList.m_Smelt[n].m_TID == i.templateID && _smeltList.m_Smelt[n].m_UID == i.instanceID)
									{
										for(int k = n; k < _smeltList.m_Count; k++)
										{
											if(k < (_smeltList.m_Count -1))
											{
												_smeltList.m_Smelt[k] = _smeltList.m_Smelt[k + 1];
											}
											else
											{
												_smeltList.m_Smelt[k] = null;
											}
										}
										
										_smeltList.m_Count--;
									}
								}
								countNum = items[j].countNum;
								items[j].GetMinCount();
								sdSmelt.chooseCountNum -= countNum;
							}
						}
					}
				}
			}
		}
		// Refreshes the bag count and bar after all removals.
		sdSmelt.ReflashSoulBagNum();
		sdSmelt.ShowBar();
	}
	
	/// <summary>
	/// Registered in Start only on the tab instance whose field it uses.
	/// </summary>
	void OnUnActiveSoulBtn()
	{
		soulBtn.HideRedTip();
	}
	
	void OnUnActiveStoneBtn()
	{
		stoneBtn.HideRedTip();
	}
	
	void OnUnActiveMateralBtn()
	{
		materalBtn.HideRedTip();
	}
	
	void OnUnActiveSoulEquipBtn()
	{
		soulequipBtn.HideRedTip();
	}
	 
	/// <summary>
	/// The quality toggles are cleared first, since they apply to the previous kind. The kind is
	/// then stored statically and the panel is reinitialised if it is found.
	/// </summary>
	void SoulBtnClick()
	{	
		ResetChooseAllBtn();
		sdSmeltWnd smelt = GameObject.Find("smeltPnl(Clone)").GetComponent<sdSmeltWnd>();
		sdSmeltWnd.SetMeltingKind(1);
		if(smelt != null)
		{
			smelt.Init(true);
		}
	}
	
	void StoneBtnClick()
	{ 
		ResetChooseAllBtn(); // 去除选择颜色分解
		sdSmeltWnd smelt = GameObject.Find("smeltPnl(Clone)").GetComponent<sdSmeltWnd>();
		sdSmeltWnd.SetMeltingKind(2);
		if(smelt != null)
		{
			smelt.Init(true);
		}
	}
	
	void MateralBtnClick()
	{ 
		ResetChooseAllBtn(); // 去除选择颜色分解
		sdSmeltWnd smelt = GameObject.Find("smeltPnl(Clone)").GetComponent<sdSmeltWnd>();
		sdSmeltWnd.SetMeltingKind(3);
		if(smelt != null)
		{
			smelt.Init(true);
		}		
	}
	
	void SoulequipBtnClick()
	{	
		ResetChooseAllBtn();
		sdSmeltWnd smelt = GameObject.Find("smeltPnl(Clone)").GetComponent<sdSmeltWnd>();
		sdSmeltWnd.SetMeltingKind(4);
		if(smelt != null)
		{
			smelt.Init(true);
		}
	}
	
	/// <summary>
	/// Can run from any instance, because it finds the three quality buttons by path and clears
	/// every flag on each of them, then hides all three highlight sprites.
	/// </summary>
	public void ResetChooseAllBtn()
	{
		GameObject.Find("leftFrame/choosePanel/btnWhite").GetComponent<sdSmeltButtons>().isTouchWhiteButton = false;
		GameObject.Find("leftFrame/choosePanel/btnWhite").GetComponent<sdSmeltButtons>().isTouchGreenButton = false;
		GameObject.Find("leftFrame/choosePanel/btnWhite").GetComponent<sdSmeltButtons>().isTouchBlueButton = false;
		GameObject.Find("leftFrame/choosePanel/btnGreen").GetComponent<sdSmeltButtons>().isTouchWhiteButton = false;
		GameObject.Find("leftFrame/choosePanel/btnGreen").GetComponent<sdSmeltButtons>().isTouchGreenButton = false;
		GameObject.Find("leftFrame/choosePanel/btnGreen").GetComponent<sdSmeltButtons>().isTouchBlueButton = false;
		GameObject.Find("leftFrame/choosePanel/btnBlue").GetComponent<sdSmeltButtons>().isTouchWhiteButton = false;
		GameObject.Find("leftFrame/choosePanel/btnBlue").GetComponent<sdSmeltButtons>().isTouchGreenButton = false;
		GameObject.Find("leftFrame/choosePanel/btnBlue").GetComponent<sdSmeltButtons>().isTouchBlueButton = false;
		
		UISprite whiteSprite = (UISprite)GameObject.Find("leftFrame/choosePanel/btnWhite/effected").GetComponent<UISprite>();
		UISprite greenSprite = (UISprite)GameObject.Find("leftFrame/choosePanel/btnGreen/effected").GetComponent<UISprite>();
		UISprite blueSprite = (UISprite)GameObject.Find("leftFrame/choosePanel/btnBlue/effected").GetComponent<UISprite>();
		
		whiteSprite.enabled = false;
		greenSprite.enabled = false;
		blueSprite.enabled = false;
	}

    // 装载熔炼帮助界面			
    public void LoadSmeltDescWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        // The loading indicator is hidden first, so it also goes away when the early return is
        // taken because the window already exists.
        sdUILoading.ActiveSmallLoadingUI(false, 60f);
        if (m_UISmeltDescWnd)
        {
            return;
        }
        // Placed under the UI camera with unit scale and zero local position.
        m_UISmeltDescWnd = Instantiate(obj) as GameObject;
        m_UISmeltDescWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UISmeltDescWnd.transform.localScale = new Vector3(1, 1, 1);
        m_UISmeltDescWnd.transform.localPosition = new Vector3(0, 0, 0);

        if (m_UISmeltDescWnd)
        {
            // The window now exists, so this call takes the show path and passes on the previous
            // window stored in userdata0.
            ActiveSmeltDescWnd(param.userdata0 as GameObject);
        }
    }

    public void ActiveSmeltDescWnd(GameObject PreWnd)
    {
        // First call: shows the loading UI, keeps PreWnd in the load params and loads the prefab
        // with LoadSmeltDescWnd as the callback. Later calls hide PreWnd when it is given and play
        // the show animation.
        if (m_UISmeltDescWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60f);
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = PreWnd;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/$Smelt/smeltDescWnd.prefab", LoadSmeltDescWnd, param);
        }
        else
        {
            if (PreWnd)
            {
                PreWnd.SetActive(false);
            }
            WndAni.ShowWndAni3(m_UISmeltDescWnd, 0);
        }
    }
		
	/// <summary>
	/// Sends the selection message object as it is, plays a sound and clears the quality toggles;
	/// the list itself is not cleared here.
	/// </summary>
	public void ComfirmSmeltItem()
	{
		sdSmeltWnd sdSmelt = GameObject.Find("smeltPnl(Clone)").GetComponent<sdSmeltWnd>();
		SDNetGlobal.SendMessage(sdSmelt.m_SelectUUIDListInSoul);
        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/fengjie.wav", 1.0f, 0);
        ResetChooseAllBtn();	
	}
}
