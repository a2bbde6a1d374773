/*
 * Drives the role window's right-hand side: the bag and equipment grids, the property page, and an
 * upgrade area with four sub-panels (item tip, enhancement, crafting, gem socketing), plus a
 * gem-merge window that is loaded on first use. ShowUpPanelById stores the selected item in
 * currentId and in the shared sdGameItemMgr.Instance.upItem, and the Show*ById redraws read
 * upItem, so a selection has to be made before they run. Each action checks level, stones,
 * materials and money locally and then sends a request through sdItemMsg. The public On*Success
 * handlers play a one-shot effect, and the matching finish handler destroys that effect and
 * redraws the panel. Text goes into named slots through sdUICharacter.SetProperty, using a reused
 * Hashtable with a "value" key, and costs the player cannot afford are tinted red.
 */
using System; 
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// MonoBehaviour on the role window. Awake registers it as the static instance, so Instance returns
/// the most recently woken window, and OnDestroy clears it. Most panel references are set in the
/// inspector. LoadWnd rebinds the gem-merge icon, the two cost labels and the merge effect to the
/// children of the loaded merge prefab.
/// </summary>
class sdRoleWnd_1 : MonoBehaviour 
{
	//背包所有Panel
	public GameObject propPanel;                                //属性面板
    public GameObject bagPanel;		                            //背包面板        
	public GameObject upPanel;		                            //强化宝石二手面板        
	public GameObject jobBack;		                            //职业背景
	public GameObject equipPanel;		                        //装备面板
    public GameObject titlePanel;                               //称号面板
    //标签页
    public GameObject bagTab;                                   //背包标签
    public GameObject proTab;                                   //属性标签
    public GameObject fashionTab;                               //时装标签
    public GameObject equipBtn;                                 //装备按钮
	//背包过滤
	public sdRadioButton gemBtn;                                //筛选宝石
	public sdRadioButton allBtn;                                //筛选全部
	public sdRadioButton useBtn;                                //筛选消耗
    public sdRadioButton otherBtn;                              //杂物
    //等级，经验
    public UILabel exp;
    public UILabel maxExp;

    //道具强化
    public GameObject tipPanel;                                 //tip面板
    public GameObject itemUpPanel;                              //强化面板
    public GameObject itemMakePanel;                            //打造面板
    public GameObject gemSetPanel;                              //镶嵌面板
    /// <summary>
    /// Set by ShowUpPanelById and by OnMakeUpSuccess, which stores the crafted item's id.
    /// ShowItemTip, ShowItemUp, ShowItemMake and ShowGemOn all redraw from it. An id of 0 makes the
    /// tip, enhance and craft redraws return without drawing.
    /// </summary>
    private ulong     currentId;                                //选中的id
	public GameObject pop1;                                     //强化成功上方漂浮东西
    public GameObject pop2;                                     //强化成功中央漂浮东西
    /// <summary>
    /// Index of the upInfo label whose bonus unlocks at the next enhance level. ShowItemUpById sets
    /// it together with popStr2, and the success and effect-finish handlers build the child name
    /// "upInfo" plus this index from it.
    /// </summary>
    private int       upGroup;                                  //强化效果组
    /// <summary>
    /// True while a run of repeated enhancement is in progress. ItemUp sets it from its argument,
    /// and OnItemUpSuccess sends the next request while it holds. It is cleared by any failed
    /// check, a second press of either button, switching to another item, disabling the window, or
    /// the enhance panel leaving the hierarchy.
    /// </summary>
    private bool      upGoOn;                                   //强化是否一直强化
    /// <summary>
    /// Experience the selected item still needs for its next level, written by ShowItemUpById.
    /// ItemUp divides it by the stone's ItemExp to count the stones needed. It is only written when
    /// a next-level row exists; otherwise it keeps its earlier value.
    /// </summary>
    private ulong     nextLevelExp;                             //下级经验  
    /// <summary>
    /// Number of success pop-ups still owed. Each OnItemUpSuccess adds one and each ShowPop spends
    /// one, so a pop held back while an effect plays is shown later by OnEffectFinish. Init resets
    /// it to 0.
    /// </summary>
    private int       m_nUpSuccessPop = 0;                      //强化成功提示弹出三秒飘字
    /// <summary>
    /// Floating labels created by ShowPop, stored oldest first. OnPopHide destroys entry 0, so each
    /// hide callback removes the earliest pop still on screen.
    /// </summary>
    public List<GameObject> popList = new List<GameObject>();   //弹出三秒飘字list
    /// <summary>
    /// Built by ShowItemUpById as the main-stat gain of the next level. ShowPop copies it into each
    /// new floating label.
    /// </summary>
    private string    popStr1 = string.Empty;                   //属性提升字符串
    /// <summary>
    /// Empty unless the next enhance level unlocks a group bonus. When it is set, the success and
    /// finish handlers show it on pop2 and highlight the matching upInfo label.
    /// </summary>
    private string    popStr2 = string.Empty;                   //强化效果提升字符串
    public GameObject upEffect;                                 //强化成功动效
    /// <summary>
    /// Holds whichever one-shot effect is playing: enhance, craft, gem socket or gem merge. All
    /// four flows share this one field, and each finish handler destroys the object and resets the
    /// field to null. While it is non-null, OnItemUpSuccess starts no new effect and shows its pop
    /// at once.
    /// </summary>
    public GameObject oldEffect;                                //原来的动效 隔过 强化瞬间的一瞬 客户端自己算动效结果所使用的过渡
    public UILabel    upInfoValue;     
	//打造面板
    public GameObject makeEffect;                               //打造成功动效
    public GameObject makeSuccessPanel;                         //打造成功面板
    /// <summary>
    /// Clone of the selected item, taken in OnItemMake just before the craft request.
    /// OnMakeEffectFinish compares the crafted item against it, so it has to be set before a craft
    /// success arrives.
    /// </summary>
    private sdGameItem makeUpFromItem;                          //打造之前的数据
    
    //镶嵌宝石合成面板
    public  sdItemIcon_1 gemMergeIcon;                          //镶嵌宝石合成面板icon
    public  UILabel      gemMergeMoney1;                        //镶嵌宝石合成面板金币
    public  UILabel      gemMergeMoney2;                        //镶嵌宝石合成面板金币
    public  GameObject   gemMergeEffect;                        //镶嵌宝石合成成功动效

    /// <summary>
    /// Upper limit on merges in one batch. ItemUp and ShowItemUpById also use it as the starting
    /// value of the percent estimate, which begins at 10000.
    /// </summary>
    private const int   GemMaxMerge      = 10000;               //最多合成数量
    public  static float lastMergeTime   = 0;                   //合成时间

	//宝石镶嵌
	public UILabel gemAtt1;
	public UILabel gemAtt2;
	public UILabel gemAtt3;
	public UISprite gemBg1;
	public UISprite gemBg2;
	public UISprite gemBg3;
	public GameObject gemBtn1;
	public GameObject gemBtn2;
	public GameObject gemBtn3;
	public UISprite gemIcon1;
	public UISprite gemIcon2;
	public UISprite gemIcon3;
	public GameObject gemPanel;
	public GameObject gemSetEffect;                             //宝石镶嵌成功播放动效
	public sdItemIcon_1 itemIcon;
	public UILabel suitEffect;
	public UILabel suitEffect1;
	public UILabel suitEffect2;
	public UILabel suitEffect3;
    public UILabel suitName;
	public UILabel suitName1;
	public UILabel suitName2;
	public UILabel suitName3;
	public GameObject suitPanel1;
	public GameObject suitPanel2;
	public UILabel upInfo;

    //标签页切换按钮  
    public sdRadioButton defaultBtn;                            //默认按钮
    public sdRadioButton roleBtn;                               //角色标签切换按钮
    public sdRadioButton upRadioBtn;                            //物品强化标签切换按钮    
    public sdRadioButton makeRadioBtn;                          //物品打造标签切换按钮
    public sdRadioButton gemRadioBtn;                           //宝石镶嵌
                                                                //排版
    public sdGrid grid;                                         //装备面板grid
    public UIDraggablePanel tipdragPanel;                       //拖拽装备面板
    public UIScrollView updragPanel1;                                
    private HeaderProto.ERoleJob roleJob;                       //选中职业

    /// <summary>
    /// Set to false whenever a success effect starts and back to true in each finish handler. It is
    /// public, so other code can read whether an effect is still running.
    /// </summary>
    public bool m_bEffectFinish = true;                         //动效是否播放完毕

    /// <summary>
    /// Backing field for Instance. Awake writes it and OnDestroy clears it.
    /// </summary>
    private static sdRoleWnd_1 s_role = null;

    /// <summary>
    /// ShowProperty calls mainChar.RefreshProp only while this is false and then sets it. The
    /// refresh therefore runs once per window instance.
    /// </summary>
    private bool hasFirst = false;                              //用于用纯客户端数据刷新全部属性一次

    /// <summary>
    /// Returns the instance registered in Awake. It is null before any Awake and after OnDestroy.
    /// </summary>
    public static sdRoleWnd_1 Instance
    {
        get
        {
            return s_role;
        }
    }

    void Awake()
    {
        // Clearing the reference makes the first ShowGemMergeWnd on this instance load the merge
        // prefab again.
        gemMergePanel = null;                                       //镶嵌宝石合成面板

        s_role = this;

		//动态加载名字修改按钮
		GameObject mainobj = GameObject.Find("RoleWnd(Clone)");
		GameObject rename = mainobj.transform.FindChild("background/bg2/proppanel/dragpanel/toppanel/lb_namedes/Sprite_rename").gameObject;
		UIEventListener.Get(rename).onClick = rename_Click;
    }

	/// <summary>
	/// Static click handler for the rename button. If the bag has no item with template
	/// InputBoxWnd.ms_renameItemID, it asks whether to go to the mall, quoting the configured
	/// item's name between two configured strings. If such an item exists, it opens the rename
	/// input box instead. If neither the item nor its config exists, nothing happens.
	/// </summary>
	public static void rename_Click(GameObject obj)
	{
		sdGameItem item = Singleton<sdGameItemMgr>.Instance.GetItemByTid(InputBoxWnd.ms_renameItemID);
		
		if(item == null){
			  sdItemProperty itemTemp = sdConfDataMgr.Instance().GetItemById(InputBoxWnd.ms_renameItemID);
			if(itemTemp != null)
			{
				Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("renametip") + itemTemp.ShowName + sdConfDataMgr.Instance().GetShowStr("renametip2"),goMall);
			}
		}
		else{
			Singleton<sdUICharacter>.Instance.ShowInputBoxWnd(true,1);
		}
		
	}
	
	/// <summary>
	/// Confirm callback from rename_Click. It opens the mall's main tab on the rename item, with
	/// the role window as the caller.
	/// </summary>
	private static void goMall()
	{
		Singleton<sdMallManager>.Instance.ActiveMainPanel(Singleton<sdUICharacter>.Instance.GetRoleWnd(), MallPanel.TabName.TAB_NAME_MALL, InputBoxWnd.ms_renameItemID);    
	}


    void OnDestroy()
    {
        s_role = null;
    }
	
	
    /// <summary>
    /// Drops any success pop-ups that are still owed.
    /// </summary>
    public void Init()
    {
        m_nUpSuccessPop = 0;
    }

	//颜色高亮亮
	void OnUnActiveGemBtn()
	{
		// Leave handler for the gem filter tab, registered in Start. It clears the new flag on
		// every gem in the role bag and hides the tab's red dot.
		sdGameItemList l = Singleton<sdGameItemMgr>.Instance.GetAllItem (BAG_PAGE.BAG_PAGE_ROLE,(int)BAG_ITEM_FILTER.FILTER_GEM);
		for(int i=0; i<l.Count; i++)
		{
			sdGameItem Item = l[i];
			Item.isNew = false;
		}
		gemBtn.HideRedTip();
	}

	/// <summary>
	/// Registered in Start for the all-items tab; nothing is cleared when it is left.
	/// </summary>
	void OnUnActiveAllBtn()
	{
	}

	void OnUnActiveUseBtn()
	{
		// Leave handler for the consumables tab. It clears the new flag on those items and hides
		// the tab's red dot.
		sdGameItemList l = Singleton<sdGameItemMgr>.Instance.GetAllItem (BAG_PAGE.BAG_PAGE_ROLE, (int)BAG_ITEM_FILTER.FILTER_USE);		
		for(int i=0; i<l.Count; i++)
		{
			sdGameItem Item = l[i];
			Item.isNew = false;
		}
		useBtn.HideRedTip();
	}

	void OnUnActiveOtherBtn()
	{
		// Leave handler for the misc tab. It works the same way as the gem and consumable
		// handlers.
		sdGameItemList l = Singleton<sdGameItemMgr>.Instance.GetAllItem (BAG_PAGE.BAG_PAGE_ROLE, (int)BAG_ITEM_FILTER.FILTER_OTHER);	
		for(int i=0; i<l.Count; i++)
		{
			sdGameItem Item = l[i];
			Item.isNew = false;
		}
		otherBtn.HideRedTip();
	}

	/// <summary>
	/// Scrolls the icon's parent scroll view by the negated local position of the icon. For
	/// example, an icon at y = -240 moves the content up by 240. The x part is zeroed, so only
	/// vertical scrolling happens. The icon's parent must carry a UIScrollView.
	/// </summary>
	public void GotoEquip(sdItemIcon_1 icon)
	{
		UIScrollView scroll = icon.transform.parent.GetComponent<UIScrollView>();

		Vector3 move = -icon.transform.localPosition;
        move.x = 0f;
		scroll.MoveRelative(move);
	}

	/// <summary>
	/// Redraws the title label and its two side ornaments from mainChar.TitleID. A value of -1
	/// means no title: a fixed prompt is shown and the ornaments are hidden. An id with no title
	/// row returns and leaves the label as it was.
	/// </summary>
	public void RefreshTitle()
	{
		sdMainChar m_Player = Singleton<sdGlobalDatabase>.Instance.mainChar ;
		int id = m_Player.TitleID;
		GameObject lbTitle = titlePanel.transform.FindChild("roleTitle").gameObject;
		if(id == -1)
		{
			lbTitle.SetActive(true);
			UILabel lb = lbTitle.transform.GetComponent<UILabel>();
			lb.text = "點擊選擇稱號";
            GameObject left = titlePanel.transform.FindChild("left").gameObject;
            GameObject right = titlePanel.transform.FindChild("right").gameObject;
            
            left.SetActive(false);
            right.SetActive(false);
		}
		else
		{
			sdHashtable HashItem = sdConfDataMgr.Instance().GetRoleTitleTableItem(id);
			if( HashItem == null )
			{
				return ;
			}
			string title = HashItem["titleName"].ToString();
			string pic = HashItem["titlePic"].ToString() ;
			string color = HashItem["color"].ToString() ;
			// The color in the table starts with a '#'. Substring(1) removes it, so ParseColor,
			// which reads from offset 0, starts at the first hex digit.
			color = color.Substring(1);//去#
			lbTitle.SetActive(true);
			UILabel lb = lbTitle.transform.GetComponent<UILabel>();
			lb.text = title;
			lb.color = NGUIText.ParseColor(color,0);
			Vector3 lbpos = lb.transform.localPosition;

            GameObject left = titlePanel.transform.FindChild("left").gameObject;
            left.GetComponent<UISprite>().spriteName = pic;
            GameObject right = titlePanel.transform.FindChild("right").gameObject;
            right.GetComponent<UISprite>().spriteName = pic;
            left.SetActive(true);
            right.SetActive(true);

            // The ornaments can only be sized and placed once the shop atlas is loaded. Otherwise
            // the load is started and OnSetShopAtlas finishes the layout; until then the sprites
            // are active but have no atlas.
            if(sdConfDataMgr.Instance().ShopAtlas != null)
            {
                left.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().ShopAtlas;
                right.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().ShopAtlas;
                left.GetComponent<UISprite>().MakePixelPerfect();
                right.GetComponent<UISprite>().MakePixelPerfect();
                // Each ornament sits just outside the label, overlapping its edge by 4 units and
                // raised 2 units. Example: a label at x 0 with width 100 and a sprite width of 40
                // puts the left ornament at -50 - 20 + 4 = -66 and the right one at 66.
                left.transform.localPosition = new Vector3(lbpos.x - lb.width * 0.5f - left.GetComponent<UISprite>().localSize.x / 2f + 4f, lbpos.y + 2f, lbpos.z);
                right.transform.localPosition = new Vector3(lbpos.x + lb.width * 0.5f + right.GetComponent<UISprite>().localSize.x / 2f - 4f, lbpos.y + 2f, lbpos.z);
            }
            else
            {
                sdConfDataMgr.Instance().LoadShopAtlas( new EventDelegate( OnSetShopAtlas ) );
            }
		}
	}

    /// <summary>
    /// Atlas-load callback started by RefreshTitle. It applies the shop atlas, then reads the
    /// current title row again to place the ornaments with the same formula. If the title has no
    /// row any more, the sprites get their atlas but are not moved.
    /// </summary>
    void OnSetShopAtlas()
    {
        GameObject left = titlePanel.transform.FindChild("left").gameObject;
        GameObject right = titlePanel.transform.FindChild("right").gameObject;
        left.gameObject.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().ShopAtlas;
        right.gameObject.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().ShopAtlas;
        left.GetComponent<UISprite>().MakePixelPerfect();
        right.GetComponent<UISprite>().MakePixelPerfect();

        sdMainChar m_Player = Singleton<sdGlobalDatabase>.Instance.mainChar;
        int id = m_Player.TitleID;
        sdHashtable HashItem = sdConfDataMgr.Instance().GetRoleTitleTableItem(id);
        if (HashItem == null)
        {
            return;
        }
        string title = HashItem["titleName"].ToString();

        GameObject lbTitle = titlePanel.transform.FindChild("roleTitle").gameObject;
        UILabel lb = lbTitle.transform.GetComponent<UILabel>();
        Vector3 lbpos = lb.transform.localPosition;

        left.transform.localPosition = new Vector3(lbpos.x - lb.width * 0.5f - left.GetComponent<UISprite>().localSize.x / 2f + 4f, lbpos.y + 2f, lbpos.z);
        right.transform.localPosition = new Vector3(lbpos.x + lb.width * 0.5f + right.GetComponent<UISprite>().localSize.x / 2f - 4f, lbpos.y + 2f, lbpos.z);
    }

    /// <summary>
    /// Fills each equipment slot icon with the equipped item whose equipPos equals the icon's
    /// index. For every slot it scans all equipped items. An icon with no matching item is not
    /// cleared and keeps whatever it showed before.
    /// </summary>
    public void RefreshEquip()
    {
		Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_Equip);
		sdGameItemList l = Singleton<sdGameItemMgr>.Instance.GetAllItem (BAG_PAGE.BAG_PAGE_EQUIP, (int)BAG_ITEM_FILTER.FILTER_ALL);

		IDictionaryEnumerator Enu = itemHashtable.GetEnumerator();
		
		while (Enu.MoveNext())
		{
			sdItemIcon_1 icon= Enu.Value as sdItemIcon_1 ;
			
			for( int i=0; i<l.Count; i++)
			{
				sdGameItem Item = l[i];
				if(Item.equipPos == icon.index)
				{
					icon.SetInfo(Item.instanceID);
					break;
				}
			}
		}
    }

    /// <summary>
    /// Returns the selection last set by ShowUpPanelById or OnMakeUpSuccess.
    /// </summary>
    public ulong GetCurrentID()
    {
        return currentId;
    }

    /// <summary>
    /// Switches to the tip sub-panel, then fills it from currentId.
    /// </summary>
    public void ShowItemTip()
    {
        ShowUpPanel(PanelType.Panel_None);
        ShowItemTipById(currentId);
    }

    /// <summary>
    /// Switches to the enhance sub-panel and redraws it from currentId. It is also the refresh
    /// callback for the stone purchase in BuyStone and is called at the end of OnEffectFinish.
    /// </summary>
    public void ShowItemUp()
    {
        ShowUpPanel(PanelType.Panel_ItemUp);
        ShowUpPanelById(currentId);
    }

    /// <summary>
    /// Success handler for enhancement. It hides the small loading UI and sends the next request
    /// when a repeated run is on. It then owes one more pop and, if a bonus unlocked, shows its
    /// text on pop2 and highlights its label. Finally it either starts the success effect or, if
    /// one is still playing, shows the pop right away.
    /// </summary>
    public void OnItemUpSuccess()
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60f);
        if (upGoOn)
        {
            // upGoOn is true here, so the call is ItemUp(false), which keeps the run going. ItemUp
            // stops the run itself when stones, money or the level limit run out.
            ItemUp(!upGoOn);
        }

        m_nUpSuccessPop++;

        string effName = string.Empty;
        // popStr2 still holds the bonus that ShowItemUpById predicted for the level just reached,
        // and upGroup still points at its label.
        if (popStr2 != string.Empty)                                                            //强化效果属性
        {
            pop2.GetComponent<UILabel>().text = popStr2;
            pop2.SetActive(true);
            effName = "upInfo" + upGroup.ToString();
        }

        if (effName != string.Empty)                 //变成亮黄色
        {
            // The first child of the bonus label is copied into the same parent with the same
            // scale, position and name, and then the original is activated.
            GameObject infoObj = upInfoValue.transform.GetChild(0).FindChild(effName).GetChild(0).gameObject;
            GameObject itemEffect = (GameObject)Instantiate(infoObj);
            itemEffect.transform.parent = infoObj.transform.parent;
            itemEffect.transform.localScale = infoObj.transform.localScale;
            itemEffect.transform.localPosition = infoObj.transform.localPosition;
            itemEffect.name = infoObj.name;
            infoObj.SetActive(true);
        }

        // This swap is the same in every success handler. The configured effect object is the one
        // that plays. A clone taken before it starts replaces it as the template for next time.
        // The sdEffectFinish added to the played object calls OnEffectFinish when playback ends.
        if (oldEffect == null)                                                                  //获取旧的动效
        {
            // sdEffectLoad is turned off on an effect that already has children. Because this
            // happens before Instantiate, the clone also carries the disabled component.
            if(upEffect.transform.childCount != 0)
            {
                upEffect.GetComponent<sdEffectLoad>().enabled = false;
            }

            GameObject effect = (GameObject)Instantiate(upEffect);                              //新的动效
            effect.transform.parent         = upEffect.transform.parent;
            effect.transform.localPosition  = upEffect.transform.localPosition;
            effect.transform.localScale     = upEffect.transform.localScale;
            effect.name = upEffect.name;

            m_bEffectFinish = false; 

            upEffect.AddComponent<sdEffectFinish>();                                    //动效播放完毕反馈
            upEffect.GetComponent<sdEffectFinish>().onFinish.Add(new EventDelegate(OnEffectFinish));
            
            upEffect.SetActive(true);
            oldEffect   = upEffect;
            upEffect    = effect;

            // The manager's stored enhance id is cleared as soon as the effect starts.
            Singleton<sdGameItemMgr>.Instance.ClearItemUpId();
        }
        else
        {
            // An effect is already playing, so no new effect is started and the pop is shown at
            // once.
            ShowPop();            
        }
    }

    /// <summary>
    /// Hide callback for a floating pop. It removes and destroys the oldest one, and does nothing
    /// when the list is empty.
    /// </summary>
    public void OnPopHide()
    {
        if (popList.Count == 0)
        {
            return ;
        }
        GameObject pop = popList[0];
        popList.RemoveAt(0);
        Destroy(pop);        
    }

    /// <summary>
    /// Hides pop2, then rewinds and re-enables every tweener under it, so the next SetActive(true)
    /// plays the animation from the start.
    /// </summary>
    public void OnPop2Hide()
    {
        UITweener[] comps = pop2.GetComponentsInChildren<UITweener>();
        pop2.SetActive(false);
        foreach(UITweener comp in comps)
        {
            comp.ResetToBeginning();
            comp.enabled = true;
        }
    }

    /// <summary>
    /// Spends one owed pop. It copies the pop1 template under the same parent and transform, with
    /// popStr1 as the text, and appends it to popList. With no pops owed it returns without doing
    /// anything.
    /// </summary>
    void ShowPop()                                                  //生成新的提示字符串
    {

        if (m_nUpSuccessPop <= 0)
        {
            return;
        }

        m_nUpSuccessPop--;

        GameObject pop = (GameObject)Instantiate(pop1);
        pop.transform.parent = pop1.transform.parent;
        pop.transform.localPosition = pop1.transform.localPosition;
        pop.transform.localScale = pop1.transform.localScale;

        pop.GetComponent<UILabel>().text = popStr1;
        popList.Add(pop);
        pop.SetActive(true);
    }

    /// <summary>
    /// Finish path for the enhance effect. OnItemUpOnce also calls it directly to cut a playing
    /// effect short. It destroys the played effect and frees resources, shows an owed pop, animates
    /// the score from the stored value to a fresh PlayerScore and stores the new value, then
    /// redraws the enhance panel.
    /// </summary>
    public void OnEffectFinish()
    {
        if (oldEffect != null)
        {
            Destroy(oldEffect);
            oldEffect = null;
            CommonMemmory.ClearResource();
        }

        ShowPop();

        string effName = string.Empty;                                                          //强化属性达到效果阈值
        if (popStr2 != string.Empty)                                                            //强化效果属性
        {
            pop2.GetComponent<UILabel>().text = popStr2;
            pop2.SetActive(true);
            // effName is taken from upGroup before ShowItemUp runs below, because that redraw can
            // move upGroup and popStr2 on to the next level's bonus.
            effName = "upInfo" + upGroup.ToString();
        }

        // The stored playerScore is the animation's start value, so it is replaced only after
        // ShowScorePanel has used it.
        int playerScore = sdConfDataMgr.Instance().PlayerScore();                      //播放积分动画
        Singleton<sdUICharacter>.Instance.ShowScorePanel(Singleton<sdUICharacter>.Instance.playerScore, playerScore);
        Singleton<sdUICharacter>.Instance.playerScore = playerScore;

        ShowItemUp();

        if (effName != string.Empty)                 //变成亮黄色
        {
            GameObject infoObj = upInfoValue.transform.GetChild(0).FindChild(effName).GetChild(0).gameObject;
            GameObject itemEffect = (GameObject)Instantiate(infoObj);
            itemEffect.transform.parent = infoObj.transform.parent;
            itemEffect.transform.localScale = infoObj.transform.localScale;
            itemEffect.transform.localPosition = infoObj.transform.localPosition;
            itemEffect.name = infoObj.name;
            infoObj.SetActive(true);
        }

        m_bEffectFinish = true;
    }

    /// <summary>
    /// Searches the mall's normal products for one whose table ItemId is 500 and that can still be
    /// bought. If found, it opens the batch-buy panel with ShowItemUp as the callback; otherwise it
    /// shows the sold-out line. buyStoneId holds the ItemId read from the table, not the product
    /// id, and that value is what ActiveBatchPanel receives.
    /// </summary>
    private void BuyStone()
    {
        int buyStoneId = 0;
        for (int i = 0; i < Singleton<sdMallManager>.Instance.m_aNormalProducts.Count;i++)
        {
            int id = (int)Singleton<sdMallManager>.Instance.m_aNormalProducts[i];
            sdHashtable table = sdConfDataMgr.Instance().GetShopProduct(id);
            if (table == null)
            {
                continue;
            }

            if ((int)table["ItemId"] == 500 && Singleton<sdMallManager>.Instance.EnableBuyCount(id) > 0)
            {
                buyStoneId = (int)table["ItemId"];
                break;
            }
        }

        if (buyStoneId == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("今日強化石已賣完！", MSGCOLOR.Yellow);
        }
        else
        {
            Singleton<sdMallManager>.Instance.ActiveBatchPanel(true, buyStoneId, 1, eShopType.eST_Mall, ShowItemUp);
        }
    }
    /// <summary>
    /// Checks and sends one enhance request; bOnce false starts or continues a repeated run. The
    /// checks run in this order: the level limit for repeated runs (a silent stop), a selected
    /// item, the item's max enhance level, a stone item being present, enough stones, enough money,
    /// and a confirm prompt for items at or above the player level. Only when all pass is the
    /// request sent. Every failure clears upGoOn.
    /// </summary>
    private void ItemUp(bool bOnce)
    {
        int speed = 0;
        int exp = 0;
        upGoOn = !bOnce;
        // A repeated run stops silently once upLevel reaches the player's level. The risk prompt
        // further down is therefore only reached by single presses.
        if (!bOnce && sdGameItemMgr.Instance.upItem != null && sdGameItemMgr.Instance.upItem.upLevel >= sdGlobalDatabase.Instance.mainChar.Property.Level)
        {
            upGoOn = false;
            return;
        }

        if (sdGameItemMgr.Instance.upItem == null)
        {
            upGoOn = false;
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("SelectUpItem"), Color.yellow);
            return;
        }

        int maxItemUp = sdConfDataMgr.Instance().GetMaxItemUp(sdGameItemMgr.Instance.upItem.templateID);
        if(sdGameItemMgr.Instance.upItem.upLevel >= maxItemUp)
        {
            upGoOn = false;
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("ItemUpMax"), Color.yellow);
            return;
        }

        // The stone used for the costs is whatever item of the equipment class and stone subclass
        // the manager returns. Without one, the player is offered to buy stones.
        sdGameItem item = sdGameItemMgr.Instance.getItemByClass((int)AvatarItemClass.ITEM_CLASS_EQUIPMENT, (int)AvatarItemSubClass.ITEM_SUBCLASS_STONE);
        if (item == null)
        {
            upGoOn = false;
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("ExpStoneNoMore"), BuyStone);
            return;            
        }

        sdItemProperty stoneProperty = sdConfDataMgr.Instance().GetItemById(item.templateID);
        // speed is the stone's ItemExp, and exp holds its ItemMoney, the cost per stone. speed
        // must be non-zero for the divisions below.
        speed = stoneProperty.ItemExp;
        exp = stoneProperty.ItemMoney;

        // step is nextLevelExp divided by speed, rounded up. Example: 250 experience at 100 per
        // stone gives 2 remainder 50, so 3 stones.
        ulong step = nextLevelExp / (ulong)speed;
        if (nextLevelExp % (ulong)speed != 0)
        {
            ++step;
        }
        if ((ulong)item.count < step)
        {
            upGoOn = false;
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("ExpStoneNoMore"), BuyStone);
            return;                       
        }

        sdPlayerProperty property = (sdPlayerProperty)sdGlobalDatabase.Instance.mainChar.Property;
        // The money check is the per-stone cost times the number of stones. Example: 3 stones at
        // 40 each need 120 NonMoney.
        if ((ulong)(exp * (long)step) > property.NonMoney)
        {
            upGoOn = false;
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("ItemUpNoMoney"), BuyMoney);
            return;            
        }

        // When upLevel is at or above the player level, the request is only sent after a confirm.
        // percent starts at 10000 and loses a tenth (integer division) deltLevel + 1 times, where
        // deltLevel = upLevel - Level + 1. Equal levels go 9000, 8100 and get the first prompt;
        // one level over reaches 7290 (first prompt); two to seven over land between 3500 and 7000
        // (second prompt); eight or more over reach 3489 or less (third prompt).
        if(sdGameItemMgr.Instance.upItem.upLevel >= property.Level)
        {
            int percent = GemMaxMerge;
            int deltLevel = sdGameItemMgr.Instance.upItem.upLevel - property.Level + 1;
            for (int i = 0; i <= deltLevel; i++)
            {
                int des = percent / 10;
                percent -= des;
            }

            string strChoice = string.Empty;
            if (percent > 7000)
            {
                strChoice = sdConfDataMgr.Instance().GetShowStr("ItemUpFailConfirm1");
            }
            else if (percent > 3500)
            {
                strChoice = sdConfDataMgr.Instance().GetShowStr("ItemUpFailConfirm2");
            }
            else
            {
                strChoice = sdConfDataMgr.Instance().GetShowStr("ItemUpFailConfirm3");
            }

            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(strChoice, OnConfirmItemUp);
            return;
        }
        
        // The same request that OnConfirmItemUp sends after the risk prompt: the item's instance
        // id as text and the manager's current enhance id.
        sdItemMsg.notifyItemUp(sdGameItemMgr.Instance.upItem.instanceID.ToString(), sdGameItemMgr.Instance.GetItemUpId(), 0, 0);
    }

    /// <summary>
    /// Confirm callback for the risk prompt in ItemUp. It sends the request without running the
    /// earlier checks again.
    /// </summary>
    private void OnConfirmItemUp()
    {
        sdItemMsg.notifyItemUp(sdGameItemMgr.Instance.upItem.instanceID.ToString(), sdGameItemMgr.Instance.GetItemUpId(), 0, 0);
    }      

    /// <summary>
    /// Handler for a single press. A playing effect is finished at once. If a repeated run is
    /// going, the run is only stopped and no request is sent. Otherwise one request goes out.
    /// </summary>
    public void OnItemUpOnce()                                      //强化一次
    {
        if(oldEffect != null)
        {
            OnEffectFinish();
        }

        if (upGoOn)
        {
            upGoOn = false;
            return;
        }

        ItemUp(true);        
    }

    /// <summary>
    /// Toggle for repeated enhancement. It shows a message and refuses when the item is already at
    /// or above the player level. A run that is already going is stopped. Otherwise a run starts
    /// through ItemUp(false).
    /// </summary>
    public void OnItemUpMax()                                       //强化到最大
    {
        if(sdGameItemMgr.Instance.upItem != null && sdGameItemMgr.Instance.upItem.upLevel >= Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("ItemUpLevelUp"), Color.yellow);
            return;
        }

        if (upGoOn)
        {
            upGoOn = false;
            return;
        }

        ItemUp(false);
    }

    /// <summary>
    /// Redraws the enhance panel for upItem; the id argument only gates on 0. It also recomputes
    /// the values the rest of the flow uses: nextLevelExp, popStr1, popStr2 and upGroup. The name,
    /// stat, cost, stone count, bonus list, risk hint and score go into named slots.
    /// </summary>
    public void ShowItemUpById(ulong id)                            //显示强化面板
    {
        if (id == 0)
        {
            return;
        }

        if (sdGameItemMgr.Instance.upItem == null)                  //没选择
        {
            return;
        }

        Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_ItemUp);
        if (itemHashtable == null || itemHashtable.Count < 1)
        {
            return;
        }

        // The icon is looked up under key 0 of the enhance icon table and shows upItem's instance.
        sdItemIcon_1 icon      = itemHashtable[0] as sdItemIcon_1;
        sdItemProperty property = sdConfDataMgr.Instance().GetItemById(sdGameItemMgr.Instance.upItem.templateID);
        icon.SetInfo(sdGameItemMgr.Instance.upItem.instanceID);

        int level               = sdGameItemMgr.Instance.upItem.upLevel;
        int templateID          = sdGameItemMgr.Instance.upItem.templateID;

		sdHashtable HashOldItemUp    	= sdConfDataMgr.Instance().GetItemUp (templateID,level);			//旧表
		sdHashtable HashNewItemUp    	= sdConfDataMgr.Instance().GetItemUp (templateID,level+1);			//新表

        Hashtable hashtable = new Hashtable();
        float money = 0;

        // At level 0 this block runs even without a current-level row, with a coefficient of 0. At
        // higher levels a missing row skips the level, stat and next-level values entirely.
        if (HashOldItemUp != null || level == 0)																	//强化后属性
        {
            hashtable["value"] = level;
            Singleton<sdUICharacter>.Instance.SetProperty("ItemUp_UpLevel", hashtable);         //强化等级
            int mainType = property.MainType;
            int base_old = property.Get(mainType);
            float hunamPerz = 0f;
            if (HashOldItemUp != null)
            {
                hunamPerz = float.Parse(HashOldItemUp["UpMainTypeCoe"].ToString());
            }
            // The enhanced stat is (base + MainBase × level) × (1 + coefficient / 10000),
            // truncated. Example: base 100, MainBase 10, level 3 and coefficient 500 give 130 ×
            // 1.05 = 136, shown as +36.
            int base_new = (int)((base_old + property.MainBase * level) * (1f + hunamPerz / 10000f));
            int deltBase = (int)(base_new - base_old);
            if (deltBase == 0)
            {
                hashtable["value"] = string.Format("{0}:{1}", sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[mainType]), base_old);
            }
            else
            {
                hashtable["value"] = string.Format("{0}:{1}[{2}]+{3}", sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[mainType]), base_old, sdConfDataMgr.Instance().GetColorHex(Color.green), deltBase);
            }
            Singleton<sdUICharacter>.Instance.SetProperty("ItemUp_Att", hashtable);             //强化属性

            if (HashNewItemUp != null)
            {
                int expbase_new = property.UpBaseExp;
                // The next-level value uses the current level's coefficient. With the numbers
                // above, 140 × 1.05 = 147, so popStr1 announces +11.
                int base_nex = (int)((base_old + property.MainBase * (level + 1)) * (1f + hunamPerz / 10000f));
                int deltBase_next = base_nex - base_new;
                popStr1 = string.Format("[{0}]{1}+{2}", sdConfDataMgr.Instance().GetColorHex(Color.green), sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[mainType]), deltBase_next);
                // Required experience is UpUseItemCount × UpBaseExp / 10000 in integer arithmetic.
                // Example: 20000 × 50 / 10000 = 100.
                UInt64 exp = (ulong)((long)ulong.Parse(HashNewItemUp["UpUseItemCount"].ToString()) * expbase_new) / 10000ul;
                nextLevelExp = exp;
                money = float.Parse(HashNewItemUp["UpMoney"].ToString());
            }
        }
        // At upLevel 0 the name is shown in its quality color alone; above that, a green +level is
        // appended.
        if (sdGameItemMgr.Instance.upItem.upLevel == 0)
        {
            hashtable["value"] = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor(property.Quility)), property.ShowName);
        }
        else
        {
            hashtable["value"] = string.Format("[{0}]{1}[{2}]+{3}", sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor(property.Quility)), property.ShowName, sdConfDataMgr.Instance().GetColorHex(Color.green), sdGameItemMgr.Instance.upItem.upLevel);
        }
        Singleton<sdUICharacter>.Instance.SetProperty("ItemUp_Name", hashtable);                //强化物品名称

        // Both the experience per stone here and the owned stone count below come from template
        // 500.
        int levelParam = sdConfDataMgr.Instance().GetItemById(500).ItemExp;                   //需要强化等级
        int moneyBase = property.UpBaseMoney;                                                   //六级整备度成功率90
        // Stones needed = nextLevelExp divided by the stone's ItemExp, rounded up, as in
        // ItemUp.
        ulong useExpItemCount = nextLevelExp / (ulong)levelParam;
        if (nextLevelExp % (ulong)levelParam != 0)
        {
            ++useExpItemCount;
        }
        // The shown cost is UpBaseMoney × UpMoney / 10000, truncated. Example: 200 × 15000 / 10000
        // = 300. It turns red when NonMoney is smaller. Without a next-level row, money stays 0.
        int expMoney = (int)(moneyBase * money / 10000f); 
        if ((Int64)sdGlobalDatabase.Instance.MainCharBaseProp.NonMoney < expMoney)
        {
            hashtable["value"] = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), expMoney);
        }
        else
        {
            hashtable["value"] = expMoney;
        }
        Singleton<sdUICharacter>.Instance.SetProperty("ItemUp_Money", hashtable);               //强化需要金钱

        int stoneCount = sdGameItemMgr.Instance.GetItemCount(500);
                 
        // The owned count is green when it covers the need and red when it does not. The need
        // follows a slash in white.
        if ((ulong)(Int64)stoneCount >= useExpItemCount)
        {
            hashtable["value"] = string.Format("[{0}]{1} [{2}]/ {3}", sdConfDataMgr.Instance().GetColorHex(Color.green), stoneCount, sdConfDataMgr.Instance().GetColorHex(Color.white), useExpItemCount);
        }
        else
        {
            hashtable["value"] = string.Format("[{0}]{1}[{2}] / {3}", sdConfDataMgr.Instance().GetColorHex(Color.red), stoneCount, sdConfDataMgr.Instance().GetColorHex(Color.white), useExpItemCount);
        }
        Singleton<sdUICharacter>.Instance.SetProperty("ItemUp_Stone", hashtable);                //强化需要石头

        // Cleared first, so it only carries text when a bonus unlocks at exactly the next level.
        popStr2 = string.Empty;

        // There are three cases. An item with a bonus group lists it. An item with MaxUp 0 cannot
        // be enhanced: it shows a fixed message and hides all ten lines. Any other item hides the
        // list.
        if (property.UpGroup != 0)
        {
            int level_item = sdGameItemMgr.Instance.upItem.upLevel;
            int index = 0;

            upInfoValue.gameObject.SetActive(true);
            upInfoValue.text = level_item.ToString();
            int iGroup = property.UpGroup;
            SortedDictionary<int, Dictionary<string, int>> dicUpGroup = sdConfDataMgr.Instance().GetItemUpGroup(iGroup);
            // Each property of each level takes the next upInfoN label in turn, so labels are
            // numbered across all levels of the sorted group. Reached levels are green and show
            // the bonus; later levels are grey and show the unlock text.
            foreach(KeyValuePair<int, Dictionary<string, int>> kvpLevel in dicUpGroup)
            {
                int iLevel = kvpLevel.Key;
                Dictionary<string, int> dicProp = kvpLevel.Value;
                foreach(KeyValuePair<string, int> kvpProp in dicProp)
                {
                    string objname = "upInfo" + index.ToString();
                    if (level_item >= iLevel)
                    {
                        upInfoValue.transform.GetChild(0).FindChild(objname).gameObject.SetActive(true);
                        string levelEffect = string.Format(sdConfDataMgr.Instance().GetShowStr("itemUpLevelEffect"),iLevel);
                        upInfoValue.transform.GetChild(0).FindChild(objname).GetComponent<UILabel>().text = string.Format("[{0}]{1}{2} +{3}", sdConfDataMgr.Instance().GetColorHex(Color.green), levelEffect, sdConfDataMgr.Instance().GetShowStr(kvpProp.Key), kvpProp.Value.ToString());

                    }
                    else
                    {
                        upInfoValue.transform.GetChild(0).FindChild(objname).gameObject.SetActive(true);
                        string levelEffect = string.Format(sdConfDataMgr.Instance().GetShowStr("itemUpLevelEffect"),iLevel);
                        upInfoValue.transform.GetChild(0).FindChild(objname).GetComponent<UILabel>().text = string.Format("[{0}]{1}{2}", sdConfDataMgr.Instance().GetColorHex(Color.grey), levelEffect, string.Format(sdConfDataMgr.Instance().GetShowStr("itemUpLevelEffect1"), sdConfDataMgr.Instance().GetShowStr(kvpProp.Key), kvpProp.Value.ToString(),iLevel));

                        // For a bonus at exactly upLevel + 1, popStr2 and upGroup are set. If that
                        // level has several properties, the last one wins.
                        if (level_item + 1 == iLevel)
                        {
                            popStr2 = string.Format("[{0}]{1}+{2}", sdConfDataMgr.Instance().GetColorHex(Color.green), sdConfDataMgr.Instance().GetShowStr(kvpProp.Key), kvpProp.Value.ToString());
                            upGroup = index;
                        }
                    }
                    ++index;
                }
            }

            // Labels upInfo0 to upInfo9 are looked up, and those past the used count are hidden.
            for (int j = index; j < 10; j++)
            {
                string objname = "upInfo" + j.ToString();
                upInfoValue.transform.GetChild(0).FindChild(objname).gameObject.SetActive(false);
            }
        }
        else if (property.MaxUp == 0)       //不能强化
        {
            upInfoValue.text = sdConfDataMgr.Instance().GetShowStr("CanNotItemUp");
            for (int j = 0; j < 10; j++)
            {
                string objname = "upInfo" + j.ToString();
                upInfoValue.transform.GetChild(0).FindChild(objname).gameObject.SetActive(false);	
            }
        }
        else
        {
            upInfoValue.gameObject.SetActive(false);
        }

        string color;
        string tip = string.Empty;

        // The same percent reduction as in ItemUp picks one of three hint strings and fixed
        // colors. Below the player level, the plain hint is shown in green. The chosen hint is a
        // format string that takes the color as argument 0.
        if (sdGameItemMgr.Instance.upItem.upLevel >= sdGlobalDatabase.Instance.mainChar.Property.Level)
        {
            int percent = GemMaxMerge;
            int deltLevel = sdGameItemMgr.Instance.upItem.upLevel - sdGlobalDatabase.Instance.mainChar.Property.Level + 1;
            for (int i = 0; i <= deltLevel; i++)
            {
                int des = percent / 10;
                percent -= des;
            }

            if (percent > 7000)
            {
                tip = sdConfDataMgr.Instance().GetShowStr("ItemUpFailTip1");
                color = "E9F01D";
            }
            else if (percent > 3500)
            {
                tip = sdConfDataMgr.Instance().GetShowStr("ItemUpFailTip2");
                color = "C75610";
            }
            else
            {
                tip = sdConfDataMgr.Instance().GetShowStr("ItemUpFailTip3");
                color = "D9210D";
            }
        }
        else
        {
            tip = sdConfDataMgr.Instance().GetShowStr("ItemUpFailTip");
            color = sdConfDataMgr.Instance().GetColorHex(Color.green);
        }

        hashtable["value"] = string.Format(tip, color);
        Singleton<sdUICharacter>.Instance.SetProperty("ItemUp_Ran", hashtable);

        // The score slot shows upItem's score as computed by the config manager.
        hashtable["value"] = sdConfDataMgr.Instance().GetItemScore(sdGameItemMgr.Instance.upItem);
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Score", hashtable);

        if (updragPanel1 != null)
        {
            updragPanel1.ResetPosition();
        }
    }

    /// <summary>
    /// Switches to the craft sub-panel and fills it from currentId. OnEnable also calls it while
    /// the craft panel is open.
    /// </summary>
    public void ShowItemMake()
    {
        ShowUpPanel(PanelType.Panel_ItemMake);
        ShowItemMakeById(currentId, true);
    }

    /// <summary>
    /// Hides the craft success panel with its window animation.
    /// </summary>
    public void OnCloseSuccessPanel()
    {
        WndAni.HideWndAni3(makeSuccessPanel);
    }

    /// <summary>
    /// Finish handler for the craft effect. It redraws the craft panel for the new item, destroys
    /// the effect and updates the score. It then fills the success panel with three comparisons
    /// against makeUpFromItem: a newly opened bonus or suit text, the main stat, and the score.
    /// Finally it shows that panel and marks the equipment icon of currentId. If the crafted item
    /// cannot be found, it stops after the score update.
    /// </summary>
    void OnMakeEffectFinish()
    {
        ShowItemMakeById(sdGameItemMgr.Instance.createItemId, true);
        if (oldEffect != null)
        {
            Destroy(oldEffect);
            oldEffect = null;
            CommonMemmory.ClearResource();
        }

        int playerScore = sdConfDataMgr.Instance().PlayerScore();
        Singleton<sdUICharacter>.Instance.ShowScorePanel(Singleton<sdUICharacter>.Instance.playerScore, playerScore);
        Singleton<sdUICharacter>.Instance.playerScore = playerScore;

        sdGameItem item = sdGameItemMgr.Instance.getItem(sdGameItemMgr.Instance.createItemId);                      //获取制造物品数据

        if (item == null)
        {
            return;
        }

        Hashtable hashtable = new Hashtable();
        string strSpec = string.Empty;
        bool bSpec = false;

        sdItemProperty oldProp = sdConfDataMgr.Instance().GetItemById(makeUpFromItem.templateID);                     //生成旧特效
        // maxVisualGroup becomes the highest bonus level in the old item's group, or 0 if the old
        // item has no group. Any bonus in the new item's group above that level counts as newly
        // opened.
        int maxVisualGroup = 0; 
        if (oldProp.UpGroup != 0 && oldProp.MaxUp != 0)
        {
            int iGroup = oldProp.UpGroup;
            SortedDictionary<int, Dictionary<string, int>> dicUpGroup = sdConfDataMgr.Instance().GetItemUpGroup(iGroup);
            foreach (KeyValuePair<int, Dictionary<string, int>> kvpLevel in dicUpGroup)
            {
                int iLevel = kvpLevel.Key;

                if (iLevel > maxVisualGroup)
                {
                    maxVisualGroup = iLevel;
                }
            }
        }

        sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(item.templateID);                                //属性变化反馈

        if (prop.UpGroup != 0 && prop.MaxUp != 0)
        {
            int index = 0;
            int iGroup = prop.UpGroup;
            SortedDictionary<int, Dictionary<string, int>> dicUpGroup = sdConfDataMgr.Instance().GetItemUpGroup(iGroup);
            foreach (KeyValuePair<int, Dictionary<string, int>> kvpLevel in dicUpGroup)
            {
                int iLevel = kvpLevel.Key;
                Dictionary<string, int> dicProp = kvpLevel.Value;
                foreach (KeyValuePair<string, int> kvpProp in dicProp)
                {
                    // The inner break only ends the current level. Later levels above the
                    // threshold overwrite strSpec, so it ends up describing the first property of
                    // the highest such level.
                    if (iLevel > maxVisualGroup)
                    {
                        strSpec = string.Format("{0}:\n[00ff00]{1}", sdConfDataMgr.Instance().GetShowStr("UpLimitOpen"), string.Format(sdConfDataMgr.Instance().GetShowStr("itemUpLevelEffect1"), sdConfDataMgr.Instance().GetShowStr(kvpProp.Key), kvpProp.Value.ToString(), iLevel));
                        bSpec = true;
                        break;
                    }
                    ++index;
                }
            }
        }

        Hashtable HashItem1 = sdConfDataMgr.Instance().GetProperty(item.templateID);

        Hashtable HashItem2 = sdConfDataMgr.Instance().GetProperty(makeUpFromItem.templateID);

        int oldValue = 0;
        int value = 0;
        string propName = string.Empty;

        // Every entry overwrites value and propName, so only the last property in the table is
        // compared.
        foreach (DictionaryEntry de in HashItem1)																	//创造后的数据
        {
            sdHashtable HashOldItemUp    	= sdConfDataMgr.Instance().GetItemUp (item.templateID,item.upLevel);			//旧表
            sdItemProperty property = sdConfDataMgr.Instance().GetItemById(item.templateID);
            if (HashOldItemUp != null)
            {
                float hunamPerz = float.Parse(HashOldItemUp["UpMainTypeCoe"].ToString());
                // The crafted value is (raw + MainBase) × (1 + coefficient / 10000) for the item's
                // current level. Example: raw 200, MainBase 20 and coefficient 1000 give 242.
                // Without a level row, the raw value is used.
                value = (int)((int.Parse(de.Value.ToString()) + property.MainBase) * (1f + hunamPerz / 10000f));
            }
            else
            {
                value = int.Parse(de.Value.ToString());
            }
            propName = de.Key.ToString();
        }

        // As in the loop above, each entry overwrites oldValue, so the pre-craft side also ends on
        // its table's last property. Both are shown on one line under the crafted item's property
        // name.
        foreach (DictionaryEntry oldEntry in HashItem2)																//创造前的数据
        {
            sdHashtable HashOldItemUp    	= sdConfDataMgr.Instance().GetItemUp (makeUpFromItem.templateID,makeUpFromItem.upLevel);			//旧表
            sdItemProperty property = sdConfDataMgr.Instance().GetItemById(makeUpFromItem.templateID);
            if (HashOldItemUp != null)
            {
                float hunamPerz = float.Parse(HashOldItemUp["UpMainTypeCoe"].ToString());
                oldValue = (int)((int.Parse(oldEntry.Value.ToString()) + property.MainBase) * (1f + hunamPerz / 10000f));
            }
            else
            {
                oldValue = int.Parse(oldEntry.Value.ToString());
            }
        }

        // For each suit, the description of the last non-zero skill of the last sap is used, for
        // both the new item (str) and the old one (oldSuitDesc).
        if (prop.SuitID != 0)                                       //如果有套装
        {
            string str = string.Empty;
            string str1 = string.Empty;
            sdHashtable suithash = sdConfDataMgr.Instance().GetSuit(prop.SuitID);
            if (suithash != null)
            {
                for (int i = 0; i < 5; i++)
                {
                    string key = string.Format("SuitSap{0}.SapID", i + 1);
                    if (!suithash.ContainsKey(key))
                    {
                        continue;
                    }
                    int sapid = (int)suithash[key];
                    sdHashtable id = sdConfDataMgr.Instance().GetSap(sapid);
                    if (id == null)
                    {
                        continue;
                    }
                    for (int j = 0; j < 6; j++)
                    {
                        key = string.Format("Skill{0}.SkillID", j + 1);
                        if (!id.ContainsKey(key))
                        {
                            continue;
                        }
                        if (id[key].ToString() == "0")
                        {
                            continue;
                        }
                        key = string.Format("Skill{0}.Desc", j + 1);
                        str = string.Format("{0}", id[key].ToString());
                    }
                }
            }
            // Filled only when the pre-craft item belonged to a suit. It decides below whether the
            // line reads as a new gain or as old → new.
            string oldSuitDesc = string.Empty;

            if (oldProp.SuitID != 0)
            {
                suithash = sdConfDataMgr.Instance().GetSuit(oldProp.SuitID);
                if (suithash != null)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        string key = string.Format("SuitSap{0}.SapID", i + 1);
                        if (!suithash.ContainsKey(key))
                        {
                            continue;
                        }
                        int sapid = (int)suithash[key];
                        sdHashtable id = sdConfDataMgr.Instance().GetSap(sapid);
                        if (id == null)
                        {
                            continue;
                        }
                        for (int j = 0; j < 6; j++)
                        {
                            key = string.Format("Skill{0}.SkillID", j + 1);
                            if (!id.ContainsKey(key))
                            {
                                continue;                                                                   //sap可以有空
                            }
                            if (id[key].ToString() == "0")
                            {
                                continue;
                            }
                            key = string.Format("Skill{0}.Desc", j + 1);
                            oldSuitDesc = string.Format("{0}", id[key].ToString());
                        }
                    }
                }
            }

            // When both a bonus text and a suit text exist, they are joined by a blank line and a
            // color tag before the suit text.
            if (strSpec != string.Empty)
            {
                strSpec += "\n\n[FFDC14]";
            }

            // If the old item had no suit text, the line presents the new description as a gain.
            // Otherwise it shows the old description, an arrow and the new one.
            if (oldSuitDesc == string.Empty)
            {
                strSpec += string.Format("{0}: [{1}]{2}", sdConfDataMgr.Instance().GetShowStr("GetItemSpec"), sdConfDataMgr.Instance().GetColorHex(Color.green), str);
            }
            else
            {
                strSpec += string.Format("{0}: {1} {4} [{2}]{3}", sdConfDataMgr.Instance().GetShowStr("ItemSpec"), oldSuitDesc, sdConfDataMgr.Instance().GetColorHex(Color.green), str, sdConfDataMgr.Instance().GetShowStr("Arrow"));
            }

            hashtable["value"] = strSpec;
            Singleton<sdUICharacter>.Instance.SetProperty("ItemMake_Spec", hashtable);
        }
        else
        {
            // Without a suit, the slot gets only the bonus text, which may be empty.
            hashtable["value"] = strSpec;
            Singleton<sdUICharacter>.Instance.SetProperty("ItemMake_Spec", hashtable);
        }

        hashtable["value"] = string.Format("{0}: {1} {4} [{2}]{3}", propName, oldValue, sdConfDataMgr.Instance().GetColorHex(Color.green), value, sdConfDataMgr.Instance().GetShowStr("Arrow"));
        Singleton<sdUICharacter>.Instance.SetProperty("ItemMake_Value", hashtable);
        // The score comparison uses the stored score of the snapshot and of the crafted item.
        hashtable["value"] = string.Format("{0}: {1} {4} [{2}]{3}", sdConfDataMgr.Instance().GetShowStr("Score"), makeUpFromItem.score, sdConfDataMgr.Instance().GetColorHex(Color.green), item.score, sdConfDataMgr.Instance().GetShowStr("Arrow")); ;
        Singleton<sdUICharacter>.Instance.SetProperty("ItemMake_Score", hashtable);

        WndAni.ShowWndAni3(makeSuccessPanel);

        // Only the equipment icon holding currentId, which OnMakeUpSuccess set to the crafted
        // item, gets its border. All other borders are turned off.
        Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_Equip);

        IDictionaryEnumerator Enu = itemHashtable.GetEnumerator();
        while (Enu.MoveNext())
        {
            sdItemIcon_1 icon = Enu.Value as sdItemIcon_1;
            if (icon.itemId == currentId)
            {
                icon.petBorder.enabled = true;
            }
            else
            {
                icon.petBorder.enabled = false;
            }
        }
        m_bEffectFinish = true;
    }

    /// <summary>
    /// Success handler for crafting. It records the new item as currentId. When active is true, it
    /// plays the craft effect with OnMakeEffectFinish as the finish callback, using the same swap
    /// as the enhance effect. Otherwise it only plays the sound and redraws the craft panel, so the
    /// success panel is not shown.
    /// </summary>
    public void OnMakeUpSuccess()
    {
        currentId = sdGameItemMgr.Instance.createItemId;
        //播放特效        
        if (makeEffect.transform.childCount != 0)
        {
            makeEffect.GetComponent<sdEffectLoad>().enabled = false;
        }
        if (active)
        {
            GameObject effect = (GameObject)Instantiate(makeEffect);
            effect.transform.parent = makeEffect.transform.parent;
            effect.transform.localPosition = makeEffect.transform.localPosition;
            effect.transform.localScale = makeEffect.transform.localScale;
            effect.name = makeEffect.name;

            m_bEffectFinish = false;

            makeEffect.AddComponent<sdEffectFinish>();
            makeEffect.GetComponent<sdEffectFinish>().onFinish.Add(new EventDelegate(OnMakeEffectFinish));
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/forging.wav", 1.0f, (int)EAudioPlayType.SOUNDONLY);
            makeEffect.SetActive(true);
            oldEffect = makeEffect;
            makeEffect = effect;
        }
        else
        {
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/forging.wav", 1.0f, (int)EAudioPlayType.SOUNDONLY);
            ShowItemMakeById(sdGameItemMgr.Instance.createItemId, true);
        }
    }

    /// <summary>
    /// Sends a craft request. It needs a selected item with a formula, a player level of at least
    /// the product's NeedLevel, at least Front.Money, and every U1 to U5 material count. Each
    /// failure shows a message, with a money shortfall offering the gold purchase, and sends
    /// nothing.
    /// </summary>
    public void OnItemMake()                                        //制造成功
    {
        if (sdGameItemMgr.Instance.upItem == null)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoMakeUpItem"), Color.yellow);
            return;
        }

        sdHashtable HashMake = sdConfDataMgr.Instance().GetFormula(sdGameItemMgr.Instance.upItem.templateID);
        if (HashMake == null)
        {
            return;
        }

        sdPlayerProperty property = sdGlobalDatabase.Instance.MainCharBaseProp;
        // The level check uses P1.ItemID of the formula as the product; a product without config
        // skips the check.
        sdItemProperty item = sdConfDataMgr.Instance().GetItemById(int.Parse(HashMake["P1.ItemID"].ToString()));
        if (item != null && item.NeedLevel > property.Level)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("MakeUpNoLevel"), Color.yellow);
            return;
        }
        string s = HashMake["Front.Money"].ToString();
        int vlaue = int.Parse(s);
        if ((Int64)property.NonMoney < vlaue)
        {
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("MakeUpNoMoney"), BuyMoney);            
            return;
        }

        // All five material keys are read, so every formula row needs U1 to U5 entries. A missing
        // key gives null, and ToString on it throws.
        for (int i = 1; i <= 5; i++)
        {
            string key = string.Format("U{0}.ItemID", i);
            string value = string.Format("U{0}.Count", i);
            string Item_id = HashMake[key].ToString();
            value = HashMake[value].ToString();
            int need = sdGameItemMgr.Instance.GetItemCount(int.Parse(Item_id));
            if (need < int.Parse(value))										// 缺少物品
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("MakeUpNoItem"), Color.yellow);

                return;
            }
        }

        // Taken right before the request, because OnMakeEffectFinish compares the crafted item
        // with this snapshot.
        makeUpFromItem = sdGameItemMgr.Instance.upItem.Clone();                     //保存之前的数据
        sdItemMsg.notifyMakeUp();
    }

	/// <summary>
	/// Fills the craft panel. Slot 0 shows the item id, slot 1 a preview of the product, and slots
	/// 2 onward the materials, together with the cost and the score change. The preview is
	/// tempMakeItem: product template, carried-over level, instanceID ulong.MaxValue and the
	/// source's gems. Afterwards upItem is read again by id, and with bCheckUp the craft new-info
	/// flag is set or cleared.
	/// </summary>
	public void ShowItemMakeById(ulong id, bool bCheckUp = true)
	{
		if (id == 0)
		{
			return;
		}
		if (sdGameItemMgr.Instance.upItem != null)
		{
			sdHashtable HashItem = sdConfDataMgr.Instance().GetFormula(sdGameItemMgr.Instance.upItem.templateID);
			if (HashItem != null)
			{
				itemMakePanel.transform.FindChild("score").gameObject.SetActive(true);
				Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_ItemMake);
				if (itemHashtable.ContainsKey(0))
				{
					sdItemIcon_1 icon = itemHashtable[0] as sdItemIcon_1;
					icon.SetInfo(id);
				}
				if (itemHashtable.ContainsKey(1))
				{
					sdItemIcon_1 icon = itemHashtable[1] as sdItemIcon_1;
					int templateID = int.Parse(HashItem["P1.ItemID"].ToString());
					
					int level = sdGameItemMgr.Instance.upItem.upLevel;
					int oldItemid = sdGameItemMgr.Instance.upItem.templateID;
					sdItemProperty itemProptery = sdConfDataMgr.Instance().GetItemById(oldItemid);
					long expbase = itemProptery.UpBaseExp;
					long sumExp = 0;

					// Total experience spent on the source: the per-level costs for levels 1 to
					// upLevel, each UpUseItemCount × UpBaseExp / 10000, plus the partial upExp.
					// Every level up to upLevel needs a row.
					for (int i = 0; i < level; i++)
					{
						sdHashtable HashItemUp = sdConfDataMgr.Instance().GetItemUp(oldItemid, i + 1);
						sumExp += long.Parse(HashItemUp["UpUseItemCount"].ToString()) * expbase / 10000L;
					}
					sumExp += sdGameItemMgr.Instance.upItem.upExp;
							
					itemProptery = sdConfDataMgr.Instance().GetItemById(templateID);
					expbase = itemProptery.UpBaseExp;
					int i_donteat = 0;
					// The product's levels are paid out of that total until it goes negative or
					// the table ends. Example: 230 spent against costs of 150 each leaves 80 after
					// level 1 and -70 after level 2, so i_donteat is 2 and the preview level is 1.
					// A total that lands exactly on 0 still pays for the next level. If the rows
					// run out at level k, the preview is k - 1, the last existing level.
					while (sumExp >= 0)
					{
						++i_donteat;
						sdHashtable HashItemUp = sdConfDataMgr.Instance().GetItemUp(templateID, i_donteat);
						if (HashItemUp == null)
						{
							break;
						}
						long value = long.Parse(HashItemUp["UpUseItemCount"].ToString()) * expbase / 10000L;
						sumExp -= value;
					}
					sdGameItemMgr.Instance.tempMakeItem.upLevel = (i_donteat == 0) ? 0 : (i_donteat -= 1);

					sdGameItemMgr.Instance.tempMakeItem.templateID = templateID;
					// ulong.MaxValue marks the preview as not being a real instance. The icon is
					// then given the product's template id.
					sdGameItemMgr.Instance.tempMakeItem.instanceID = ulong.MaxValue;
					sdGameItemMgr.Instance.tempMakeItem.gemNum = sdGameItemMgr.Instance.upItem.gemNum;
					sdGameItemMgr.Instance.tempMakeItem.gemList = sdGameItemMgr.Instance.upItem.gemList;
					icon.SetInfo((ulong)templateID);
				}
				// Front.Money is shown in red when NonMoney is below it.
				int money = int.Parse(HashItem["Front.Money"].ToString());
				sdPlayerProperty property = sdGlobalDatabase.Instance.MainCharBaseProp;
				string moneyStr = string.Empty;
				if ((Int64)property.NonMoney < money)
				{
					moneyStr = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), money.ToString());
				}
				else
				{
					moneyStr = money.ToString();
				}
				Hashtable moneyTable = new Hashtable();
				moneyTable["value"] = moneyStr;
				Singleton<sdUICharacter>.Instance.SetProperty("ItemMake_Money", moneyTable);

				// Material icons use keys 2, 3 and so on in order, one per formula entry,
				// advancing only when that key exists in the icon table. Leftover keys up to 5 are
				// then emptied with SetInfo(0).
				int need = 2;
				for (int i = 1; i <= 5; i++)
				{
					string key = "U" + i + ".ItemID";
					string value = "U" + i + ".Count";
					int Item_ID = (int)HashItem[key];
					int Item_Value = (int)HashItem[value];
					if (itemHashtable.ContainsKey(need))
					{
						sdItemIcon_1 icon = itemHashtable[need] as sdItemIcon_1;
						icon.SetInfo((ulong)Item_ID, Item_Value);
						++need;
					}
				}
				for (int i = need; i <= 5; i++)
				{
					if (itemHashtable.ContainsKey(i))
					{
						sdItemIcon_1 icon = itemHashtable[i] as sdItemIcon_1;
						icon.SetInfo(0);
					}
				}

				// The old score comes from the real instance and the new score from the preview
				// item. ItemMake_DeltScore is positive when the preview scores higher.
				int oldScore = sdConfDataMgr.Instance().GetItemScore(sdGameItemMgr.Instance.upItem.instanceID);
				int newScore = sdConfDataMgr.Instance().GetItemScore(sdGameItemMgr.Instance.tempMakeItem);

				Hashtable itemHash = new Hashtable();
				itemHash["value"] = string.Format("{0} {1}", sdConfDataMgr.Instance().GetShowStr("Score"), newScore);
				Singleton<sdUICharacter>.Instance.SetProperty("ItemMake_NextScore", itemHash);
				itemHash["value"] = newScore - oldScore;
				Singleton<sdUICharacter>.Instance.SetProperty("ItemMake_DeltScore", itemHash);

				sdGameItemMgr.Instance.upItem = sdGameItemMgr.Instance.getItem(id); //id变了
				// With bCheckUp, the craft new-info flag follows the reloaded item: it is set when
				// the item has materials and its makeItemLv is within the player's level.
				if (bCheckUp)
				{
					if (sdGameItemMgr.Instance.upItem != null && sdGameItemMgr.Instance.upItem.hasMaterial && sdGameItemMgr.Instance.upItem.makeItemLv <= Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level)
					{
						sdNewInfoMgr.Instance.CreateNewInfo(NewInfoType.Type_ItemMake);
					}
					else
					{
						sdNewInfoMgr.Instance.ClearNewInfo(NewInfoType.Type_ItemMake);
					}
				}
			}

			else
			{
				// Without a formula, every craft icon is emptied and the score block is hidden.
				// The table is indexed from 0 to Count - 1, so its keys have to be exactly those
				// integers.
				Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_ItemMake);
				int count = itemHashtable.Count;
				for (int i = 0; i < count; i++)
				{
					sdItemIcon_1 icon = itemHashtable[i] as sdItemIcon_1;
					icon.SetInfo(0);
				}
				itemMakePanel.transform.FindChild("score").gameObject.SetActive(false);
			}
		}

	}

    /// <summary>
    /// Shared callback for "not enough money" prompts. It opens the gold purchase panel.
    /// </summary>
    private void BuyMoney()
    {
        Singleton<GoldFingerPanel>.Instance.OpenPanel();			//购买金币
    }



    /// <summary>
    /// Merges one batch of three gems. It takes the first selected gem with a non-zero count, and
    /// needs that item and its config, a next gem level in the level table, at least 3 gems, and
    /// money of at least the per-merge cost read back from gemMergeMoney1.
    /// </summary>
    public void OnGemMerge()
    {
        ulong gemId = 0;
        foreach (KeyValuePair<ulong, int> kvp in sdGameItemMgr.Instance.selGemList)			//如果用户做弊 格子多余1个 合成时格子为空 则第一个有效
        {
            int hashcount = kvp.Value;
            for (int i = 0; i < hashcount; ++i)
            {
                if(gemId == 0)
                {
                    gemId = kvp.Key;
                }
                else
                {
                    break;
                }
            }
        }
        

        if(gemId == 0)
        {            
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("MergeGemNumError"), Color.yellow);
            return;
        }

        sdGameItem hasGem = sdGameItemMgr.Instance.getItem(gemId);
        if (hasGem == null)																	//宝石不存在
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("MergeGemNumError"), Color.yellow);
            return;
        }

        sdItemProperty inHole = sdConfDataMgr.Instance().GetItemById(hasGem.templateID);
        if (inHole == null)																	//宝石没有配置数据
        {
            return;
        }

        // The merge is refused when the level table has no row for the next level, which marks the
        // current level as the highest.
        int level = inHole.Level + 1;
        sdHashtable oldHoleProp = sdConfDataMgr.Instance().GetGemLevel(level);
        if (oldHoleProp == null)															//已经最大等级不能合成
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("GemHasMax"), Color.red);
            return;
        }

        if (hasGem.count < 3)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("MergeGemNumError"), Color.yellow);
            return;
        }

        uint money = sdGlobalDatabase.Instance.MainCharBaseProp.NonMoney;
        string mergeMoney = gemMergeMoney1.text;
        // The label may carry a color tag, so the number is taken as the part after the last
        // bracket. "[c]120" splits into "", "c" and "120", and 120 is compared; a plain "120" is
        // used as it is.
        string[] neaster = mergeMoney.Split(new char[] { '[', ']'});
        mergeMoney = neaster[neaster.Length - 1];
        if ((long)money < int.Parse(mergeMoney))
        {
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("GemMergeNoMoeny"), BuyMoney);
            return;
        }

        gemMergeIcon.SetInfo(0UL);																//特效播放前先隐藏合成宝石

        // One merge of the chosen gem instance is requested.
        sdItemMsg.notifyGemMerge(gemId, 1);                                                     //宝石合成
    }

    /// <summary>
    /// Merges as many batches as the selected gem allows: count / 3, capped at 10000. The cost is
    /// the current level's HoleMergeMoney times that number. Example: 20 gems make 6 merges costing
    /// 6 × HoleMergeMoney. The same checks as in OnGemMerge run first.
    /// </summary>
    public void OnGemAllMerge()                                                                 //宝石全部合成 考虑用户做弊等
    {
        ulong gemInstance = 0;
        foreach (KeyValuePair<ulong, int> kvp in sdGameItemMgr.Instance.selGemList)				//找到一个有效id
        {
            int hashcount = kvp.Value;
            for (int i = 0; i < hashcount; ++i)
            {
                if (gemInstance == 0)
                {
                    gemInstance = kvp.Key;
                }
                else
                {
                    break;
                }
            }
        }


        if (gemInstance == 0)                                                                    //没有宝石
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("MergeGemNumError"), Color.yellow);
            return;
        }

        sdGameItem hasGem = sdGameItemMgr.Instance.getItem(gemInstance);
        if (hasGem == null)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("MergeGemNumError"), Color.yellow);
            return;
        }

        sdItemProperty inHole = sdConfDataMgr.Instance().GetItemById(hasGem.templateID);
        if (inHole == null)
        {
            return;
        }

        int level = inHole.Level + 1;
        sdHashtable oldHoleProp = sdConfDataMgr.Instance().GetGemLevel(level);
        if (oldHoleProp == null)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("GemHasMax"), Color.red);
            return;
        }

        if (hasGem.count < 3)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("MergeGemNumError"), Color.yellow);
            return;
        }

        
        // The cost comes from the current level's row, while the check above only proves that a
        // next level exists.
        sdHashtable hashtable = sdConfDataMgr.Instance().GetGemLevel(inHole.Level);
        Int64 value = hasGem.count / 3;																		//个数
        if (value > 10000)
        {
            value = 10000;
        }
        Int64 money = sdGlobalDatabase.Instance.MainCharBaseProp.NonMoney;
        Int64 checkMoney = long.Parse(hashtable["HoleMergeMoney"].ToString()) * value;
        if (money < checkMoney)
        {
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("GemMergeNoMoeny"), BuyMoney);
            return;
        }
        
        
        gemMergeIcon.SetInfo(0UL);																	//先隐藏宝石

        // The merge count goes to the request as an int; the cap keeps it at 10000 or less.
        sdItemMsg.notifyGemMerge(gemInstance, (int)value);
    }
    
    
    /// <summary>
    /// Success handler for gem merging. It uses the same effect swap as enhancement, with
    /// OnGemMergeEffectFinish as the callback. The panel is redrawn by OnGemMergeShow before the
    /// swap instead of when the effect ends.
    /// </summary>
    public void OnGemMergeSuccess()
    {
        //播放特效
        if (gemMergeEffect.transform.childCount != 0)
        {
            gemMergeEffect.GetComponent<sdEffectLoad>().enabled = false;
        }

        GameObject effect = (GameObject)Instantiate(gemMergeEffect);
        effect.transform.parent = gemMergeEffect.transform.parent;
        effect.transform.localPosition = gemMergeEffect.transform.localPosition;
        effect.transform.localScale = gemMergeEffect.transform.localScale;
        effect.name = gemMergeEffect.name;

        m_bEffectFinish = false;

        gemMergeEffect.AddComponent<sdEffectFinish>();
        gemMergeEffect.GetComponent<sdEffectFinish>().onFinish.Add(new EventDelegate(OnGemMergeEffectFinish));
        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/gem_synthetic.wav", 1.0f, (int)EAudioPlayType.SOUNDONLY);
        gemMergeEffect.SetActive(true);

        OnGemMergeShow();
       
        oldEffect = gemMergeEffect;
        gemMergeEffect = effect;
    }

    /// <summary>
    /// Redraws the merge window after a merge; only the first selected gem is handled. If that gem
    /// no longer exists, the selection and costs are reset and an empty window is shown. Otherwise
    /// its count, per-merge cost and total cost are updated, and the window is reopened on it. The
    /// result icon then shows createGemId with createGemCount, and a message names the new gem.
    /// </summary>
    public void OnGemMergeShow()
    {
        foreach (KeyValuePair<ulong, int> kvp in sdGameItemMgr.Instance.selGemList)
        {
            ulong id = kvp.Key;
            sdGameItem hasGem = sdGameItemMgr.Instance.getItem(id);
            if (hasGem == null)
            {
                sdGameItemMgr.Instance.selGemList.Clear();
                gemMergeMoney1.text = "0";
                gemMergeMoney2.text = "0";
                ShowGemMerge();
                // ShowGemMerge and ShowGemMergeWnd change selGemList, so the loop leaves right
                // after either call instead of moving on to the next entry.
                break;
            }

            Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_GemMerge);
            sdItemIcon_1 icon1 = itemHashtable[0] as sdItemIcon_1;
            // Icon key 0 of the merge icon table shows the remaining count of the source gem.
            icon1.transform.FindChild("count").GetComponent<UILabel>().text = hasGem.count.ToString();

            sdItemProperty inHole = sdConfDataMgr.Instance().GetItemById(hasGem.templateID);
            sdHashtable hashtable = sdConfDataMgr.Instance().GetGemLevel(inHole.Level);
            sdPlayerProperty property = sdGlobalDatabase.Instance.MainCharBaseProp;
            
            int mergeMoney = int.Parse(hashtable["HoleMergeMoney"].ToString());
            if ((Int64)property.NonMoney < mergeMoney)
            {
                gemMergeMoney1.text = "[" + sdConfDataMgr.Instance().GetColorHex(Color.red) + "]" + mergeMoney.ToString();
            }
            else
            {
                gemMergeMoney1.text = mergeMoney.ToString();
            }

            int totalCount = hasGem.count / 3;

            if(totalCount > GemMaxMerge)
            {
                totalCount = GemMaxMerge;
            }

            // Total cost is the per-merge cost × min(count / 3, 10000). Example: 9 gems at 50 each
            // give three merges for 150.
            mergeMoney = mergeMoney * totalCount;
            if ((Int64)mergeMoney > property.NonMoney)
            {
                gemMergeMoney2.text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), mergeMoney);
            }
            else
            {
                gemMergeMoney2.text = mergeMoney.ToString();
            }

            // Reopening with the gem's id clears the selection and selects the gem again through
            // ShowGemMergeFromTip2.
            ShowGemMergeWnd(true, id);
            
            break;
        }

        sdItemProperty gem = sdConfDataMgr.Instance().GetItemById(sdGameItemMgr.Instance.createGemId);
        gemMergeIcon.SetInfo((ulong)sdGameItemMgr.Instance.createGemId);															//显示结果宝石
        gemMergeIcon.transform.FindChild("count").GetComponent<UILabel>().text = sdGameItemMgr.Instance.createGemCount.ToString();
        if (gem != null)
        {
            string msgStr = string.Format(sdConfDataMgr.Instance().GetShowStr("SuccessGet1"), gem.ShowName);
            Singleton<sdUICharacter>.Instance.ShowMsgLine(msgStr, Color.yellow);													//获取宝石提示信息
        }
    }

    /// <summary>
    /// Destroys the merge effect, frees resources and marks effects as finished.
    /// </summary>
    public void OnGemMergeEffectFinish()
    {
        if (oldEffect != null)
        {
            Destroy(oldEffect);
            oldEffect = null;
            CommonMemmory.ClearResource();
        }
        m_bEffectFinish = true;
    }

    /// <summary>
    /// Empties the result icon and writes the two cost labels, each red when NonMoney is below its
    /// amount. Both strings must parse as int.
    /// </summary>
    public void SetMergeMoeny(string money1, string money2)
    {
        gemMergeIcon.SetInfo(0UL);
        sdPlayerProperty property = sdGlobalDatabase.Instance.MainCharBaseProp;
        if ((Int64)property.NonMoney < int.Parse(money1))
        {
            gemMergeMoney1.text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), money1.ToString());
        }
        else
        {
            gemMergeMoney1.text = money1.ToString();
        }


        if ((Int64)property.NonMoney < int.Parse(money2))
        {
            gemMergeMoney2.text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.red), money2);
        }
        else
        {
            gemMergeMoney2.text = string.Format("{0}", money2);
        }
    }

    /// <summary>
    /// ulong.MaxValue means no gem is preselected, so ShowGemMergeWnd skips ShowGemMergeFromTip2.
    /// </summary>
    public void ShowGemMerge()
    {
        ulong id = ulong.MaxValue;
        ShowGemMergeWnd(true, id);
    }

    /// <summary>
    /// Null until LoadWnd instantiates the merge prefab; Awake also resets it to null.
    /// </summary>
    public GameObject gemMergePanel = null;                                                         //镶嵌宝石合成面板
    /// <summary>
    /// With bshow false it only hides an existing panel. With bshow true and no panel yet, the
    /// prefab is loaded with id as userdata0, and LoadWnd calls back here. With a panel, the window
    /// is shown, the selection is cleared, the left list is refreshed and, for a real id, that gem
    /// is preselected.
    /// </summary>
    public void ShowGemMergeWnd(bool bshow, ulong id)
    {
        if (bshow)
        {
            if (!gemMergePanel)
            {
                ResLoadParams loadParam = new ResLoadParams();
                loadParam.info = "GemMergeWnd";
                loadParam.userdata0 = id;
                // The small loading UI is shown while the prefab loads and hidden by the show
                // branch once the panel exists.
                sdUILoading.ActiveSmallLoadingUI(true, 60f);
                Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home/gemSynPanelWnd.prefab", LoadWnd, loadParam, typeof(GameObject));
            }
            else
            {
                sdUILoading.ActiveSmallLoadingUI(false, 60f);
                WndAni.ShowWndAniImm(gemMergePanel, "bg_grey");
                ShowGemMergeById();

                GemMergeUI.RefreshLeftUI(id);

                if (id != ulong.MaxValue)
                {
                    ShowGemMergeFromTip2(id);
                }
            }
        }
        else
        {
            if (gemMergePanel != null)
            {
                gemMergePanel.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Load callback for ShowGemMergeWnd. It instantiates the prefab under the UI camera at scale 1
    /// and the origin. It then rebinds the merge icon, both cost labels and the effect template to
    /// the new panel's children, and calls ShowGemMergeWnd again with the stored id, which now
    /// takes the show branch. A null asset is only logged.
    /// </summary>
    public void LoadWnd(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
        {
            Debug.Log("loadwnd null");
            return;
        }
        if (param.info == "GemMergeWnd")
        {
            gemMergePanel = Instantiate(obj) as GameObject;
            gemMergePanel.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            gemMergePanel.transform.localScale = Vector3.one;
            gemMergePanel.transform.localPosition = new Vector3(0,0,0);

            gemMergeIcon = gemMergePanel.transform.FindChild("RightUI/item1").GetComponent<sdItemIcon_1>();
            gemMergeMoney1 = gemMergePanel.transform.FindChild("RightUI/money1/label_money").GetComponent<UILabel>();
            gemMergeMoney2 = gemMergePanel.transform.FindChild("RightUI/money2/label_money").GetComponent<UILabel>();
            gemMergeEffect = gemMergePanel.transform.FindChild("RightUI/effectTemp").gameObject;

            ShowGemMergeWnd(true, (ulong)param.userdata0);
        }
    }
    /// <summary>
    /// Opens the merge window with the given gem preselected.
    /// </summary>
    public void ShowGemMergeFromTip(ulong id)
    {
        ShowGemMergeWnd(true, id);
    }
    /// <summary>
    /// Preselects gem id with a count of one. It adds the id to selGemList, passes the per-merge
    /// and total costs to sdUICharacter.SetGemMergeMoney, and puts the gem on every merge icon
    /// whose index is 0 or below. The item and its gem-level row must exist.
    /// </summary>
    public void ShowGemMergeFromTip2(ulong id)
    {
        sdGameItemMgr.Instance.selGemList.Add(id, 1);
        sdGameItem hasGem = sdGameItemMgr.Instance.getItem(id);
        sdItemProperty inHole = sdConfDataMgr.Instance().GetItemById(hasGem.templateID);
        sdHashtable hashtable = sdConfDataMgr.Instance().GetGemLevel(inHole.Level);
        int mergeMoney = int.Parse(hashtable["HoleMergeMoney"].ToString());

        // Example: 14 gems allow 4 merges, so a per-merge cost of 50 gives a total of 200.
        int totalCount = hasGem.count / 3;
        if (totalCount > GemMaxMerge)
        {
            totalCount = GemMaxMerge;
        }
        Singleton<sdUICharacter>.Instance.SetGemMergeMoney(mergeMoney.ToString(), (mergeMoney * totalCount).ToString());

        Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_GemMerge);
        IDictionaryEnumerator Enu = itemHashtable.GetEnumerator();

        while (Enu.MoveNext())
        {
            sdItemIcon_1 icon = Enu.Value as sdItemIcon_1;

            if (icon.index > 0)									//索引0是结果宝石位置
            {                   continue;
            }

            icon.SetInfo(id);
        }
    }
    public void HideGemMerge()
    {

        WndAni.HideWndAniImm(gemMergePanel);
    }

    /// <summary>
    /// Clears the selection, empties every merge icon and sets both costs to 0.
    /// </summary>
    void ShowGemMergeById()
    {
        sdGameItemMgr.Instance.selGemList.Clear();
        Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_GemMerge);
        IDictionaryEnumerator Enu = itemHashtable.GetEnumerator();

        while (Enu.MoveNext())
        {
            sdItemIcon_1 icon = Enu.Value as sdItemIcon_1;

            if(icon == null)
            {
                continue;
            }

            icon.SetInfo(0);
        }

        SetMergeMoeny("0", "0");
    }
    //镶嵌宝石
    public void OnGemOnEffectFinish()
    {
        // Finish handler for the gem socket effect. After destroying the effect, it shows the
        // success line and redraws the socket panel.
        if (oldEffect != null)
        {
            Destroy(oldEffect);
            oldEffect = null;
            CommonMemmory.ClearResource();
        }

        Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("GemOnSuccess"), Color.yellow);
        ShowGemOn();
        m_bEffectFinish = true;
    }
    /// <summary>
    /// Success handler for socketing. index, from 0 to 2, picks which of the jewel children baoshi1
    /// to baoshi3 stays visible in the effect; any other value hides all three. Then the usual swap
    /// runs with OnGemOnEffectFinish, the selection is cleared and upItem is read again by its
    /// instance id, so upItem must be non-null here.
    /// </summary>
    public void OnGemOnSuccess(int index)
    {
        if (gemSetEffect.transform.childCount != 0)
        {
            gemSetEffect.GetComponent<sdEffectLoad>().enabled = false;
        }

        GameObject effect = (GameObject)Instantiate(gemSetEffect);
        effect.transform.parent = gemSetEffect.transform.parent;
        effect.transform.localPosition = gemSetEffect.transform.localPosition;
        effect.transform.localScale = gemSetEffect.transform.localScale;
        effect.name = gemSetEffect.name;
        for (int i = 0; i < gemSetEffect.transform.GetChild(0).GetChildCount(); i++)
        {
            Transform jewel = gemSetEffect.transform.GetChild(0).GetChild(i);
            if (jewel.name == "baoshi1")
            {
                jewel.gameObject.SetActive(index == 0 ? true : false);
            }
            else if (jewel.name == "baoshi2")
            {
                jewel.gameObject.SetActive(index == 1 ? true : false);
            }
            else if (jewel.name == "baoshi3")
            {
                jewel.gameObject.SetActive(index == 2 ? true : false);
            }
        }
        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/set_gem.wav", 1.0f, (int)EAudioPlayType.SOUNDONLY);
        gemSetEffect.SetActive(true);

        m_bEffectFinish = false;

        gemSetEffect.AddComponent<sdEffectFinish>();
        // GetComponentInChildren checks the object itself first, so it finds the component added
        // on the line above.
        gemSetEffect.GetComponentInChildren<sdEffectFinish>().onFinish.Add(new EventDelegate(OnGemOnEffectFinish));

        oldEffect = gemSetEffect;
        gemSetEffect = effect;

        sdGameItemMgr.Instance.selGemList.Clear();
        sdGameItemMgr.Instance.upItem = sdGameItemMgr.Instance.getItem(sdGameItemMgr.Instance.upItem.instanceID);//安装宝石后对应ID数据改变需要重新刷新
    }

    /// <summary>
    /// Shows the socket panel and switches the tab bar to the socket tab.
    /// </summary>
    public void ShowLinkGem()
    {
        ShowGemOn();
        ActiveGemBtn();
    }

    /// <summary>
    /// Switches to the socket sub-panel and fills it.
    /// </summary>
    public void ShowGemOn()
    {
        ShowUpPanel(PanelType.Panel_GemSet);
        ShowGemOnById(currentId);
    }

    /// <summary>
    /// Fills the socket panel from upItem, with slot 0 showing currentId. Slots 1 to gemNum show
    /// the socketed gem templates on the background chosen by IntExtra3, with their update marker
    /// on. Slots gemNum + 1 to 3 are emptied and given the "role6" background. The gem selection is
    /// cleared first.
    /// </summary>
    public void ShowGemOnById(ulong id)
    {
        sdGameItemMgr.Instance.selGemList.Clear();

        if (sdGameItemMgr.Instance.upItem == null)
        {
            return;
        }

        sdItemProperty up = sdConfDataMgr.Instance().GetItemById(sdGameItemMgr.Instance.upItem.templateID);

        Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_GemSet);

        if (itemHashtable == null)
        {
            return;
        }

        sdItemIcon_1 itemIcon = itemHashtable[0] as sdItemIcon_1;
        itemIcon.SetInfo(currentId);

        for (int i = 0; i < sdGameItemMgr.Instance.upItem.gemNum; i++)          //已经镶嵌的宝石
        {
            int templateID = sdGameItemMgr.Instance.upItem.gemList[i];
            sdItemProperty gemProp = sdConfDataMgr.Instance().GetItemById(templateID);

            IDictionaryEnumerator Enu = itemHashtable.GetEnumerator();

            while (Enu.MoveNext())
            {
                sdItemIcon_1 icon = Enu.Value as sdItemIcon_1;

                if (icon == null)
                {
                    continue;
                }

                if (icon.index == i + 1)
                {
                    icon.SetInfo((ulong)templateID);
                    string gembg = sdConfDataMgr.Instance().GetGemBg(up.IntExtra3);
                    icon.bg.spriteName = gembg;
                    icon.update.active = true;
                }
            }
        }

        //没镶嵌的
        for (int i = sdGameItemMgr.Instance.upItem.gemNum; i < 3; i++)
        {
            // Each slot is matched by scanning the whole icon table for the icon whose index is
            // the slot number.
            IDictionaryEnumerator Enu = itemHashtable.GetEnumerator();

            while (Enu.MoveNext())
            {
                sdItemIcon_1 icon = Enu.Value as sdItemIcon_1;

                if (icon == null)
                {
                    continue;
                }

                if (icon.index == i + 1)
                {
                    icon.SetInfo(0);
                    icon.bg.spriteName = "role6";
                    icon.update.active = false;
                }
            }
        }
    }

    /// <summary>
    /// Activates the enhance tab and tells sdUICharacter about it. The craft and socket helpers
    /// below work the same way.
    /// </summary>
    public void ActiveUpBtn()
    {
        upRadioBtn.Active(true);                                                            //强化
        Singleton<sdUICharacter>.Instance.ActiceRadioBtn(upRadioBtn);
    }

    public void ActiveMakeBtn()
    {
        makeRadioBtn.Active(true);                                                          //打造
        Singleton<sdUICharacter>.Instance.ActiceRadioBtn(makeRadioBtn);
    }

    public void ActiveGemBtn()
    {
        if (gemRadioBtn != null)
        {
            gemRadioBtn.Active(true);                                                       //镶嵌
            Singleton<sdUICharacter>.Instance.ActiceRadioBtn(gemRadioBtn);
        }
    }

    /// <summary>
    /// Entry point for selecting an item. It highlights the equipment icon with this id, stops a
    /// repeated enhance run when the id changes, and sets currentId and upItem; upItem must
    /// resolve, because hasMaterial is read right away. It then updates the craft new-info flag and
    /// redraws whichever sub-panel is open, or opens the tip with the default and role tabs when
    /// the upgrade area is hidden.
    /// </summary>
    public void ShowUpPanelById(ulong id)                                                   //选中物品ID通过装备面板处理
    {
        //更新IconList中Icon的Info        
        Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_Equip);
        IDictionaryEnumerator Enu = itemHashtable.GetEnumerator();
        while (Enu.MoveNext())
        {
            sdItemIcon_1 icon = Enu.Value as sdItemIcon_1;
            if (icon.itemId == id)
            {
                icon.selectObj.active = true;
            }
            else
            {
                icon.selectObj.active = false;
            }
        }

        if (currentId != id && upGoOn)                  //切换物品时候
        {
            upGoOn = false;
        }

        currentId = id;
        sdGameItemMgr.Instance.upItem = sdGameItemMgr.Instance.getItem(id);

        if (sdGameItemMgr.Instance.upItem.hasMaterial && sdGameItemMgr.Instance.upItem.makeItemLv <= sdGlobalDatabase.Instance.MainCharBaseProp.Level)
        {
            sdNewInfoMgr.Instance.CreateNewInfo(NewInfoType.Type_ItemMake);
        }
        else
        {
            sdNewInfoMgr.Instance.ClearNewInfo(NewInfoType.Type_ItemMake);
        }

        if (upPanel.active)             //面板显示中
        {
            if (tipPanel.active)        //Item Tip
            {
                // The panel is switched off and on again before it is filled.
                tipPanel.active = false;
                tipPanel.active = true;
                ShowItemTipById(id);
            }
            else if (itemUpPanel.active)//Item Up
            {
                ShowItemUpById(id);
            }
            else if (itemMakePanel.active)  //Item Make
            {
                itemMakePanel.active = false;
                itemMakePanel.active = true;
                ShowItemMakeById(id, false);
            }
            else if (gemSetPanel.active)//Gem Set
            {
                gemSetPanel.active = false;
                gemSetPanel.active = true;
                ShowGemOnById(id);
            }
        }
        else
        {

            // With the upgrade area hidden, the tip is opened and the tab bar is reset to the
            // default and role buttons.
            ShowUpPanel(PanelType.Panel_None);
            defaultBtn.Active(true);                                                            //标签栏
            Singleton<sdUICharacter>.Instance.ActiceRadioBtn(defaultBtn);
            roleBtn.Active(true);                                                               //标签栏 显示不同数据
            Singleton<sdUICharacter>.Instance.ActiceRadioBtn(roleBtn);
            ShowItemTipById(id);
        }
    }

    //附加右侧面板显示
    public void ShowUpPanel(PanelType type)
    {
        // Hides the bag and property pages and shows the upgrade area with exactly one sub-panel.
        // Panel_None selects the tip; a type that matches none of the four leaves all of them
        // hidden.
        if (bagPanel != null)
        {
            bagPanel.SetActive(false);
        }

        if (propPanel != null)
        {
            propPanel.SetActive(false);
        }

        if (upPanel != null)
        {
            upPanel.SetActive(true);
        }

        tipPanel.SetActive(type == PanelType.Panel_None);
        itemUpPanel.SetActive(type == PanelType.Panel_ItemUp);
        itemMakePanel.SetActive(type == PanelType.Panel_ItemMake);
        gemSetPanel.SetActive(type == PanelType.Panel_GemSet);
    }

	/// <summary>
	/// Asynchronous atlas callbacks for the three gem icons in the tip, passed to LoadItemAtlas.
	/// The sprite name is set before the atlas arrives.
	/// </summary>
	private void SetItemAtlas1(ResLoadParams param, UnityEngine.Object obj)
	{
		gemIcon1.atlas = obj as UIAtlas;
	}

	private void SetItemAtlas2(ResLoadParams param, UnityEngine.Object obj)
	{
		gemIcon2.atlas = obj as UIAtlas;
	}

	private void SetItemAtlas3(ResLoadParams param, UnityEngine.Object obj)
	{
		gemIcon3.atlas = obj as UIAtlas;
	}

    /// <summary>
    /// Fills the tip panel for uuid. It returns early on 0, on an unknown item or on missing
    /// config. The sections are: basics, score, main stat, up to six other properties, socketed
    /// gems, enhance bonuses and suit. Each shown section sets its sdGridChild height before the
    /// grid is repositioned at the end.
    /// </summary>
    public void ShowItemTipById(ulong uuid)
    {
        if (uuid == 0)
        {
            return;
        }

        sdGameItem itemdata = sdGameItemMgr.Instance.getItem(uuid);
        if (itemdata == null)
        {
            return;
        }

        sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(itemdata.templateID);
        if (itemProperty == null)
        {
            return;
        }
        
		if(itemIcon != null)
		{
			// The icon shows upItem, which ShowUpPanelById sets to this same id before calling
			// here.
			itemIcon.SetInfo(sdGameItemMgr.Instance.upItem.instanceID);
		}
		Hashtable hashtable = new Hashtable();

        string itemName = itemProperty.ShowName;
        if (itemdata != null && itemdata.upLevel > 0)
        {
            itemName += string.Format("[{0}]+{1}", sdConfDataMgr.Instance().GetColorHex(Color.green), itemdata.upLevel);
        }

        string color;
        int qulity = itemProperty.Quility;

        string job = itemProperty.NeedJob.ToString();
        string jobName = sdConfDataMgr.Instance().GetJobNameByIndex(job);

        jobName = string.Format("{0} {1}", sdConfDataMgr.Instance().GetShowStr(StringTable.Job.ToString()), jobName);
        hashtable["value"] = jobName;
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Job", hashtable);

        string str = string.Format("{0} {1}", sdConfDataMgr.Instance().GetShowStr("EquipLevel"), itemProperty.NeedLevel);
        hashtable["value"] = str;
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Level", hashtable);

        hashtable["value"] = string.Empty;
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Gem_Level", hashtable);

        string strPrice = string.Empty;
        // An item whose Value is 0 shows the cannot-sell text instead of a price.
        if (itemProperty.Value == 0)
        {
            strPrice = sdConfDataMgr.Instance().GetShowStr("CanNotSell");
        }
        else
        {
            strPrice = string.Format("{0} {1}", sdConfDataMgr.Instance().GetShowStr(StringTable.Price.ToString()), itemProperty.Value);
        }

        hashtable["value"] = strPrice;
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Price", hashtable);

        hashtable["value"] = sdConfDataMgr.Instance().GetItemClassName(itemProperty.Class.ToString(),itemProperty.SubClass.ToString());
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Part", hashtable);

        hashtable["value"] = sdConfDataMgr.Instance().GetItemQuilityName(qulity);
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Quality", hashtable);

        hashtable["value"] = itemProperty.Description;
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Des", hashtable);

        int index = itemProperty.MainType;
        string mainName = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[index]);
        string pre = string.Empty;
        int value = 0;
        int score = 0;

        if(itemdata != null)
        {
            score = sdConfDataMgr.Instance().GetItemScore(itemdata.instanceID);
        }
        else
        {
            score = sdConfDataMgr.Instance().GetItemScore(itemProperty.ID);
        }

        hashtable["value"] = string.Format("{0}",score);
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Score", hashtable);

        // The main-stat bonus uses the enhance formula: (base + MainBase × upLevel) × (1 +
        // coefficient / 10000) minus base. Without a row for the current level, no bonus is shown.
        int mainValue = itemProperty.Get(index);
        int mainAdd = 0;
        if(itemdata != null && itemdata.upLevel > 0)
        {
            sdHashtable table = sdConfDataMgr.Instance().GetItemUp(itemdata.templateID, itemdata.upLevel);
            if(table != null)
            {
                float per = float.Parse(table["UpMainTypeCoe"].ToString());
                int base_new = (int)((mainValue + itemProperty.MainBase * itemdata.upLevel)*(1f+per/10000f));
                mainAdd = base_new - mainValue;
            }
        }
        if (mainAdd == 0)
        {
            hashtable["value"] = string.Format("{0} {1}", mainName, mainValue);
        }
        else
        {
            hashtable["value"] = string.Format("{0} {1}[{2}]+{3}", mainName, mainValue, sdConfDataMgr.Instance().GetColorHex(Color.green), mainAdd);
        }
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_MainAttValue", hashtable);

		//装备品级
		itemName = string.Format("{0}", itemName);		
		// The compare slots are emptied, because this tip shows no comparison.
		hashtable["value"] = string.Empty;
		Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_MainAttDelt", hashtable);
		Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_deltScore", hashtable);

        color = sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetItemQuilityColor(qulity));            //品质颜色配置
        hashtable["value"] = string.Format("[{0}]{1}", color, itemName);
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Name", hashtable);

        Hashtable prop = sdConfDataMgr.Instance().GetProperty(itemdata.templateID);
        string attrText = string.Empty;
        int count = 0;																										//属性数目
        // Skips the property whose key equals the translated main-stat name. The others are
        // written in green, one per line, with only "Atk" translated, and the list stops after
        // six.
        foreach (DictionaryEntry de in prop)
        {
            value = (int)de.Value;
            if((string)de.Key == sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[index]))
            {
                continue;
            }
            attrText += string.Format("[{0}]",sdConfDataMgr.Instance().GetColorHex(Color.green));
            if (de.Key.ToString() == "Atk")
            {
                attrText += sdConfDataMgr.Instance().GetShowStr(de.Key.ToString());
            }
            else
            {
                attrText += de.Key;
            }
            attrText += "+";
            attrText += value.ToString();
            attrText += "\n";
            ++count;
            if (count == 6)
            {  
               break;
            }
        }

        hashtable["value"] = attrText;
        Singleton<sdUICharacter>.Instance.SetProperty("Tip_Item_Att", hashtable);

        int height = 0;
        string tipColor;                        //tip颜色
        if (itemdata != null)
        {
            // Each of up to three slots shows either an empty socket (gem 0: a light beige text
            // naming the socket color) or the gem's icon and its first attribute only. The panel
            // height is 30 + 75 per socket, so 2 sockets give 180.
            if (itemdata.gemNum > 0)         //打开或者镶嵌
            {
                string bgStr = sdConfDataMgr.Instance().GetGemBg(itemProperty.IntExtra3);                       //背景颜色
                gemPanel.SetActive(true);
                for (int i = 0; i < itemdata.gemNum; i++)                                                       //添加宝石
                {
                    int tmp = itemdata.gemList[i];
                    if (i == 0)
                    {
                        gemBtn1.SetActive(true);
                        gemBg1.spriteName = bgStr;
                        if (tmp == 0)
                        {
                            gemIcon1.spriteName = string.Empty;
                            gemAtt1.text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(new Color(230f / 255f, 210f / 255f, 190f / 255f)), sdConfDataMgr.Instance().GetGemColorStr(itemProperty.IntExtra3));
                        }
                        else
                        {
                            sdItemProperty gemProperty = sdConfDataMgr.Instance().GetItemById(tmp);
							sdConfDataMgr.Instance().LoadItemAtlas(gemProperty.IconID, this.SetItemAtlas1);
                            gemIcon1.spriteName = gemProperty.IconPath;
                            string gemStr = string.Empty;
                            Hashtable gemAttrs = sdConfDataMgr.Instance().GetGemProperty(tmp);

                            foreach (DictionaryEntry de in gemAttrs)
                            {
                                gemStr += string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(Color.green));
                                gemStr += sdConfDataMgr.Instance().GetShowStr(de.Key.ToString());
                                gemStr += "+";
                                gemStr += de.Value;
                                break;
                            }
                            gemAtt1.text = gemStr;
                        }
                    }
                    else if (i == 1)
                    {
                        gemBtn2.SetActive(true);
                        gemBg2.spriteName = bgStr;
                        if (tmp == 0)
                        {
                            gemIcon2.spriteName = string.Empty;
                            gemAtt2.text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(new Color(230f / 255f, 210f / 255f, 190f / 255f)), sdConfDataMgr.Instance().GetGemColorStr(itemProperty.IntExtra3));
                        }
                        else
                        {
                            sdItemProperty gemProperty = sdConfDataMgr.Instance().GetItemById(tmp);
							sdConfDataMgr.Instance().LoadItemAtlas(gemProperty.IconID, this.SetItemAtlas2);
                            gemIcon2.spriteName = gemProperty.IconPath;
                            string gemStr = string.Empty;
                            Hashtable gemAttrs = sdConfDataMgr.Instance().GetGemProperty(tmp);

                            foreach (DictionaryEntry de in gemAttrs)
                            {
                                gemStr += string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(Color.green));
                                gemStr += sdConfDataMgr.Instance().GetShowStr(de.Key.ToString());
                                gemStr += "+";
                                gemStr += de.Value;
                                break;
                            }

                            gemAtt2.text = gemStr;
                        }
                    }
                    else if (i == 2)
                    {
                        gemBtn3.SetActive(true);
                        gemBg3.spriteName = bgStr;
                        if (tmp == 0)
                        {
                            gemIcon3.spriteName = string.Empty;
                            gemAtt3.text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(new Color(230f / 255f, 210f / 255f, 190f / 255f)), sdConfDataMgr.Instance().GetGemColorStr(itemProperty.IntExtra3));
                        }
                        else
                        {
                            sdItemProperty gemProperty = sdConfDataMgr.Instance().GetItemById(tmp);
							sdConfDataMgr.Instance().LoadItemAtlas(gemProperty.IconID, this.SetItemAtlas3);
                            gemIcon3.spriteName = gemProperty.IconPath;
                            string gemStr = string.Empty;
                            Hashtable gemAttrs = sdConfDataMgr.Instance().GetGemProperty(tmp);

                            foreach (DictionaryEntry de in gemAttrs)
                            {
                                gemStr += string.Format("[{0}]", sdConfDataMgr.Instance().GetColorHex(Color.green));
                                gemStr += sdConfDataMgr.Instance().GetShowStr(de.Key.ToString());
                                gemStr += "+";
                                gemStr += de.Value;
                                break;
                            }

                            gemAtt3.text = gemStr;
                        }
                    }
                }

                // Slots past gemNum are hidden and cleared.
                for (int i = itemdata.gemNum; i < 3; i++)
                {
                    if (i == 0)
                    {
                        gemBtn1.SetActive(false);
                        gemAtt1.text = string.Empty;
                        gemIcon1.spriteName = string.Empty;
                    }
                    else if (i == 1)
                    {
                        gemBtn2.SetActive(false);
                        gemAtt2.text =  string.Empty;
                        gemIcon2.spriteName = string.Empty;
                    }
                    else if (i == 2)
                    {
                        gemBtn3.SetActive(false);
                        gemAtt3.text = string.Empty;
                        gemIcon3.spriteName = string.Empty;
                    }
                }

                int height_gem = 30 + 75 * itemdata.gemNum;
                gemPanel.GetComponent<sdGridChild>().height = height_gem;
                height += height_gem;
            }
            else
            {
                gemPanel.SetActive(false);
            }
        }
        else
        {
            gemPanel.SetActive(false);
        }

        // A bonus list like the one on the enhance panel, but using upInfo's direct children as
        // labels. The height is 33 per line plus 55, so 4 lines give 187. Lines after the used
        // count, up to upInfo9, are hidden.
        if(itemProperty.UpGroup != 0 && itemProperty.MaxUp != 0)
        {
            int maxVisualGroup = itemProperty.MaxUp;
            // itemdata is non-null here because of the early return above, so the current level is
            // the item's upLevel.
            int currentLevel = itemdata == null ? 0 : itemdata.upLevel;
            int index_group = 0;
            upInfo.gameObject.SetActive(true);
            int iGroup = itemProperty.UpGroup;
            SortedDictionary<int, Dictionary<string, int>> dicUpGroup = sdConfDataMgr.Instance().GetItemUpGroup(iGroup);
            foreach (KeyValuePair<int, Dictionary<string, int>> kvpLevel in dicUpGroup)
            {
                int level = kvpLevel.Key;
                Dictionary<string, int> dicProp = kvpLevel.Value;
                foreach (KeyValuePair<string, int> kvpProp in dicProp)
                {
                    string objname = "upInfo" + index_group.ToString();
                    if (currentLevel >= level)
                    {
                        upInfo.transform.FindChild(objname).gameObject.SetActive(true);
                        string levelEffect = string.Format(sdConfDataMgr.Instance().GetShowStr("itemUpLevelEffect"), level);
                        upInfo.transform.FindChild(objname).GetComponent<UILabel>().text = string.Format("[{0}]{1}{2} +{3}", sdConfDataMgr.Instance().GetColorHex(Color.green), levelEffect, sdConfDataMgr.Instance().GetShowStr(kvpProp.Key), kvpProp.Value.ToString());
                    }
                    else
                    {
                        upInfo.transform.FindChild(objname).gameObject.SetActive(true);
                        string levelEffect = string.Format(sdConfDataMgr.Instance().GetShowStr("itemUpLevelEffect"), level);
                        upInfo.transform.FindChild(objname).GetComponent<UILabel>().text = string.Format("[{0}]{1}{2}", sdConfDataMgr.Instance().GetColorHex(Color.grey), levelEffect, string.Format(sdConfDataMgr.Instance().GetShowStr("itemUpLevelEffect1"), sdConfDataMgr.Instance().GetShowStr(kvpProp.Key), kvpProp.Value.ToString(), level));
                    }
                    ++index_group;
                }
            }

            int height_up = index_group * 33 + 55;
            upInfo.GetComponent<sdGridChild>().height = height_up;
            height += height_up;

            for (int j = index_group; j < 10; j++)
            {
                string objname = "upInfo" + j.ToString();
                upInfo.transform.FindChild(objname).gameObject.SetActive(false);
            }
        }
        else
        {
            upInfo.gameObject.SetActive(false);
        }


        // Suit section. It shows three piece names, each grey unless the equipped item at that
        // piece's Character slot has that template, then the descriptions of the first three
        // non-zero skills across saps 1 to 5.
        if (itemProperty.SuitID != 0)                                       //如果有套装
        {
			// The piece-name panel is hidden, but its height is still set and added below.
			suitPanel1.SetActive(false);
			suitPanel2.SetActive(true);
            int index_suit = 0;
            suitEffect.gameObject.SetActive(false);
            sdHashtable suithash = sdConfDataMgr.Instance().GetSuit(itemProperty.SuitID);//套装对应sap

            if (suithash != null)
            {
                suitName.text = string.Format("[{0}]",suithash["Name"].ToString());
                sdItemProperty suitProp = sdConfDataMgr.Instance().GetItemById((int)suithash["Item1.ItemID"]);
                if (suitProp != null)
                {
                    sdGameItem equiped = sdGameItemMgr.Instance.getEquipItemByPos(suitProp.Character);
                    if (equiped == null || equiped.templateID.ToString() != suithash["Item1.ItemID"].ToString())
                    {
                        suitName1.color = Color.gray;
                    }
                    else
                    {
						suitName1.color = sdConfDataMgr.Instance().GetItemQuilityColor(suitProp.Quility);
                    }
                    suitName1.text = suitProp.ShowName;
                    index_suit++;
                }
                else
                {
                    suitName1.text = string.Empty;
                }

                suitProp = sdConfDataMgr.Instance().GetItemById((int)suithash["Item2.ItemID"]);
                if (suitProp != null)
                {
                    sdGameItem equiped = sdGameItemMgr.Instance.getEquipItemByPos(suitProp.Character);
                    if (equiped == null || equiped.templateID.ToString() != suithash["Item2.ItemID"].ToString())
                    {
                        suitName2.color = Color.gray;
                    }
                    else
                    {
						suitName2.color = sdConfDataMgr.Instance().GetItemQuilityColor(suitProp.Quility);
                    }
                    suitName2.text = suitProp.ShowName;
                    index_suit++;
                }
                else
                {
                    suitName2.text = string.Empty;
                }

                suitProp = sdConfDataMgr.Instance().GetItemById((int)suithash["Item3.ItemID"]);
                if (suitProp != null)
                {
                     sdGameItem equiped = sdGameItemMgr.Instance.getEquipItemByPos(suitProp.Character);
                    if (equiped == null || equiped.templateID.ToString() != suithash["Item3.ItemID"].ToString())
                    {
                        suitName3.color = Color.gray;
                    }
                    else
                    {
						suitName3.color = sdConfDataMgr.Instance().GetItemQuilityColor(suitProp.Quility);
                    }
                    suitName3.text = suitProp.ShowName;
                    index_suit++;
                }
                else
                {
                    suitName3.text = string.Empty;
                }

                // The piece panel is 50 high plus 50 per piece with config, so 3 pieces give 200.
                suitPanel1.GetComponent<sdGridChild>().height = 50 + 50 * index_suit;
                height += 50 + 50 * index_suit;
                index_suit = 0;
                int index_suit1 = 0;
                Hashtable equipSuitHashtable = sdGameItemMgr.Instance.suitInfo;     //当前装备影响的套装

                for (int i = 0; i < 5; i++)
                {
                    string key = string.Format("SuitSap{0}.SapID", i + 1);
                    if (!suithash.ContainsKey(key))
                    {   
                        continue;
                    }

                    int sapid = (int)suithash[key];
                    sdHashtable id = sdConfDataMgr.Instance().GetSap(sapid);
                    if(id == null)
                    {
                        continue;
                    }

                    for (int j = 0; j < 6; j++)
                    {
                        key = string.Format("Skill{0}.SkillID", j + 1);
                        // index_suit1 only advances past filled skills, because the continue
                        // statements skip its increment. The first three filled skills land on
                        // suitEffect1 to suitEffect3, and later ones are ignored. A description is
                        // green when its sap number is at most the suitInfo count for the suit's
                        // SID, so a count of 2 lights saps 1 and 2.
                        if (index_suit1 == 0)
                        {
                            if (!id.ContainsKey(key))
                            {
                                suitEffect1.text = string.Empty;
                                continue;
                            }
                            if (id[key].ToString() == "0")
                            {
                                suitEffect1.text = string.Empty;
                                continue;
                            }

                            key = string.Format("Skill{0}.Desc", j + 1);
                            suitEffect1.text = string.Format("{0}", id[key].ToString());

                            // suitEffect1 changes color only when suitInfo holds the SID and
                            // otherwise keeps its earlier color. suitEffect2 and suitEffect3 turn
                            // grey in that case.
                            if (sdGameItemMgr.Instance.suitInfo.ContainsKey(int.Parse(suithash["SID"].ToString())))
                            {
                                if (equipSuitHashtable != null && equipSuitHashtable.ContainsKey(int.Parse(suithash["SID"].ToString())))
                                {
                                    if ((i + 1) <= (int)equipSuitHashtable[int.Parse(suithash["SID"].ToString())])
                                    {
                                        suitEffect1.color = Color.green;
                                    }
                                    else
                                    {
                                        suitEffect1.color = Color.gray;
                                    }
                                }
                                else
                                {
                                    suitEffect1.color = Color.gray;
                                }
                            }
                            index_suit++;
                        }
                        else if (index_suit1 == 1)
                        {
                            if (!id.ContainsKey(key))
                            {
                                suitEffect2.text = string.Empty;
                                continue;
                            }
                            if (id[key].ToString() == "0")
                            {
                                suitEffect2.text = string.Empty;
                                continue;
                            }

                            key = string.Format("Skill{0}.Desc", j + 1);
                            // Effects 2 and 3 are prefixed with the sap number in brackets; effect
                            // 1 is not.
                            suitEffect2.text = string.Format("[{0}]{1}", i + 1, id[key].ToString());

                            if (equipSuitHashtable != null && equipSuitHashtable.ContainsKey(int.Parse(suithash["SID"].ToString())))
                            {
                                if ((i + 1) <= (int)equipSuitHashtable[int.Parse(suithash["SID"].ToString())])
                                {
                                    suitEffect2.color = Color.green;
                                }
                                else
                                {
                                    suitEffect2.color = Color.gray;
                                }
                            }
                            else
                            {
                                suitEffect2.color = Color.gray;
                            }
                            index_suit++;
                        }
                        else if (index_suit1 == 2)
                        {
                            if (!id.ContainsKey(key))
                            {
                                suitEffect3.text = string.Empty;
                                continue;
                            }
                            if (id[key].ToString() == "0")
                            {
                                suitEffect3.text = string.Empty;
                                continue;
                            }

                            key = string.Format("Skill{0}.Desc", j + 1);
                            suitEffect3.text = string.Format("[{0}]{1}", i + 1, id[key].ToString());

                            if (equipSuitHashtable != null && equipSuitHashtable.ContainsKey(int.Parse(suithash["SID"].ToString())))
                            {
                                if ((i + 1) <= (int)equipSuitHashtable[int.Parse(suithash["SID"].ToString())])
                                {
                                    suitEffect3.color = Color.green;
                                }
                                else
                                {
                                    suitEffect3.color = Color.gray;
                                }
                            }
                            else
                            {
                                suitEffect3.color = Color.gray;
                            }
                            index_suit++;
                        }
                        ++index_suit1;
                    }
                }

                // The effect panel is 30 high plus 50 per shown effect.
                suitPanel2.GetComponent<sdGridChild>().height = 30 + 50 * index_suit;
                height += 30 + 50 * index_suit;
            }
        }
		else
		{
			suitPanel1.SetActive(false);
			suitPanel2.SetActive(false);
			suitName.text = string.Empty;
			suitName1.text = string.Empty;
			suitName2.text = string.Empty;
			suitName3.text = string.Empty;
			suitEffect.gameObject.SetActive(false);
			suitEffect1.text = string.Empty;
			suitEffect2.text = string.Empty;
			suitEffect3.text = string.Empty;
		}

        if (grid != null)
        {
            grid.Reposstion();
        }

        if (tipdragPanel != null)
        {
            tipdragPanel.ResetPosition();
        }

    }

    /// <summary>
    /// Redraws the bag icon that shows id, if there is one. The bag table is indexed from 0 to
    /// Count - 1.
    /// </summary>
    public void UpdateTargetIcon(ulong id)
    {
        Hashtable ht = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_Bag);
        if (ht == null)
        {
            return;
        }

        int count = ht.Count;

        for (int i = 0; i < count; ++i)
        {
            sdItemIcon_1 icon = (sdItemIcon_1)ht[i];
            if (icon.itemId == id)
            {
                icon.SetInfo(id);
                return ;
            }
        }
    }

    /// <summary>
    /// Redraws the bag grid for the current filter. It makes at least 25 cells and enough full rows
    /// of 5, spaced 120 units apart, to hold the items. It fills icons with the sorted items,
    /// empties the rest, and hides those past the last needed row. The scroll position is restored
    /// only when the filter is the same as on the previous call.
    /// </summary>
    public void RefreshIcon()
    {

        Hashtable ht = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_Bag);
        Hashtable htItem = sdGameItemMgr.Instance.GetAllItemHashtable((int)BAG_PAGE.BAG_PAGE_ROLE, Singleton<sdIconMgr>.Instance.itemFilter);
        if (ht == null || htItem == null)
        {
            return;
        }

        sdItemIcon_1 icon = (sdItemIcon_1)ht[0];
        if (icon == null)
        {
            return;
        }

        UIScrollView view = icon.transform.parent.GetComponent<UIScrollView>();
        // Read before ResetPosition so it can be put back at the end.
        float value = view.verticalScrollBar.value;
        view.ResetPosition();

        if (ht.Count < 25)
        {
            for (int i = ht.Count; i < 25; i++)
            {
                GameObject go = (GameObject)Instantiate(icon.gameObject);
                go.transform.parent = icon.transform.parent;
                Vector3 pos = icon.transform.localPosition;
                pos.y -= (i / 5) * 120;
                pos.x += (i % 5) * 120;
                go.transform.localPosition = pos;
                go.transform.localScale = icon.transform.localScale;
                go.SetActive(true);
                sdItemIcon_1 itemIcon = go.GetComponent<sdItemIcon_1>();
                itemIcon.SetInfo(0);
            }
        }

        // num rounds the item count up to full rows: 12 items give 15, 10 give 10, and 0 give 0.
        int num = htItem.Count / 5;

        if(htItem.Count % 5 == 0)
        {
            num = htItem.Count;
        }
        else
        {
            num = (num + 1) * 5;
        }

        // New cells are copied from icon 0 and placed by index: cell 7 goes one row down and two
        // columns right.
        if (num > ht.Count)
        {
            for (int i = ht.Count; i < num; ++i)
            {
                GameObject go = (GameObject)Instantiate(icon.gameObject);
                go.transform.parent = icon.transform.parent;
                Vector3 pos = icon.transform.localPosition;
                pos.y -= (i / 5) * 120;
                pos.x += (i % 5) * 120;
                go.transform.localPosition = pos;
                go.transform.localScale = icon.transform.localScale;
                go.SetActive(true);
            }
        }
        else if (num < ht.Count)
        {
            // When fewer cells are needed, icons at or past the item count are emptied but stay
            // visible.
            IDictionaryEnumerator enm1 = ht.GetEnumerator();

            while (enm1.MoveNext())
            {
                sdItemIcon_1 itemIcon = enm1.Value as sdItemIcon_1;
                if (itemIcon != null && itemIcon.index >= htItem.Count)
                {
                    itemIcon.SetInfo(0);
                    itemIcon.gameObject.SetActive(true);
                }
            }
        }

        IDictionaryEnumerator enm = ht.GetEnumerator();

        // ArrayList.Sort uses sdGameItem's IComparable implementation. Icons are taken in the
        // Hashtable's enumeration order, and num keeps the index of the last icon filled.
        ArrayList arr = new ArrayList(htItem.Values);
        if (arr != null)
        {
            arr.Sort();
            foreach (sdGameItem I in arr)
            {
                enm.MoveNext();
                if (enm == null)
                {
                    break;
                }
                sdItemIcon_1 itemIcon = (sdItemIcon_1)enm.Value;
                num = itemIcon.index;
                itemIcon.SetInfo(I.instanceID);
                itemIcon.gameObject.SetActive(true);
            }
        }

        // num is rounded up to a full row and is at least 25. For example, a last index of 31
        // gives 35. The remaining icons are emptied, and those at or past num are hidden.
        if (num % 5 != 0)
        {
            num = (num / 5 + 1) * 5;
        }

        if (num < 25)
        {
            num = 25;
        }
        while (enm.MoveNext())
        {
            if (enm != null)
            {
                sdItemIcon_1 itemIcon = (sdItemIcon_1)enm.Value;
               
                if (itemIcon.index >= num)
                {
                    itemIcon.gameObject.SetActive(false);
                }
                else
                {
                    itemIcon.gameObject.SetActive(true);
                }
                itemIcon.SetInfo(0);
            }
        }

        // A changed filter keeps the reset position and only records the new filter.
        if (lastFilter == Singleton<sdIconMgr>.Instance.itemFilter)
        {
            view.verticalScrollBar.value = value;
            view.UpdateScrollbars(true);
        }
        else
        {
            lastFilter = Singleton<sdIconMgr>.Instance.itemFilter;
        }
    }

    /// <summary>
    /// Filter used by the previous RefreshIcon. Starting at -1 makes the first call only record the
    /// filter.
    /// </summary>
    int lastFilter = -1;

    /// <summary>
    /// Replays the state of radio buttons that start active and writes the score. It also hooks the
    /// filter tabs' leave handlers, hides the craft success panel and scrolls the bag to the top.
    /// </summary>
    void Start()
    {
        sdRadioButton[] rbtn = this.GetComponentsInChildren<sdRadioButton>();
        foreach(sdRadioButton btn in rbtn)
        {
            if(btn.isActive)
            {
                btn.Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(btn);
            }
        }

        Hashtable hashtable = new Hashtable();
        string strValue = string.Format("{0} {1}", sdConfDataMgr.Instance().GetShowStr("Score"), sdConfDataMgr.Instance().PlayerScore());
        hashtable["value"] = strValue;
        hashtable["des"] = string.Empty;
        Singleton<sdUICharacter>.Instance.SetProperty("Score", hashtable);



		gemBtn.onUnActive.Add(new EventDelegate(OnUnActiveGemBtn));
        allBtn.onUnActive.Add(new EventDelegate(OnUnActiveAllBtn));
        useBtn.onUnActive.Add(new EventDelegate(OnUnActiveUseBtn));
        otherBtn.onUnActive.Add(new EventDelegate(OnUnActiveOtherBtn));

        makeSuccessPanel.SetActive(false);

        if (bagPanel != null && bagPanel.transform.GetChild(0) != null)
        {
            bagPanel.transform.GetChild(0).GetComponent<UIScrollView>().verticalScrollBar.value = 0;
        }
    }

    /// <summary>
    /// A repeated enhance run is ended whenever the window is disabled.
    /// </summary>
    void OnDisable()
    {
        if (upGoOn)
        {
            upGoOn = false;
        }
    }
    /// <summary>
    /// Swaps the job background when the job differs from roleJob. roleJob only updates once
    /// jobAtlas is loaded, so the check repeats every frame until then. Update also ends a repeated
    /// run when the enhance panel is not in the hierarchy.
    /// </summary>
    void Update() 
    {

        if ((int)roleJob != Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Job)
        {
            if (jobBack != null && sdConfDataMgr.Instance().jobAtlas != null)
            {
                jobBack.GetComponent<UISprite>().atlas = sdConfDataMgr.Instance().jobAtlas;
                jobBack.GetComponent<UISprite>().spriteName = sdConfDataMgr.Instance().GetJobBack((int)sdGlobalDatabase.Instance.mainChar.GetJob());
                roleJob = (HeaderProto.ERoleJob)Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Job;
            }
        }
        

        if (upGoOn && !itemUpPanel.activeInHierarchy)           //强化面板关闭时 连续强化重置为 基本情况
        {
            upGoOn = false;
        }
    }

    /// <summary>
    /// Refreshes the experience labels, redraws the craft panel if it is open, and scrolls the bag
    /// to the top once when ResetBagPos is set, then clears that flag.
    /// </summary>
    void OnEnable()
    {
        OnLevelUp();

        if (itemMakePanel.active)
        {
            ShowItemMake();
        }
        if (Singleton<sdUICharacter>.Instance.ResetBagPos && bagPanel != null && bagPanel.transform.GetChild(0) != null)
        {
            bagPanel.transform.GetChild(0).GetComponent<UIScrollView>().verticalScrollBar.value = 0;
            Singleton<sdUICharacter>.Instance.ResetBagPos = false;
        }
    }

    /// <summary>
    /// Shows experience as the current value over the level's requirement. A requirement of 0 marks
    /// the top level, shown as "Max" with the current value left blank.
    /// </summary>
    void OnLevelUp()
    {
        sdPlayerProperty property = sdGlobalDatabase.Instance.MainCharBaseProp;
        int total = sdConfDataMgr.Instance().GetLevelExp(property.BaseJob, property.Level);
        UInt64 value = property.Experience;
        if (maxExp != null)
        {
            if (total != 0)
            {
                maxExp.text = "/ " + total.ToString();
            }
            else
            {
                maxExp.text = "Max";
            }
        }

        if (exp != null)
        {
            if (total != 0)
            {
                exp.text = value.ToString();
            }
            else
            {
                exp.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Shows or hides the avatar model by path, and does nothing when the role window object is not
    /// found.
    /// </summary>
    public void ShowAvatar(bool bShow)
    {
        GameObject g = GameObject.Find("RoleWnd(Clone)");
        if (g != null)
        {
            GameObject obj = g.transform.FindChild("background/bg2/avatarbg/AvatarPanel/Panel/Avatar").gameObject;
            if(obj != null)
            {
                obj.SetActive(bShow);
            }
        }
    }

    /// <summary>
    /// Shows the bag and equipment pages and hides the property page, the fashion window and the
    /// upgrade area, deselecting the equipment icons. It then updates the filter red dots and
    /// refreshes the bag and equipment icons and the fashion display.
    /// </summary>
    public void ShowBag() //显示背包
    {
        if (bagPanel != null)
        {
            bagPanel.SetActive(true);
        }

        if(equipPanel != null)
        {
            equipPanel.SetActive(true);
        }

        if (propPanel != null)
        {
            propPanel.SetActive(false);
        }

        Singleton<sdUICharacter>.Instance.ShowFashionWnd(false, false);

        GameObject g = GameObject.Find("RoleWnd(Clone)");
        g.transform.FindChild("Coin2/bg_fragment").gameObject.SetActive(false);

        if (upPanel != null && upPanel.active)																//每次显示背包时候 隐藏升级面板和tip面板
        {
            upPanel.SetActive(false);
            Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_Equip);

            IDictionaryEnumerator Enu = itemHashtable.GetEnumerator();
            while (Enu.MoveNext())
            {
                sdItemIcon_1 icon = Enu.Value as sdItemIcon_1;
                icon.selectObj.active = false;
            }
        }

        //有新物品
        List<int> hasNews = new List<int>();            //用于优先级        
        // hasNews collects each filter that has at least one new item. An item counts as a
        // consumable first, then as a gem, and otherwise as misc. Tabs whose filter is missing
        // from the list lose their red dot; this method only hides dots.
        sdGameItemList l = sdGameItemMgr.Instance.GetAllItem(BAG_PAGE.BAG_PAGE_ROLE, (int)BAG_ITEM_FILTER.FILTER_ALL);
        for (int i = 0; i < l.Count; ++i)
        {
            sdGameItem Item = l[i];
            if (Item.isNew)
            {
                if (Item.canUse)
                {
                    if (hasNews.Contains((int)BAG_ITEM_FILTER.FILTER_USE))
                    {
                        continue;
                    }
                    else
                    {
                        hasNews.Add((int)BAG_ITEM_FILTER.FILTER_USE);
                    }
                }
                else if (Item.isGem)
                {
                    if (hasNews.Contains((int)BAG_ITEM_FILTER.FILTER_GEM))
                    {
                        continue;
                    }
                    else
                    {
                        hasNews.Add((int)BAG_ITEM_FILTER.FILTER_GEM);
                    }
                }
                else
                {
                    if (hasNews.Contains((int)BAG_ITEM_FILTER.FILTER_OTHER))
                    {
                        continue;
                    }
                    else
                    {
                        hasNews.Add((int)BAG_ITEM_FILTER.FILTER_OTHER);
                    }
                }
            }
        }

        if (!hasNews.Contains((int)BAG_ITEM_FILTER.FILTER_OTHER))
        {
            otherBtn.HideRedTip();
        }

        if (!hasNews.Contains((int)BAG_ITEM_FILTER.FILTER_USE))
        {
            useBtn.HideRedTip();
        }

        if (!hasNews.Contains((int)BAG_ITEM_FILTER.FILTER_GEM))
        {
            gemBtn.HideRedTip();
        }

        // Bag icons are redrawn before the equipment slots.
        RefreshIcon();
        RefreshEquip();

        if (sdGlobalDatabase.Instance.mainChar != null)
        {
            sdGlobalDatabase.Instance.mainChar.TakeFashionOn(!sdGlobalDatabase.Instance.mainChar.HideAvatar);
        }
    }

    /// <summary>
    /// Shows the property and equipment pages and hides the bag, fashion window and upgrade area.
    /// It fills the military-rank slots from the militarylevel table and the guild slots from the
    /// guild tech levels, and on the first call refreshes the character's properties once.
    /// </summary>
    public void ShowProperty()
    {
        if (propPanel != null)
        {
            propPanel.SetActive(true);
        }

        if (equipPanel != null)
        {
            equipPanel.SetActive(true);
        }

        if (bagPanel != null)
        {

            bagPanel.SetActive(false);
        }

        Singleton<sdUICharacter>.Instance.ShowFashionWnd(false, false);

        GameObject g = GameObject.Find("RoleWnd(Clone)");
        g.transform.FindChild("Coin2/bg_fragment").gameObject.SetActive(false);

        if (upPanel != null && upPanel.active)																//每次显示属性时候 隐藏升级面板和tip面板
        {
            upPanel.SetActive(false);
            Hashtable itemHashtable = Singleton<sdIconMgr>.Instance.GetIconList(PanelType.Panel_Equip);

            IDictionaryEnumerator Enu = itemHashtable.GetEnumerator();
            while (Enu.MoveNext())
            {
                sdItemIcon_1 icon = Enu.Value as sdItemIcon_1;
                icon.selectObj.active = false;
            }
        }

        RefreshEquip();

        if (sdGlobalDatabase.Instance.mainChar != null)
        {
            sdGlobalDatabase.Instance.mainChar.TakeFashionOn(!sdGlobalDatabase.Instance.mainChar.HideAvatar);
        }

        Hashtable hashtable = new Hashtable();
        int usermilitaryLevel = sdGlobalDatabase.Instance.mainChar.MilitaryLevel;

        Hashtable militaryhash = sdConfDataMgr.Instance().GetTable("militarylevel");
        if(militaryhash.ContainsKey(usermilitaryLevel))
        {
            sdHashtable id = militaryhash[usermilitaryLevel] as sdHashtable;
            hashtable["value"] = id["name"];
            Singleton<sdUICharacter>.Instance.SetProperty("MilitaryRank", hashtable);
            hashtable["value"] = string.Format("{0}", id["phypower"]);
            Singleton<sdUICharacter>.Instance.SetProperty("RankEP", hashtable);
            hashtable["value"] = string.Format("{0}", id["experience"]);
            Singleton<sdUICharacter>.Instance.SetProperty("RankExp", hashtable);
            hashtable["value"] = string.Format("{0}", id["money"]);
            Singleton<sdUICharacter>.Instance.SetProperty("RankMoney", hashtable);
            hashtable["value"] = string.Format("{0}", id["hp"]);
            Singleton<sdUICharacter>.Instance.SetProperty("RankHP", hashtable);
            hashtable["value"] = string.Format("{0}", id["attack"]);
            Singleton<sdUICharacter>.Instance.SetProperty("RankAtk", hashtable);
        }

        // A player not in a guild (m_DBID 0) has all eight guild slots set to 0.
        if (Singleton<sdGuildManager>.Instance.m_DBID == 0)
        {
            hashtable["value"] = 0;
            Singleton<sdUICharacter>.Instance.SetProperty("GuildMaxHP", hashtable);
            Singleton<sdUICharacter>.Instance.SetProperty("GuildAtk", hashtable);
            Singleton<sdUICharacter>.Instance.SetProperty("GuildCriDmg", hashtable);
            Singleton<sdUICharacter>.Instance.SetProperty("GuildCriDmgDef", hashtable);
            Singleton<sdUICharacter>.Instance.SetProperty("GuildCriPer", hashtable);
            Singleton<sdUICharacter>.Instance.SetProperty("GuildFlex", hashtable);
            Singleton<sdUICharacter>.Instance.SetProperty("GuildHit", hashtable);
            Singleton<sdUICharacter>.Instance.SetProperty("GuildDodge", hashtable);
        }
        else
        {
            Hashtable guildhashtable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildtechlevelconfig");
            for (int j = 0; j < Singleton<sdGuildManager>.Instance.m_lstTech.Count; ++j)
            {
                HeaderProto.SGuildTech Item = Singleton<sdGuildManager>.Instance.m_lstTech[j];
                // Guild tech rows are keyed by TechID × 10000 + Level, so tech 3 at level 5 is
                // 30005. Rows of Type 0 are skipped. Other types write Per / 100 (integer
                // division) into slot "Guild" + Type, so 1250 becomes 12.
                int n = Item.m_TechID * 10000 + Item.m_Level;
                if (!guildhashtable.ContainsKey(n))
                {
                    continue;
                }

                sdHashtable id = guildhashtable[n] as sdHashtable;
                string propKey = id["Type"].ToString();
                if (propKey == "0")
                {
                    continue;
                }
                propKey = "Guild" + propKey;
                hashtable["value"] = string.Format("{0}", (int)id["Per"] / 100);
                Singleton<sdUICharacter>.Instance.SetProperty(propKey, hashtable);
            }
        }

        if (!hasFirst)
        {
            Singleton<sdGlobalDatabase>.Instance.mainChar.RefreshProp();
            hasFirst = true;
        }
    }

    /// <summary>
    /// Activates the fashion tab's radio button and tells sdUICharacter about it.
    /// </summary>
    public void ShowFashionMode()
    {
        if (fashionTab != null)
        {
            fashionTab.GetComponent<sdRadioButton>().Active(true);
            Singleton<sdUICharacter>.Instance.ActiceRadioBtn(fashionTab.GetComponent<sdRadioButton>());
        }
    }

    /// <summary>
    /// true activates the property tab and page; false activates the bag tab and page.
    /// </summary>
    public void ShowMode(bool isRole)
    {
        if (isRole)
        {
            if (proTab != null)
            {
                proTab.GetComponent<sdRadioButton>().Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(proTab.GetComponent<sdRadioButton>());
            }

            ShowProperty();
        }
        else
        {
            if (bagTab != null)
            {
                bagTab.GetComponent<sdRadioButton>().Active(true);
                Singleton<sdUICharacter>.Instance.ActiceRadioBtn(bagTab.GetComponent<sdRadioButton>());
            }

            ShowBag();
        }
    }
    /// <summary>
    /// Hides the bag, equipment, property and upgrade panels.
    /// </summary>
    public void ShowFashion()
    {
        if (bagPanel != null)
        {
            bagPanel.SetActive(false);
        }

        if (equipPanel != null)
        {
            equipPanel.SetActive(false);
        }

        if (propPanel != null)
        {
            propPanel.SetActive(false);
        }

        if (upPanel != null)
        {
            upPanel.SetActive(false);
        }
    }

    /// <summary>
    /// When sdBigMemory.mBiggestMemory is false, it destroys cloned bag icons and releases sprites
    /// in the equipment, upgrade and gem-merge panels. After that it destroys a fashion panel clone
    /// and deactivates the window. A missing upPanel or gemSynPanel path returns early and skips
    /// those last two steps.
    /// </summary>
    public void Clear()
    {
        Transform transform;
        if (!sdBigMemory.mBiggestMemory)// 根界面允许，按bTab标记为主界面的一部分来区分处理进行的卸载，不直接删除就可以让再次打开界面的时候快速加载
        {
            transform = this.transform.FindChild("background/bg2/bagbg/itempanel");
            if (transform != null)
            {
                int childCount = transform.childCount;
                // Destroy takes effect at the end of the frame, so childCount and the child
                // indices stay valid during this loop.
                for (int i = 0; i < childCount; i++)
                {
                    Transform child = transform.GetChild(i);
                    if (child.gameObject.name == "item(Clone)")
                    {
                        GameObject.Destroy(child.gameObject);
                    }
                }
            }

            transform = this.transform.FindChild("background/bg2/avatarbg/equipPanel");
            if (transform != null)
            {
                int childCount = transform.childCount;
                for (int i = 0; i < childCount; i++)
                {
                    Transform child = transform.GetChild(i);
                    Transform iconTrans = child.FindChild("icon");
                    sdBigMemory.ClearSprite(iconTrans);
                }
            }

            transform = this.transform.FindChild("background/bg2/upPanel");
            if (transform == null)
            {
                return;
            }

            sdBigMemory.ClearSprite(transform.FindChild("tipPanel/itemupbg"));
            sdBigMemory.ClearSprite(transform.FindChild("tipPanel/item/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("itemUpPanel/itemupbg"));
            sdBigMemory.ClearSprite(transform.FindChild("itemUpPanel/item/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("itemMakePanel/itemupbg"));
            sdBigMemory.ClearSprite(transform.FindChild("itemMakePanel/itemupbg1"));
            sdBigMemory.ClearSprite(transform.FindChild("itemMakePanel/itemupbg2"));
            sdBigMemory.ClearSprite(transform.FindChild("itemMakePanel/getItem/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("itemMakePanel/upItem/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("itemMakePanel/item1/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("itemMakePanel/item2/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("itemMakePanel/item3/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("gemSetPanel/bg1"));
            sdBigMemory.ClearSprite(transform.FindChild("gemSetPanel/bg2"));
            sdBigMemory.ClearSprite(transform.FindChild("gemSetPanel/line"));
            sdBigMemory.ClearSprite(transform.FindChild("gemSetPanel/item/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("gemSetPanel/item1/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("gemSetPanel/item2/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("gemSetPanel/item3/icon"));

            transform = this.transform.FindChild("background/bg2/gemSynPanel");  
            if(transform == null)
            {
                return;
            }

            sdBigMemory.ClearSprite(transform.FindChild("bg1"));              
            sdBigMemory.ClearSprite(transform.FindChild("bg2"));  
            sdBigMemory.ClearSprite(transform.FindChild("btn_allmerge/text"));
            sdBigMemory.ClearSprite(transform.FindChild("item0/icon"));
            sdBigMemory.ClearSprite(transform.FindChild("item1/icon"));
        }

        // A loaded fashion panel clone is destroyed rather than kept.
        transform = this.transform.FindChild("background/bg2/FashionPanel(Clone)");
        if (transform != null)
        {
            Destroy(transform.gameObject);
        }

        this.gameObject.SetActive(false);  
    }

    /// <summary>
    /// Opens the gem help window.
    /// </summary>
    public void GemDesc()
    {
        Singleton<sdUICharacter>.Instance.ShowGemHelpWnd();
    }
}
