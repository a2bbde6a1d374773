/*
 * Drives one pet slot icon in the star-array UI, built from NGUI sprites and labels. InitGUI
 * caches child objects found by fixed paths, and each Reflash method runs it lazily when needed.
 * Each Reflash method then shows an empty slot with an add sign, a locked slot with a description,
 * or a pet's icon, ability frame, name, breakthrough badge and power digits read from sdNewPetMgr
 * and sdConfDataMgr. SetPetPowerValue spreads the power value over six digit sprites through
 * SetPicNum. Update pulses the scale of a selected icon unless isInMap is set, in which case
 * SetSelect toggles a highlight object instead.
 */
using UnityEngine;

public class sdStarArrayStarIcon : MonoBehaviour 
{
	/// <summary>
	/// Length in unscaled seconds of each half of the selection pulse; Update grows the icon for
	/// one fScaleTime and shrinks it over the next.
	/// </summary>
	public float fScaleTime = 0.35f;
	/// <summary>
	/// Extra scale at the peak of the pulse: with 0.05 the icon peaks at 1.05 times its size.
	/// </summary>
	public float num = 0.05f;
	
	// 原先方形icon的物件
	private UISprite icon;	
	/// <summary>
	/// bg doubles as an init check: the Reflash methods rerun InitGUI when it is null, even if
	/// m_bInitGUI is already true.
	/// </summary>
	private UISprite bg;
	private UISprite quility;	
	private UILabel pieceCount;	
	private UILabel up;	
	private UILabel level;	
	private UISprite update;	
	private UISprite add;	
	private UISprite lockicon;	
	private UILabel name;	
	private UISprite tpBg;	
	private UISprite tpNum;	
	private GameObject effect;	
	
    /// <summary>
    /// Power-value panel; its children zhanlinum0 to zhanlinum5 are cached into the num fields
    /// below.
    /// </summary>
    private  GameObject  zlBg;

    /// <summary>
    /// Digit sprites for the power value. SetPetPowerValue puts the leading digit in num5 and works
    /// down toward num0, hiding the ones it does not need.
    /// </summary>
    private GameObject num5;
    private GameObject num4;            
    private GameObject num3;   
    private GameObject num2;
    private GameObject num1;
    private GameObject num0;
	// 解锁
	private GameObject unLockFrame;
	// 取消
	private GameObject cancel;
	// 红X
    private GameObject activeIcon;
	// 选择的
	private GameObject selectObj;

    public int index = -1;
    
    /// <summary>
    /// Pet id shown by this icon. It stays ulong.MaxValue until a Reflash method runs. 0 marks an
    /// empty slot, and only ReflashPetIconUI stores RoleInfo.m_UUIDFull for its add slot. SetGray
    /// checks this id against the star array, so the id must be set before SetGray runs.
    /// </summary>
    public ulong m_uuDBID = ulong.MaxValue;
    
    /// <summary>
    /// Outside the map this flag alone drives the pulse in Update; in the map SetSelect keeps it in
    /// step with selectObj.
    /// </summary>
    public bool m_isSelected = false;            // 当前icon被选中         
    
    /// <summary>
    /// Set once the unlock effect has been spawned. From then on, ShowIconIsUnlock and
    /// ShowIconUnlockEffect destroy the children of unLockFrame instead of adding another clone.
    /// </summary>
    private bool hasShowEffect = false;
    
    /// <summary>
    /// Prefab cloned under unLockFrame by ShowIconUnlockEffect.
    /// </summary>
    public GameObject effectKuang;
    public GameObject effectXian;
    /// <summary>
    /// When true, SetGray returns at once and leaves m_bGray and activeIcon as they are.
    /// </summary>
    public bool isRightIcon = false;
    public bool m_isLock = false;
    /// <summary>
    /// Time into the current pulse, from 0 to 2 * fScaleTime. It is not reset on deselection, so
    /// the next pulse resumes where the last one stopped.
    /// </summary>
    private float fTime = 0;
    /// <summary>
    /// Marks that the pulse has changed the scale, so Update restores scale 1 just once after the
    /// icon stops being selected.
    /// </summary>
    private bool bNeedSet = false;
    
    /// <summary>
    /// Set only by SetPetIsInMap; InitGUI's parameter of the same name does not touch this field.
    /// </summary>
    private bool isInMap = false;
    /// <summary>
    /// True while the icon is held down, as tracked by OnPress; every Reflash method clears it.
    /// </summary>
    private bool bIsMove = false;

	/// <summary>
	/// Triangle pulse: the scale rises linearly from 1 to 1 + num over fScaleTime, then falls back
	/// over the next fScaleTime. With 0.35 and 0.05, fTime 0.175 gives 1.025, 0.35 gives 1.05, and
	/// 0.525 gives 1 + 0.05 * 0.175 / 0.35 = 1.025.
	/// </summary>
	void Update()
	{
		if(isInMap)
			return;
		
		if(gameObject.activeSelf && m_isSelected)
		{
			if(fTime <= fScaleTime)
			{
				float fScaleMod = 1 + num * (fTime / fScaleTime);
				gameObject.transform.localScale = new Vector3(fScaleMod,fScaleMod,fScaleMod);	
			}
			else if(fTime > fScaleTime && fTime <= fScaleTime*2)
			{
				float fScaleMod = 1 + num * ((fScaleTime*2 - fTime)/fScaleTime);
				gameObject.transform.localScale = new Vector3(fScaleMod,fScaleMod,fScaleMod);
			}			
			
			// Unscaled time keeps the pulse running while Time.timeScale is 0.
			fTime += Time.unscaledDeltaTime;
			
			// Wraps after both halves, so the next frame starts a new rise from scale 1.
			if(fTime > fScaleTime*2)
				fTime = 0;
            bNeedSet = true;
		}
        else if(bNeedSet == true)
        {
			bNeedSet = false;
            // Resets to unit scale once; bNeedSet avoids writing the transform on every frame
            // while the icon is unselected.
            gameObject.transform.localScale = new Vector3(1,1,1);
        }
	}
	
    /// <summary>
    /// Set at the end of InitGUI and checked together with bg before each refresh.
    /// </summary>
    private bool m_bInitGUI = false;
    /// <summary>
    /// Stores the lock flag and updates unLockFrame through ShowIconIsUnlock. InitGUI(true) must
    /// have looked up unLockFrame before this is called.
    /// </summary>
    public void SetIsLock(bool isLock)
    {
        if(isLock)
        {
            m_isLock = true;
        }
        else
        {
            m_isLock = false;
        }
        
        ShowIconIsUnlock();
    }
    
    // 设置宠物的状态，是否在地图上.
    public void SetPetIsInMap(bool inMap)
    {
        // This is the only setter of isInMap, which decides whether Update pulses and how
        // SetSelect behaves.
        isInMap = inMap;
    }
    
    /// <summary>
    /// Fills a slot of the right-hand list. Ids 0 and RoleInfo.m_UUIDFull both give an empty slot
    /// that shows only the add sign, and m_uuDBID becomes 0 in both cases. Otherwise the pet's data
    /// fills the slot, and each widget is null-checked before use.
    /// </summary>
    public void ReflashRightStarIconUI(ulong uuID)
    {
        if (!m_bInitGUI || bg == null)
        {
            // Passing true also caches effect, unLockFrame and cancel.
            InitGUI(true);
        }
        bIsMove = false;
        
        if(uuID == 0 || uuID == RoleInfo.m_UUIDFull)//增加加号
        {
            m_uuDBID = 0;
            this.gameObject.SetActive(true);
            
            if(icon)
                icon.gameObject.SetActive(false);
            
            if(effect)
                effect.SetActive(false);
            
            if(add != null)
                add.gameObject.SetActive(true);
            
            if(quility)
                quility.gameObject.SetActive(false);
            
            if(zlBg)
                zlBg.SetActive(false);     
			
			if(tpBg)
				tpBg.gameObject.SetActive(false);
			
			if(tpNum)
				tpNum.gameObject.SetActive(false);
           
			if(name)
				name.gameObject.SetActive(false);
            
            return;
        }
                           
        m_uuDBID = uuID;
        
        // If the manager has no such pet, the method returns with m_uuDBID already updated while
        // the old visuals keep showing.
        sdPetProperty PetInfo = sdNewPetMgr.Instance.GetPetInfo(m_uuDBID);
        if (PetInfo == null)
        {
            return;
        }
        
        this.gameObject.SetActive(true);
                
        if(icon)
        {
            icon.GetComponent<UISprite>().spriteName = PetInfo.Icon;
            icon.gameObject.SetActive(true);
        }
        
        if(quility)
        {            
            SetFrameColorByAbility(PetInfo.Ability, quility.gameObject);
            quility.gameObject.SetActive(true);                           
        }
        
        if(name)
        {
			sdNewPetMgr.SetLabelColorByAbility(PetInfo.Ability, name.gameObject);
            name.text = PetInfo.Name;
            name.gameObject.SetActive(true);
        }
                
        if(effect)
        {
            effect.SetActive(false);
        }
        
        if(add)
        {
            add.gameObject.SetActive(false);
        }
        
        if (level)
        {
            level.text = PetInfo.Level.ToString() + "級";
        }
        
        if(tpBg)
        {
            tpBg.gameObject.SetActive (true);
            // Breakthrough badge by Tupo: 0 hides it, 1 to 3 uses a2, 4 to 6 uses a3, 7 to 9 uses
            // a4, and anything above 9 uses a5. For example, Tupo 5 gives a3.
            if (PetInfo.Tupo == 0)
            {
                tpBg.spriteName = "a1";
                tpBg.gameObject.SetActive (false);
            }
            else if (PetInfo.Tupo > 0 && PetInfo.Tupo <= 3)
            {
                tpBg.spriteName = "a2";
            }
            else if (PetInfo.Tupo > 3 && PetInfo.Tupo <= 6)
            {
                tpBg.spriteName = "a3";
            }
            else if (PetInfo.Tupo > 6 && PetInfo.Tupo <= 9)
            {
                tpBg.spriteName = "a4";
            }
            else if (PetInfo.Tupo > 9)
            {
                tpBg.spriteName = "a5";
            }
 
        }
        
        if(tpNum)
        {
            if (PetInfo.Tupo == 0)
            {
                tpNum.gameObject.SetActive (false);
            }
            else
            {
                // The number sprite follows Tupo directly, so Tupo 5 gives t5.
                string spriteName = string.Format ("t{0}", PetInfo.Tupo);
                tpNum.spriteName = spriteName;
                tpNum.gameObject.SetActive (true);
            }
        }
        
        
        if(zlBg)
        {
            zlBg.SetActive (true);
            // Power is shown here and in ReflashPetIconUI, but it stays hidden in star-array
            // holes.
            int iPower = sdConfDataMgr.Instance().GetPetScore(m_uuDBID);
            SetPetPowerValue(iPower);
        }
		
			
        
    }
    
    // 刷新starArray中star的图标显示
    public void ReflashStarIconUI(sdStarArrayMgr.StarArrayProperty starInfo, int index)
    {
        // Refreshes one star-array hole. A locked hole shows the lock and a description, an
        // unlocked empty hole shows the add sign and desc, and a filled hole shows the pet. The
        // locked and empty branches use every widget without null checks, so InitGUI(true) must
        // have found all of them. The index parameter hides the field of the same name and only
        // selects the table text.
        if (!m_bInitGUI || bg == null)
        {
            InitGUI(true);
        }
        bIsMove = false;
        
        if (starInfo.isLock)
        {
            bg.gameObject.SetActive(true);
            icon.gameObject.SetActive(false);
            lockicon.gameObject.SetActive(true);
            add.gameObject.SetActive(false);
            quility.gameObject.SetActive(false);
            effect.gameObject.SetActive(false);
            up.gameObject.SetActive(true);
            name.gameObject.SetActive(false);
			tpBg.gameObject.SetActive(false);
			tpNum.gameObject.SetActive(false);
            zlBg.gameObject.SetActive(false);
            num5.gameObject.SetActive(false);
            num4.gameObject.SetActive(false);
            num3.gameObject.SetActive(false);
            num2.gameObject.SetActive(false);
            num1.gameObject.SetActive(false);
            num0.gameObject.SetActive(false);
            
            // With no desc, the text is looked up from the table of the star array chosen in the
            // main window, at this hole's index.
            if(starInfo.desc == string.Empty)
            {
                sdStarArrayMainWnd mainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>(); 	
                up.text = sdStarArrayMgr.Instance.GetTableStarHoleInfo(sdStarArrayMgr.Instance.StarArray[mainWnd.ShowChooseBtnIndex()].starTableNum,index,1,0);
            }
            else
            {
                up.text = starInfo.desc;
            }
            
            
            // Locked and empty holes place the label at y -57; a filled hole moves it to y -80.39.
            up.transform.localPosition = new Vector3(74.6f, -57.0f,0);
            // Runs after the widgets are set up and hides unLockFrame through ShowIconIsUnlock.
            SetIsLock(true);
            return;
        }
        
        // Every unlocked hole, whether empty or filled, gets unLockFrame shown.
        SetIsLock(false);
        
        if (starInfo.petUid == 0 || starInfo.petUid == RoleInfo.m_UUIDFull)
        {
            // Both 0 and RoleInfo.m_UUIDFull count as empty, and both are stored as 0.
            m_uuDBID = 0;
            bg.gameObject.SetActive(true);
            icon.gameObject.SetActive(false);
            lockicon.gameObject.SetActive(false);
            add.gameObject.SetActive(true);
            quility.gameObject.SetActive(false);
            effect.gameObject.SetActive(false);
            up.gameObject.SetActive(true);
            name.gameObject.SetActive(false);	
            tpBg.gameObject.SetActive(false);
            tpNum.gameObject.SetActive(false);
            zlBg.gameObject.SetActive(false);
            num5.gameObject.SetActive(false);
            num4.gameObject.SetActive(false);
            num3.gameObject.SetActive(false);
            num2.gameObject.SetActive(false);
            num1.gameObject.SetActive(false);
            num0.gameObject.SetActive(false);
            up.text = starInfo.desc;    

            up.transform.localPosition = new Vector3(74.6f, -57.0f,0);
            return;
        }
        
        m_uuDBID = starInfo.petUid;
        lockicon.gameObject.SetActive(false);
        
        // On a missing pet the method returns with m_uuDBID set and the lock hidden, while the
        // other widgets keep their previous state.
        sdPetProperty PetInfo = sdNewPetMgr.Instance.GetPetInfo(m_uuDBID);
        if (PetInfo == null)
        {
            return;
        }
        
        this.gameObject.SetActive(true);
        
        if(icon)
        {
            icon.GetComponent<UISprite>().spriteName = PetInfo.Icon;
            icon.gameObject.SetActive(true);
        }
        
        if(quility)
        {            
            SetFrameColorByAbility(PetInfo.Ability, quility.gameObject);
            quility.gameObject.SetActive(true);                           
        }
        
        if(name)
        {
			sdNewPetMgr.SetLabelColorByAbility(PetInfo.Ability, name.gameObject);
			// Only this path sets the font size, so a reused icon keeps size 20 when a later call
			// goes through the other Reflash methods.
			name.fontSize = 20;
            name.text = PetInfo.Name;
            name.gameObject.SetActive(true);
        }
                
        if(effect)
        {
            effect.SetActive(false);
        }
        
        if(add)
        {
            add.gameObject.SetActive(false);
        }
        
        if (level)
        {
            level.text = PetInfo.Level.ToString() + "級";
        }
        
        if(up)
        {
            int iPower = sdConfDataMgr.Instance().GetPetScore(m_uuDBID);
            up.text = starInfo.desc;
            up.gameObject.SetActive(true);
            up.transform.localPosition = new Vector3(74.6f, -80.39f,0);
        }
        
        if(tpBg)
        {
            tpBg.gameObject.SetActive (true);
            if (PetInfo.Tupo == 0)
            {
                tpBg.spriteName = "a1";
                tpBg.gameObject.SetActive (false);
            }
            else if (PetInfo.Tupo > 0 && PetInfo.Tupo <= 3)
            {
                tpBg.spriteName = "a2";
            }
            else if (PetInfo.Tupo > 3 && PetInfo.Tupo <= 6)
            {
                tpBg.spriteName = "a3";
            }
            else if (PetInfo.Tupo > 6 && PetInfo.Tupo <= 9)
            {
                tpBg.spriteName = "a4";
            }
            else if (PetInfo.Tupo > 9)
            {
                tpBg.spriteName = "a5";
            }

        }
        
        if(tpNum)
        {
            if (PetInfo.Tupo == 0)
            {
                tpNum.gameObject.SetActive (false);
            }
            else
            {
                string spriteName = string.Format ("t{0}", PetInfo.Tupo);
                tpNum.spriteName = spriteName;
                tpNum.gameObject.SetActive (true);
            }
        }
        // Power digits stay hidden in star-array holes.
        if(zlBg)
        {
			zlBg.SetActive (false);
		}
		
    }
    
    /// <summary>
    /// In the map, the highlight object and m_isSelected change together, and only when both are in
    /// the opposite state; if they disagree, the call does nothing. Outside the map only the flag
    /// changes, and Update turns it into the pulse.
    /// </summary>
    public void SetSelect(bool isSelected)
    {
        if(isInMap)
        {
            if (isSelected)
            {
                if (!m_isSelected)
                {
                    if (!selectObj.activeSelf)
                    {
                        selectObj.SetActive(true);
                        m_isSelected = true;
                    }
                }
            }
            else
            {
                if (m_isSelected)
                {
                    if (selectObj.activeSelf)
                    {
                        selectObj.SetActive(false);
                        m_isSelected = false;
                    }
                }
            }
        }
        else
        {
            	m_isSelected = isSelected;
        }
    }

    /// <summary>
    /// NGUI press callback that sets bIsMove to true from press to release.
    /// </summary>
    void OnPress(bool isDown)
    {
        if (isDown)
        {
            if(!bIsMove)
				bIsMove = true;
        }
        else
        {
            if (bIsMove)
            {
                bIsMove = false;
            }
        }
    }

    // 初始化界面的物件.
    public void InitGUI(bool isInMap)
    {  
        // Looks up children by fixed names under this object, so the prefab must contain all of
        // them for GetComponent and gameObject to succeed. The parameter only picks which optional
        // children are cached: true caches effect, unlock and cancel, while false caches active.
        // The other group keeps whatever it held before.
        icon = gameObject.transform.FindChild("icon").GetComponent<UISprite>();
        bg = gameObject.transform.FindChild("bg").GetComponent<UISprite>();
        quility = gameObject.transform.FindChild("color").GetComponent<UISprite>();
        pieceCount = gameObject.transform.FindChild("piece").GetComponent<UILabel>();
        up = gameObject.transform.FindChild("up").GetComponent<UILabel>();
        level = null;
        update = null;
        add = gameObject.transform.FindChild("add").GetComponent<UISprite>();
        lockicon = gameObject.transform.FindChild("lock").GetComponent<UISprite>();  
        name = gameObject.transform.FindChild("name").GetComponent<UILabel>();
        tpBg = gameObject.transform.FindChild("tupobg").GetComponent<UISprite>();
        // tupolevel is a child of tupobg, so hiding tupobg also hides the number.
        tpNum = gameObject.transform.FindChild("tupobg/tupolevel").GetComponent<UISprite>();
        selectObj = transform.FindChild("select").gameObject;
        
        zlBg = transform.FindChild("zhanlibg").gameObject;
        num0 = transform.FindChild("zhanlibg/zhanlinum0").gameObject;
        num1 = transform.FindChild("zhanlibg/zhanlinum1").gameObject;
        num2 = transform.FindChild("zhanlibg/zhanlinum2").gameObject;
        num3 = transform.FindChild("zhanlibg/zhanlinum3").gameObject;
        num4 = transform.FindChild("zhanlibg/zhanlinum4").gameObject;
        num5 = transform.FindChild("zhanlibg/zhanlinum5").gameObject;
        if (isInMap)
        {
            effect = transform.FindChild("effect").gameObject;
            unLockFrame = transform.FindChild("unlock").gameObject;
            cancel = transform.FindChild("cancel").gameObject;
        }
        else
        {
            activeIcon = transform.FindChild("active").gameObject;
        }
        m_bInitGUI = true;
    }
    
    // 根据petUID重新加载宠物的ICON.
    public void ReflashPetIconUI(ulong uuID)
    {
        // Refreshes an icon in the pet list. InitGUI(false) caches activeIcon, not effect,
        // unLockFrame or cancel.
        if (!m_bInitGUI || bg == null)
        {
            InitGUI(false);
        }
        bIsMove = false;
        
        // Id 0 hides the whole icon. RoleInfo.m_UUIDFull shows only the add sign and keeps that id
        // in m_uuDBID.
        if(uuID == 0)
        {
            m_uuDBID = 0;
            this.gameObject.SetActive(false);
            return;
        }
        else if(uuID == RoleInfo.m_UUIDFull)//增加加号
        {
            m_uuDBID = RoleInfo.m_UUIDFull;
            this.gameObject.SetActive(true);
            if(quility)
                quility.gameObject.SetActive(false);
            if(name)
                name.gameObject.SetActive(false);
            if(tpBg)
                tpBg.gameObject.SetActive(false);
            if(tpNum)
                tpNum.gameObject.SetActive(false);
            if(zlBg)
                zlBg.SetActive(false);
            if(activeIcon)
                activeIcon.SetActive(false);
            if(icon)
                icon.gameObject.SetActive(false);
            
            if(effect)
                effect.SetActive(false);
            
            if(add != null)
                add.gameObject.SetActive(true);
            
            return;
        }
        
        // Assigned before SetGray, which checks this id against the chosen star array.
        m_uuDBID = uuID;
        
        sdPetProperty PetInfo = sdNewPetMgr.Instance.GetPetInfo(m_uuDBID);
        if (PetInfo == null)
        {
            return;
        }
        
        this.gameObject.SetActive(true);
        // Clears gray, but SetGray still shows activeIcon if this pet is in the chosen array.
        SetGray(false);
        
        if(icon)
        {
            icon.GetComponent<UISprite>().spriteName = PetInfo.Icon;
            icon.gameObject.SetActive(true);
        }
        
        if(quility)
        {            
            SetFrameColorByAbility(PetInfo.Ability, quility.gameObject);
            quility.gameObject.SetActive(true);                           
        }
        
        if(name)
        {
			sdNewPetMgr.SetLabelColorByAbility(PetInfo.Ability, name.gameObject);
            name.text = PetInfo.Name;
            name.gameObject.SetActive(true);
        }
        
        if(effect)
        {
            effect.SetActive(false);
        }
        
        if(add)
        {
            add.gameObject.SetActive(false);
        }
        
        if (level)
        {
            level.text = PetInfo.Level.ToString() + "級";
        }
        
        if(tpBg)
        {
            tpBg.gameObject.SetActive (true);
            if (PetInfo.Tupo == 0)
            {
                tpBg.spriteName = "a1";
                tpBg.gameObject.SetActive (false);
            }
            else if (PetInfo.Tupo > 0 && PetInfo.Tupo <= 3)
            {
                tpBg.spriteName = "a2";
            }
            else if (PetInfo.Tupo > 3 && PetInfo.Tupo <= 6)
            {
                tpBg.spriteName = "a3";
            }
            else if (PetInfo.Tupo > 6 && PetInfo.Tupo <= 9)
            {
                tpBg.spriteName = "a4";
            }
            else if (PetInfo.Tupo > 9)
            {
                tpBg.spriteName = "a5";
            }
            
        }
        
        if(tpNum)
        {
            if (PetInfo.Tupo == 0)
            {
                tpNum.gameObject.SetActive (false);
            }
            else
            {
                string spriteName = string.Format ("t{0}", PetInfo.Tupo);
                tpNum.spriteName = spriteName;
                tpNum.gameObject.SetActive (true);
            }
        }
        if(zlBg)
        {
            zlBg.SetActive (true);
			int iPower = sdConfDataMgr.Instance().GetPetScore(m_uuDBID);
			SetPetPowerValue(iPower);
            
        }

        // Pets already placed in the star array chosen in the main window are greyed and marked
        // with activeIcon.
        sdStarArrayMainWnd mainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>(); 	

        if (mainWnd != null && sdStarArrayMgr.Instance.IsPetActived(mainWnd.ShowChooseBtnIndex(), uuID)) //查看是否在星阵中.
        {
            SetGray(true);
            activeIcon.SetActive(true);
        }
    }
    
    // 设置战力值.
    public void SetPetPowerValue(int iValue)
    {
        // Clamps negatives to 0, so -5 shows a single 0 in num5.
        if (iValue < 0)
        {
            iValue = 0;
        }
		
		// The leading digit always goes in num5, and lower digits fill toward num0. For example,
		// 4372 gives qian 4; the remainder 372 gives bai 3, then 72 gives shi 7 and ge 2. So num5
		// to num2 show 4, 3, 7, 2, and num1 and num0 are hidden.
		if(iValue < 10)
        {
            SetPicNum (num5, iValue);
            SetPicUnVisible (num4);
            SetPicUnVisible (num3);
            SetPicUnVisible (num2);
            SetPicUnVisible (num1);
            SetPicUnVisible (num0);
        }	
        else if (iValue >= 10 && iValue < 100)
        {
            int shi = iValue / 10;
            int ge = iValue % 10;
            SetPicNum (num5, shi);
            SetPicNum (num4, ge);
            SetPicUnVisible (num3);
            SetPicUnVisible (num2);
            SetPicUnVisible (num1);
            SetPicUnVisible (num0);
        }
        else if (iValue >= 100 && iValue < 1000)
        {
            int hun = iValue / 100;
            int iYu = iValue % 100;
            int shi = iYu / 10;
            int ge = iYu % 10;

            SetPicNum (num5, hun);
            SetPicNum (num4, shi);
            SetPicNum (num3, ge);
            SetPicUnVisible (num2);
            SetPicUnVisible (num1);
            SetPicUnVisible (num0);
        }
        else if (iValue >= 1000 && iValue < 10000)
        {
            int qian = iValue / 1000;
            int ri = iValue % 1000;
            int bai = ri / 100;
            ri = ri % 100;
            int shi = ri / 10;
            int ge = ri % 10;

            SetPicNum (num5, qian);
            SetPicNum (num4, bai);
            SetPicNum (num3, shi);
            SetPicNum (num2, ge);
            SetPicUnVisible (num1);
            SetPicUnVisible (num0);
        }
        else if (iValue >= 10000 && iValue < 100000)
        {
            int wan =  iValue / 10000;
            int yi = iValue % 10000;
            int qian = yi / 1000;
            yi = yi % 1000;
            int bai = yi / 100;
            yi = yi % 100;
            int shi = yi / 10;
            int ge = yi % 10;

            SetPicNum (num5, wan);
            SetPicNum (num4, qian);
            SetPicNum (num3, bai);
            SetPicNum (num2, shi);
            SetPicNum (num1, ge);
            SetPicUnVisible (num0);
        }
        else if (iValue >= 100000 && iValue < 1000000)
        {
            int fen = iValue / 100000;
            int jiao = iValue % 100000;
            int wan = jiao / 10000;
            jiao = jiao % 10000;
            int qian = jiao / 1000;
            jiao = jiao % 1000;
            int bai = jiao / 100;
            jiao = jiao % 100;
            int shi = jiao / 10;
            int ge = jiao % 10;

            SetPicNum (num5, fen);
            SetPicNum (num4, wan);
            SetPicNum (num3, qian);
            SetPicNum (num2, bai);
            SetPicNum (num1, shi);
            SetPicNum (num0, ge);
        }
        else
        {
            // Values of 1,000,000 and above show 999999 across all six digits.
            SetPicNum (num5, 9);
            SetPicNum (num4, 9);
            SetPicNum (num3, 9);
            SetPicNum (num2, 9);
            SetPicNum (num1, 9);
            SetPicNum (num0, 9);
        }
    }
    
    /// <summary>
    /// Sets sprite zl0 to zl9. A value outside 0 to 9 or a null object leaves the sprite and its
    /// visibility unchanged.
    /// </summary>
    public void SetPicNum(GameObject obj, int iNum)
    {
        if(obj != null && iNum >= 0 && iNum <= 9)
        {
            string strSpriteName = string.Format("zl{0}", iNum);
            obj.GetComponent<UISprite>().spriteName=strSpriteName;
            obj.SetActive(true);
        }
    }
    
    public void SetPicUnVisible(GameObject obj)
    {
        if(obj != null)
        {
            obj.SetActive(false);
        }
    }

    
    // 根据珠子品阶设置各个设置的颜色
    public void SetFrameColorByAbility(int iAbility, GameObject lb_name)
    {
        // Abilities 1 to 5 pick IconFrame1 to IconFrame5; any other value, such as 0 or 6, falls
        // back to IconFrame1. Whatever lb_name refers to must carry a UISprite.
        if(lb_name != null)
        {
            if(iAbility == 1)
            {
                lb_name.GetComponent<UISprite>().spriteName="IconFrame1";
            }
            else if(iAbility == 2)
            {
                lb_name.GetComponent<UISprite>().spriteName="IconFrame2";
            }
            else if(iAbility == 3)
            {
                lb_name.GetComponent<UISprite>().spriteName="IconFrame3";
            }
            else if(iAbility == 4)
            {
                lb_name.GetComponent<UISprite>().spriteName="IconFrame4";
            }
            else if(iAbility == 5)
            {
                lb_name.GetComponent<UISprite>().spriteName="IconFrame5";
            }
            else
            {
                lb_name.GetComponent<UISprite>().spriteName="IconFrame1";
            }
        }
    }
    
    private bool m_bGray = false;
    /// <summary>
    /// Icons with isRightIcon set are left alone. Otherwise the pet in m_uuDBID is checked against
    /// the star array chosen in the main window. If the pet is in that array, activeIcon is shown
    /// regardless of bGray; otherwise activeIcon is hidden.
    /// </summary>
    public void SetGray(bool bGray)
    {
        if(isRightIcon)
            return;
        
        m_bGray = bGray;
        
        Color color = Color.white;
        if(m_bGray)
        {
            color = new Color(0.3f, 0.3f, 0.3f, 1.0f);
        }
        
        sdStarArrayMainWnd mainWnd = sdStarArrayWndControl.m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>(); 	
        if(sdStarArrayMgr.Instance.IsPetActived(mainWnd.ShowChooseBtnIndex(), m_uuDBID) ) //查看是否在星阵中.
        {
            color = new Color(0.3f, 0.3f, 0.3f, 1.0f);
            if (activeIcon)
            {
                activeIcon.SetActive(true);
            }
		}
        else
        {
            if (activeIcon)
            {
                activeIcon.SetActive(false);
            }
        }
    }
    
    // 显示珠子visible.
    public void ShowIconEffect(bool bShow)
    {
        // effect is only cached by InitGUI(true); when it is null, this does nothing.
        if (bShow == true)
        {
            if (effect)
            {
                effect.SetActive(true);
            }
        }
        else
        {
            if (effect)
            {
                effect.SetActive(false);
            }
        }
    }
    
    public void ShowIconIsUnlock()
    {
        // When unlocked, this shows the frame and, once an effect has been shown, clears its
        // clones. Destroy takes effect at the end of the frame, so the loop over childCount sees
        // every child.
        if (!m_isLock)
        {
            unLockFrame.SetActive(true);
            if (hasShowEffect)
            {
                for (int i = 0; i < unLockFrame.transform.childCount; i++)
                {
                    GameObject obj = unLockFrame.transform.GetChild(i).gameObject;
                    Object.Destroy(obj);
                }
            }
        }
        else
        {
            unLockFrame.SetActive(false);
        }
    }
    
    // 显示icon上面的阵法解锁光效.
    public void ShowIconUnlockEffect()
    {
        // Works only while unLockFrame is active, which ShowIconIsUnlock sets for unlocked icons.
        // The first call clones effectKuang under the frame. After that hasShowEffect stays true,
        // so later calls remove the frame's children instead.
        if (unLockFrame.activeSelf)
        {
            if (!hasShowEffect)
            {
                GameObject obj = Instantiate(effectKuang) as GameObject;
                obj.transform.parent = unLockFrame.transform;
                // Local position and scale are reset after parenting, because setting
                // transform.parent keeps the world transform.
                obj.transform.localPosition = new Vector3(0, 0, 0);
                obj.transform.localScale = new Vector3(1, 1, 1);
                hasShowEffect = true;
            }
            else
            {
                for (int i = 0; i < unLockFrame.transform.childCount; i++)
                {
                    GameObject obj = unLockFrame.transform.GetChild(i).gameObject;
                    Object.Destroy(obj);
                }
            }
        }
    }
    
    // 显示右侧的星阵span中某个宠物是否在状态中.
    public void SetEmbattleStatue(bool isEmbattle)
    {
        // cancel is only cached by InitGUI(true), so that init must have run first.
        if (isEmbattle)
        {
            cancel.SetActive(true);
        }
        else
        {
            cancel.SetActive(false);
        }
    }
}
