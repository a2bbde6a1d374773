/*
 * Shows a popup listing reward items and reveals them one by one, with confirm and action buttons
 * that depend on a type code. A caller first calls Init with the items, type, callback and plunder
 * scores, then OpenPanel. If the window is not yet built, OpenPanel asks for the prefab, and
 * OnPanelLoaded builds the window, wires its buttons and calls OpenPanel again. RefreshItem
 * creates a hidden clone for each entry, and Update then shows the first remaining entry each time
 * its timer runs out. Every button ends in ClosePanel, which runs the one-shot callback or plays
 * the hide animation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GetItemTips : Singleton <GetItemTips>
{
	// member variables ( get/set )
	public GameObject m_goWndRoot = null;
  string _msg = "";
  UIButton _confirmBtn = null;
  UIButton _actionBtn = null;
  UIButton _closeBtn = null;
  bool _bWndOpen = false;
  /// <summary>
  /// Type code set by Init: it picks the button layout in OpenPanel and the extra work done by the
  /// button handlers (0, 1, 2 or 3).
  /// </summary>
  int _nType = 0;
  /// <summary>
  /// One-shot callback: ClosePanel calls it once and then clears it.
  /// </summary>
  OnFinish _onFinish;
  int m_personPirateGoal = 0;
  int m_guildPirateGoal = 0;
  /// <summary>
  /// One reward entry; m_uuDBID keeps ulong.MaxValue when the entry has no equipment UUID.
  /// </summary>
  public class ItemInfo
  {
      public int m_itemId; //道具ID
      public int m_itemNum; //道具数量
      public ulong m_uuDBID; //装备UUID
      public float m_activeTime = 0.0f;
      public GameObject m_item;
      public ItemInfo( int id, int num, ulong uuDBID = ulong.MaxValue)
      {
          m_itemId = id;
          m_itemNum = num;
          m_uuDBID = uuDBID;
      }
  }
  public List<ItemInfo> _itemInfos = new List<ItemInfo>();
  public delegate void OnFinish();

	// member functions
	void Start()
	{
		
	}

	void Update () 
	{
		if( m_goWndRoot == null)
		{
			return;
		}

	  // Only the head of the list counts down, so items appear one after another, each 0.3 s after
	  // the previous one was revealed.
	  if( _itemInfos.Count > 0 )
		{
      ItemInfo info = _itemInfos[0];
      info.m_activeTime -= Time.deltaTime;

      if( info.m_activeTime <= 0.0f )
      {
        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/get_item.wav");
        info.m_item.SetActive( true );
        // Removing the revealed entry moves the next entry to the head, so its timer starts on the
        // next frame.
        _itemInfos.Remove( info );
      }
	  }
	}

	void OnDestory()
	{
	}

  /// <summary>
  /// Only the first itemCount slots of itemInfos are read, so itemCount must not exceed the array
  /// length.
  /// </summary>
  public void Init( string msg, ItemInfo[] itemInfos, int itemCount, float delayTime = 0.3f, OnFinish onFinish = null, int nType = 0, int personPirateGoal = 0, int guildPirateGoal = 0 )
  {
    _itemInfos.Clear();
    for( int i = 0; i < itemCount; ++i )
    {
        // Null slots and slots with id 0 and no UUID are skipped, so empty reward slots take no
        // place in the row.
        if (itemInfos[i] == null)
        {
            continue;
        }
        if (itemInfos[i].m_itemId == 0 && itemInfos[i].m_uuDBID == ulong.MaxValue)
        {
            continue;
        }
        // Each kept entry gets the same 0.3 s reveal timer.
        itemInfos[i].m_activeTime = 0.3f;
      _itemInfos.Add( itemInfos[i] );
    }

    _msg = msg;
		_nType = nType;
    _onFinish = onFinish;

    // 只有抢夺才显示掠夺积分
    m_personPirateGoal = personPirateGoal;
    m_guildPirateGoal = guildPirateGoal;
	}

  /// <summary>
  /// Bound to the confirm button, the close button and the grey background, so any way of
  /// dismissing the window runs this type-specific logic.
  /// </summary>
  void OnConfirmBtn( GameObject go )
  {
			switch(_nType )  
			{
				case 0:
					    // Type 0 handles a pending military rank-up: it shows the title window
					    // once and then resets the counter so it is not shown again.
					    if(Singleton<sdPVPManager>.Instance.m_nMilitaryLevelUp != 0)
					    {
				    		Singleton<sdUICharacter>.Instance.LevelUp(1);
						    Singleton<sdUICharacter>.Instance.ShowPVPTitleUpWnd(true,Singleton<sdPVPManager>.Instance.m_nMilitaryLevelUp);
						    Singleton<sdPVPManager>.Instance.m_nMilitaryLevelUp = 0;
					    }
					    break;
				case 1:
					  break;
			  case 2:
			      break;
				//爬塔boss结算界面
				case 3:
						// Type 3 clears the tower sweep panel flag before closing.
						sdFmTowerMsg.bShowSaoDangPnl = false;
						break;
		}
		ClosePanel();
  }

  //use
  void OnActionBtn( GameObject go )
  {
		switch(_nType )  
		{
				case 0:
			    break;
				case 1:
				case 2:
				{
					// Types 1 and 2 walk the item clones by name, find each icon's item in the
					// inventory by template id, and send one equip request per item found.
					Transform goItems = m_goWndRoot.transform.FindChild("items");
					for( int i = 0; i < goItems.childCount; ++i)
					{
						Transform goItem = goItems.FindChild("Item_" + i);
						if( goItem == null)
						{
							continue;
						}
						sdItemIcon_1 _itemIcon = goItem.FindChild("$item").GetComponent<sdItemIcon_1>();
						sdGameItem p = Singleton<sdGameItemMgr>.Instance.GetItemByTid((int)_itemIcon.itemId);
						if( p!=null )
						{
                            if (sdGameLevel.instance != null && Singleton<sdGlobalDatabase>.Instance.mainChar != null)  // main char return to roomwait no need to equip item.
							{
								sdItemMsg.notifyEquipItem(p.instanceID, 1);
							}
						}
					}
					break;
				}
				case 3:
					break;
		}
		ClosePanel();
  }

  GameObject CreateItem( int idx )
  {
      // Clones the hidden "itemRoot" template; returns null when the template child is absent.
      if (m_goWndRoot.transform.FindChild("itemRoot") == null)
      {
          return null;
      }
      GameObject goTmpItemRoot = m_goWndRoot.transform.FindChild("itemRoot").gameObject;
      string name = "Item_" + idx;
      GameObject item = GameObject.Instantiate(goTmpItemRoot) as GameObject;
      if( item )
      {
          item.transform.name = name;
          // Setting parent keeps the world transform, so the local scale is reset to 1 afterwards.
          item.transform.parent = m_goWndRoot.transform.FindChild("items");
          item.transform.localScale = new Vector3(1, 1, 1);
          item.SetActive( true );
      }

      return item;
  }

  /// <summary>
  /// Becomes true as soon as OpenPanel is called, even while the prefab is still loading.
  /// </summary>
  public bool IsOpen()
  {
      return _bWndOpen;
  }

  public void RefreshItem()
	{
		if( m_goWndRoot == null )
			return;
    Transform goItems = m_goWndRoot.transform.FindChild("items");

    // Destroy is deferred to the end of the frame, so the old clones stay under "items" until
    // then.
    foreach( Transform trans in goItems )
    {
        GameObject.Destroy(trans.gameObject);
    }

    CommonMemmory.ClearResource();

    int nPosYInterval = 150;
    // Centers the row on x = 0 with 150-unit spacing; with 3 items nPosX = 3 * -150 / 2 + 75 =
    // -150, which gives -150, 0 and 150.
    int nPosX = _itemInfos.Count * (-nPosYInterval) / 2 + nPosYInterval / 2;
    int nIdx = 0;

    for( int i = 0; i < _itemInfos.Count; ++i )
    {
      ItemInfo info = _itemInfos[i];
      // nIdx moves forward only for kept entries, so the names and positions of kept clones stay
      // contiguous.
      GameObject item = CreateItem( nIdx );
      item.transform.localPosition = new Vector3( nPosX + nIdx * nPosYInterval, 10, 0);
      sdItemProperty pItemProperty = sdConfDataMgr.Instance().GetItemById(info.m_itemId);
			if (pItemProperty == null)
			{
				item.transform.parent = null;
				GameObject.Destroy(item);
				// Entries with no item config are removed, and i steps back so the entry that
				// moves into slot i is not skipped.
				_itemInfos.RemoveAt(i);
				--i;
				continue;
			}

			//直接掉落的是capsule
      if (pItemProperty.Class == 51 && pItemProperty.SubClass == 10)
      {
					if( info.m_itemId > 0)
          {
            item.transform.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo((ulong)info.m_itemId, info.m_itemNum );
          }
	    }
	    else if (pItemProperty.Class == 51 && pItemProperty.SubClass == 3)//能量球
	    {
	      if (info.m_itemId > 0)
        {
            item.transform.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo( (ulong)info.m_itemId, info.m_itemNum);
          }
      }
      else if (info.m_uuDBID != ulong.MaxValue)
      {
          item.transform.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo(info.m_uuDBID, info.m_itemNum);
      }
      else
      {
        if (info.m_itemId > 0)
        {
            item.transform.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo( (ulong)info.m_itemId, info.m_itemNum);
        }
      }

			item.transform.FindChild("ItemName").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetItemQuilityColor(pItemProperty.Quility);
      item.transform.FindChild("ItemName").GetComponent<UILabel>().text = pItemProperty.ShowName;

      // The clone is hidden again after CreateItem activated it, so Update can reveal it on its
      // turn.
      item.SetActive( false );

      // Links the entry to its clone so Update can activate it.
      info.m_item = item;
      ++nIdx;
    }
	}

  public void OpenPanel( bool bShowPirateInfo = false )
  {
    _bWndOpen = true;

    if ( m_goWndRoot != null)
    {
      // The row is rebuilt from the current _itemInfos; entries already revealed and removed by
      // Update are not rebuilt.
      RefreshItem();
      // Show Wnd aniamtion
      WndAni.ShowWndAni3(m_goWndRoot, 0.0f);

      UISprite confirmSprite = _confirmBtn.gameObject.transform.FindChild("word").GetComponent<UISprite>();
      UISprite actionSprite = _actionBtn.gameObject.transform.FindChild("word").GetComponent<UISprite>();

			switch(_nType )
			{
				// Types 0 and 3 show one centered confirm button; type 1 shows confirm at +150 and
				// action at -150. Type 2 has no case here, so the buttons keep whatever layout
				// they had.
				case 0:
					_confirmBtn.gameObject.transform.localPosition = new Vector3(0, _confirmBtn.gameObject.transform.localPosition.y, _confirmBtn.gameObject.transform.localPosition.z);
					_actionBtn.gameObject.SetActive(false);
					_confirmBtn.gameObject.SetActive(true);
					confirmSprite.atlas = sdConfDataMgr.Instance().commonAtlas;
					confirmSprite.spriteName = "tqd";
					break;
				case 1:
	          _confirmBtn.gameObject.transform.localPosition = new Vector3(150, _confirmBtn.gameObject.transform.localPosition.y, _confirmBtn.gameObject.transform.localPosition.z);
	          _actionBtn.gameObject.transform.localPosition = new Vector3(-150, _actionBtn.gameObject.transform.localPosition.y, _actionBtn.gameObject.transform.localPosition.z);
	          _actionBtn.gameObject.SetActive(true);
	          _confirmBtn.gameObject.SetActive(true);
	          confirmSprite.atlas = sdConfDataMgr.Instance().commonAtlas;
	          confirmSprite.spriteName = "tqx";
	          Singleton<sdUICharacter>.Instance.LoadAtlas( "UI/$tip/tipimg.prefab", actionSprite,"Tcdai");
					break;
				case 3:
						//关卡通关界面
						_confirmBtn.gameObject.transform.localPosition = new Vector3(0, _confirmBtn.gameObject.transform.localPosition.y, _confirmBtn.gameObject.transform.localPosition.z);
						_actionBtn.gameObject.SetActive(false);
						_confirmBtn.gameObject.SetActive(true);
						confirmSprite.atlas = sdConfDataMgr.Instance().commonAtlas;
						confirmSprite.spriteName = "tqd";
						break;
			}

      GameObject personnalPirateGoalObj = m_goWndRoot.transform.FindChild("personnalPirateGoal").gameObject;
      GameObject guildPirateGoalObj = m_goWndRoot.transform.FindChild("guildPirateGoal").gameObject;

      if ( personnalPirateGoalObj && guildPirateGoalObj )
      {
        personnalPirateGoalObj.transform.GetComponent<UILabel>().text = "個人掠奪積分 [FFD200]x " + m_personPirateGoal;
        guildPirateGoalObj.transform.GetComponent<UILabel>().text = "公會掠奪積分 [FFD200]x " + m_guildPirateGoal;
        personnalPirateGoalObj.SetActive( bShowPirateInfo );
        guildPirateGoalObj.SetActive( bShowPirateInfo );

        // With scores shown, the item row moves up to y = 30 to leave room for the two labels at y
        // = -90.
        if ( bShowPirateInfo == true )
        {
          GameObject itemsObj = m_goWndRoot.transform.FindChild("items").gameObject;
          itemsObj.transform.localPosition = new Vector3(0, 30, 0);

          personnalPirateGoalObj.transform.localPosition = new Vector3(-130, -90, 0);
          guildPirateGoalObj.transform.localPosition = new Vector3(130, -90, 0);
        }
        else
        {
          GameObject itemsObj = m_goWndRoot.transform.FindChild("items").gameObject;
          itemsObj.transform.localPosition = new Vector3(0, 0, 0);
        }
      }
    }
    else
    {
      // Shows a small loading indicator (60 s argument) until OnPanelLoaded hides it.
      sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
      ResLoadParams param = new ResLoadParams();
      param.info = "GetItemTips";
      // The pirate flag is carried in userdata0 so the second OpenPanel call, made after loading,
      // uses the same value.
      param.userdata0 = bShowPirateInfo;
      Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/GetItemTips.prefab", OnPanelLoaded, param, typeof(GameObject));
    }
  }

  public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
  {
    // The indicator is hidden before any early return, so it never stays on screen.
    sdUILoading.ActiveSmallLoadingUI(false, 60.0f);

    if( obj == null )
			return;

    if( param.info !="GetItemTips" )
        return;

    // Ignores a late load if a window already exists, so no second copy is created.
    if (m_goWndRoot != null)
        return;

    m_goWndRoot = GameObject.Instantiate(obj) as GameObject;
    m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
    m_goWndRoot.transform.localScale = new Vector3(1, 1, 1);
    // Placed under the UI camera at z = -700.
    m_goWndRoot.transform.localPosition = new Vector3(0, 0, -700);

    _closeBtn = m_goWndRoot.transform.FindChild("btn_Close").GetComponent<UIButton>();
    UIEventListener.Get(_closeBtn.gameObject).onClick = OnConfirmBtn;
    _confirmBtn = m_goWndRoot.transform.FindChild("ButtonConfirm").GetComponent<UIButton>();
    UIEventListener.Get(_confirmBtn.gameObject).onClick = OnConfirmBtn;
    _actionBtn = m_goWndRoot.transform.FindChild("ButtonAction").GetComponent<UIButton>();
    UIEventListener.Get(_actionBtn.gameObject).onClick = OnActionBtn;
    GameObject bg_gray = m_goWndRoot.transform.FindChild("bg_grey").gameObject;
    UIEventListener.Get( bg_gray ).onClick = OnConfirmBtn;

    // m_goWndRoot is now set, so this call takes the branch that fills and shows the window.
    OpenPanel((bool)param.userdata0);
  }

  public void ClosePanel()
  {
    // A pending level-up is shown even when the window was never built.
    if(Singleton<sdUICharacter>.Instance.hasLvUp == true)
    {
        Singleton<sdUICharacter>.Instance.hasLvUp = false;
        Singleton<sdUICharacter>.Instance.LevelUp(0);
    }

    if ( m_goWndRoot == null)
        return;

    if(_onFinish!=null)
    {
      // With a callback, the window is hidden at once instead of animated, and the callback runs
      // before being cleared.
      m_goWndRoot.SetActive(false);

      _onFinish();
      _onFinish = null;
    }
    else
    {
      // Hide Wnd animation
      WndAni.HideWndAni3(m_goWndRoot, 0.0f);
    }

    _bWndOpen = false;

    // When the tower window exists, its box model is marked closed and, if present, the box
    // window's buttons are shown again.
    if (sdUIFmTowerControl.m_UIFmTowerWnd != null)
    {
        sdUIFmTowerWnd pFmTowerWnd = sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
        if (pFmTowerWnd != null)
        {
            pFmTowerWnd.SetBoxModelClosed();
        }
        

        if ( sdUIFmTowerControl.m_UIFmTowerBoxWnd != null )
        {
            sdUIFmTowerBoxWnd pBoxWnd = sdUIFmTowerControl.m_UIFmTowerBoxWnd.GetComponent<sdUIFmTowerBoxWnd>();
            if (pBoxWnd != null)
            {
                pBoxWnd.ShowBtns(true);
            }
            
        }
    }
  }




}
