/*
 * Opens the pet-system windows on demand, creating each prefab at most once and keeping it in a
 * static field for reuse. Every Active* method first checks its field. If the field is null, it
 * shows the small loading UI, packs its arguments into ResLoadParams userdata slots and requests
 * the prefab with the matching Load* callback. That callback dismisses the loading UI,
 * instantiates the prefab under the UI camera and calls the Active* method again with the unpacked
 * arguments. The second call finds the field set, hides the caller's window, activates the panel,
 * forwards the arguments to the panel's own component and plays its show animation.
 */
using UnityEngine;

public class sdUIPetControl : Singleton<sdUIPetControl>
{
    public int m_PetUsedBookId;
    /// <summary>
    /// Set to true by ActivePetTrainingWnd only when the training component is found; no method
    /// here sets it back to false.
    /// </summary>
    public bool m_HasPetTrainWndOpened;  //活力培养界面是否显示过

    //parent wnd of petpanel
    GameObject LevelPrepareWnd;

    /// <summary>
    /// Static, so every instance of this controller shares these panels; a panel stays cached after
    /// it is hidden, and the next Active* call reuses it instead of loading it again.
    /// </summary>
    public static GameObject m_UIPetListPnl = null;
    public static GameObject m_UIPetWarPnl = null;
    public static GameObject m_UIPetGrowPnl = null;
    public static GameObject m_UIPetBigTipPnl = null;
    public static GameObject m_UIPetChatLinkPnl = null;
    public static GameObject m_UIPetBagWnd = null;
    public static GameObject m_UIPetTrainingWnd = null;
    public static GameObject m_UIPetEquipWnd = null;
    public static GameObject m_UIPetBookWnd = null;
    public static GameObject m_UIPetBagHelpWnd = null;
    public static GameObject m_UIHunyinDescWnd = null;
    public static GameObject m_UIPetTrainingHelpWnd = null;

    //page button
    public static string[] btns = new string[] { "mypetpanel/PetCard0", "mypetpanel/PetCard1", "mypetpanel/PetCard2", "mypetpanel/PetCard3" };

    void Start () 
    {
    
    }
    
    void Update () 
    {
    
    }

    void OnDestory()
    {
        Debug.Log("sdUIPetControl::OnDestory..");
    }

    public void Init()
    {
    }

    #region  Pet List
    /// <summary>
    /// Remembers the level-prepare window so that IsReturnLevelPrepare can refresh its pet display
    /// later; storing a new window replaces the old one.
    /// </summary>
    public void ActivePetByLevelPrepare(GameObject wnd)
    {
        LevelPrepareWnd = wnd;
    }

    /// <summary>
    /// Works once per stored window: it calls UpdatePet on the LevelPrepare_1 component if the
    /// window has one, then clears the reference, so a second call does nothing until
    /// ActivePetByLevelPrepare is called again. It returns false on both paths, so callers get no
    /// signal from the result.
    /// </summary>
    public bool IsReturnLevelPrepare()
    {
        if (LevelPrepareWnd != null)
        {
            LevelPrepare_1 levelPrepareContrl = LevelPrepareWnd.GetComponent<LevelPrepare_1>();
            if (levelPrepareContrl != null)
            {
                levelPrepareContrl.UpdatePet();
            }

            LevelPrepareWnd = null;
            return false;
        }

        return false;
    }

    /// <summary>
    /// bNeedScale is only carried through the load path; the show path does not use it. bFirstShow
    /// selects the animation duration, and the load callback sets it to true, so only the first
    /// appearance after loading plays the 0.3 second animation.
    /// </summary>
    public void ActivePetListPnl(GameObject PreWnd, bool bNeedScale = true, bool bFirstShow = false)
    {
        if (m_UIPetListPnl == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            ResParams.userdata0 = PreWnd;
            // The flag is stored as a boxed int, 1 or 0, and LoadPetListPnl compares it with 1.
            // For example, true becomes 1, which becomes true again after the load.
            if (bNeedScale)
            {
                ResParams.userdata1 = 1;
            }
            else
            {
                ResParams.userdata1 = 0;
            }
            // This request passes typeof(GameObject) as the asset type; the other panels' requests
            // pass no type.
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetListPnl.prefab", new ResLoadDelegate(LoadPetListPnl), ResParams, typeof(GameObject));
        }
        else
        {
            // Show path: the calling window is hidden before the list panel is activated, so the
            // panel replaces it on screen rather than stacking over it.
            if (PreWnd)
            {
                PreWnd.SetActive(false);
            }
            m_UIPetListPnl.SetActive(true);
            sdUIPetListPnl petListControl = m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
            if (petListControl != null)
            {
                petListControl.ActivePetListPnl(PreWnd);
            }

            // The very short duration on repeat shows makes the animation effectively instant
            // while still going through the same ShowWndAni2b call with the card buttons.
            if (bFirstShow)
            {
                WndAni.ShowWndAni2b(m_UIPetListPnl, btns, 0.3f);
            }
            else
            {
                WndAni.ShowWndAni2b(m_UIPetListPnl, btns, 0.00001f);
            }
        }
    }

    /// <summary>
    /// Shared load-callback shape, repeated by every Load* method below: turn off the loading UI
    /// first, so it is dismissed even when the result is discarded, then build the panel once and
    /// re-enter the matching Active* method.
    /// </summary>
    public void LoadPetListPnl(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        // If the panel already exists, for example because a second request finished after the
        // first had created it, the new asset is dropped and nothing is shown.
        if (m_UIPetListPnl != null)
        {
            return;
        }

        // The panel is parented to the UI camera with unit scale at the origin, so its layout does
        // not depend on whichever window opened it.
        m_UIPetListPnl = Instantiate(obj) as GameObject;
        m_UIPetListPnl.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetListPnl.transform.localScale = Vector3.one;
        m_UIPetListPnl.transform.localPosition = Vector3.zero;

        bool bNeedScale = false;
        // The unbox must match the stored type: userdata1 was stored as an int, so casting it to
        // any other numeric type here would throw InvalidCastException.
        if ((int)param.userdata1 == 1)
        {
            bNeedScale = true;
        }

        // Unity's bool conversion on GameObject also fails for a destroyed object, so the re-entry
        // happens only if instantiation produced a live object.
        if (m_UIPetListPnl)
        {
            // Because the field is now set, this call takes the show path, so there is no further
            // loading and no recursion beyond one level.
            ActivePetListPnl(param.userdata0 as GameObject, bNeedScale, true);
        }
    }
    #endregion

    #region Pet War
    /// <summary>
    /// TeamIdx defaults to -1, and that value is carried through the load path unchanged and passed
    /// to sdUIPetWarPnl.ActivePetWarPnl.
    /// </summary>
    public void ActivePetWarPnl(GameObject PreWnd, int TeamIdx = -1)
    {
        if (m_UIPetWarPnl == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            ResParams.userdata0 = PreWnd;
            // Stored as a boxed int so that LoadPetWarPnl can unbox it with (int).
            ResParams.userdata1 = TeamIdx;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetWarPnl.prefab", new ResLoadDelegate(LoadPetWarPnl), ResParams);

            return;
        }

        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }
        m_UIPetWarPnl.SetActive(true);

        sdUIPetWarPnl warControl = m_UIPetWarPnl.GetComponentInChildren<sdUIPetWarPnl>();
        if (warControl != null)
        {
            warControl.ActivePetWarPnl(PreWnd, TeamIdx);
        }
        

        WndAni.ShowWndAniImm(m_UIPetWarPnl, "bg_grey");
    }

    public void LoadPetWarPnl(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIPetWarPnl != null)
        {
            return;
        }

        m_UIPetWarPnl = Instantiate(obj) as GameObject;
        m_UIPetWarPnl.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetWarPnl.transform.localScale = Vector3.one;
        // Unlike most panels here, which sit at z 0, this panel is placed at z -600.
        m_UIPetWarPnl.transform.localPosition = new Vector3(0f, 0f, -600f);

        if (m_UIPetWarPnl)
        {
            // Both slots must hold the exact types stored by ActivePetWarPnl (a GameObject or
            // null, and an int); a mismatch in userdata1 throws when it is unboxed.
            ActivePetWarPnl(param.userdata0 as GameObject, (int)param.userdata1);
        }
    }
    #endregion

    #region Pet Grow
    /// <summary>
    /// Same load-then-show flow, carrying three values: the caller's window, a 64-bit database id
    /// and a show index.
    /// </summary>
    public void ActivePetGrowPnl(GameObject PreWnd, ulong uuDBID, int iShowIndex = 0)
    {
        if (m_UIPetGrowPnl == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            ResParams.userdata0 = PreWnd;
            // Boxed as ulong, which is why LoadPetGrowPnl unboxes it with (ulong) and not (long)
            // or (int).
            ResParams.userdata1 = uuDBID;
            ResParams.userdata2 = iShowIndex;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetGrowPnl.prefab", new ResLoadDelegate(LoadPetGrowPnl), ResParams);

            return;
        }

        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }
        m_UIPetGrowPnl.SetActive(true);

        sdUIPetGrowPnl growControl = m_UIPetGrowPnl.GetComponentInChildren<sdUIPetGrowPnl>();
        if (growControl != null)
        {
            growControl.ActivePetGrowPnl(PreWnd, uuDBID, iShowIndex);
        }

        WndAni.ShowWndAniImm(m_UIPetGrowPnl, "bg_grey");
    }

    public void LoadPetGrowPnl(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIPetGrowPnl != null)
        {
            return;
        }

        m_UIPetGrowPnl = Instantiate(obj) as GameObject;
        m_UIPetGrowPnl.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetGrowPnl.transform.localScale = Vector3.one;
        m_UIPetGrowPnl.transform.localPosition = Vector3.zero;

        if (m_UIPetGrowPnl)
        {
            ActivePetGrowPnl(param.userdata0 as GameObject, (ulong)param.userdata1, (int)param.userdata2);
        }
    }
    #endregion

    #region Pet big tip
    /// <summary>
    /// The caller's window is not placed in ResParams, so on a first open the load path passes null
    /// and the caller's window is left active; later opens hide it.
    /// </summary>
    public void ActivePetBigTipPnl(GameObject PreWnd, uint iID, int iUp = 0, int iLevel = 1, int iTupo = 0)
    {
        if (m_UIPetBigTipPnl == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            // Each slot is boxed as exactly the type that LoadPetBigTipPnl unboxes (uint, then
            // three ints); changing any of these types requires the same change there.
            ResParams.userdata0 = (uint)iID;
            ResParams.userdata1 = (int)iUp;
            ResParams.userdata2 = (int)iLevel;
            ResParams.userdata3 = (int)iTupo;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetBigTipPnl.prefab", new ResLoadDelegate(LoadPetBigTipPnl), ResParams);

            return;
        }

        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }
        m_UIPetBigTipPnl.SetActive(true);

        sdUIPetBigTipPnl petBigTipControl = m_UIPetBigTipPnl.GetComponentInChildren<sdUIPetBigTipPnl>();
        if (petBigTipControl != null)
        {
            petBigTipControl.ActivePetBigTipPnl(PreWnd, iID, iUp, iLevel, iTupo);
        }
        

        WndAni.ShowWndAniImm(m_UIPetBigTipPnl, "bg_grey");
    }

    public void LoadPetBigTipPnl(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIPetBigTipPnl != null)
        {
            return;
        }

        m_UIPetBigTipPnl = Instantiate(obj) as GameObject;
        m_UIPetBigTipPnl.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetBigTipPnl.transform.localScale = Vector3.one;
        m_UIPetBigTipPnl.transform.localPosition = Vector3.zero;

        if (m_UIPetBigTipPnl)
        {
            // PreWnd is null here because only the four tip values were packed into the request.
            ActivePetBigTipPnl(null, (uint)param.userdata0, (int)param.userdata1,
                (int)param.userdata2, (int)param.userdata3);
        }
    }
    #endregion

    #region ChatLink Petpanel

    /// <summary>
    /// The same panel serves two modes: infoType selects between ActivePetChatLinkPnl and
    /// ActivePetPanelInfo on the sdUIPetChatLinkPnl_1 component.
    /// </summary>
    public void ActivePetChatLinkPnl(GameObject PreWnd, sdPetProperty petProp, PetInfoType infoType)
    {
        if (m_UIPetChatLinkPnl == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams resParams = new ResLoadParams();
            resParams.userdata0 = petProp;
            resParams.userdata1 = infoType;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetChatLinkPnl.prefab", new ResLoadDelegate(LoadPetChatLinkPnl), resParams);

            return;
        }
        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }
        m_UIPetChatLinkPnl.SetActive(true);

        sdUIPetChatLinkPnl_1 petChatLinkPnlControl = m_UIPetChatLinkPnl.GetComponentInChildren<sdUIPetChatLinkPnl_1>();

        if (petChatLinkPnlControl != null)
        {
            // For a PetInfoType other than ChatType or InfoType, neither method is called, but the
            // panel is still activated and animated.
            if (infoType == PetInfoType.ChatType)
            {
                petChatLinkPnlControl.ActivePetChatLinkPnl(PreWnd, petProp);
            }
            else if (infoType == PetInfoType.InfoType)
            {
                petChatLinkPnlControl.ActivePetPanelInfo(PreWnd, petProp);
            }
        }

        WndAni.ShowWndAniImm(m_UIPetChatLinkPnl, "bg_grey");
    }

    public void LoadPetChatLinkPnl(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIPetChatLinkPnl != null)
        {
            return;
        }

        m_UIPetChatLinkPnl = Instantiate(obj) as GameObject;
        m_UIPetChatLinkPnl.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetChatLinkPnl.transform.localScale = Vector3.one;
        // Placed at z -250, unlike the panels at the origin.
        m_UIPetChatLinkPnl.transform.localPosition = new Vector3(0, 0, -250);

        if (m_UIPetChatLinkPnl)
        {
            // userdata1 was stored as a boxed PetInfoType and is read back through an int cast
            // before being converted to the enum.
            ActivePetChatLinkPnl(null, (sdPetProperty)param.userdata0, (PetInfoType)(int)param.userdata1);
        }
    }

    #endregion

    #region Pet bag
    /// <summary>
    /// No arguments are packed, so after a first load the bag window's component receives null as
    /// PreWnd, and the caller's window stays visible on that first open.
    /// </summary>
    public void ActivePetBagWnd(GameObject PreWnd)
    {
        if (m_UIPetBagWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetBagWnd.prefab", new ResLoadDelegate(LoadPetBagWnd), ResParams);

            return;
        }

        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }

        m_UIPetBagWnd.SetActive(true);

        sdUIPetBagWnd petBagControl = m_UIPetBagWnd.GetComponentInChildren<sdUIPetBagWnd>();
        if (petBagControl != null)
        {
            petBagControl.ActivePetBagWnd(PreWnd);
        }
        

        WndAni.ShowWndAniImm(m_UIPetBagWnd, "bg_grey");
    }

    public void LoadPetBagWnd(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIPetBagWnd != null)
        {
            return;
        }

        m_UIPetBagWnd = Instantiate(obj) as GameObject;
        m_UIPetBagWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetBagWnd.transform.localScale = Vector3.one;
        m_UIPetBagWnd.transform.localPosition = Vector3.zero;

        if (m_UIPetBagWnd)
        {
            ActivePetBagWnd(null);
        }
    }

    #endregion

    #region Pet Training
    /// <summary>
    /// bFromPetGrow and uDBID are passed through the load request; PreWnd is not, so the first open
    /// does not hide the caller's window.
    /// </summary>
    public void ActivePetTrainingWnd(GameObject PreWnd, bool bFromPetGrow, ulong uDBID)
    {
        if (m_UIPetTrainingWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            ResParams.userdata0 = bFromPetGrow;
            ResParams.userdata1 = uDBID;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetTrainingPnl.prefab", new ResLoadDelegate(LoadPetTrainingWnd), ResParams);

            return;
        }

        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }
        m_UIPetTrainingWnd.SetActive(true);

        // Unlike most panels here, the component is looked up on the root object only, not in its
        // children.
        sdUIPetTrainingWnd petTrainingControl = m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
        if (petTrainingControl != null)
        {
            // The flag is set only when the component exists, so a prefab without
            // sdUIPetTrainingWnd on its root never marks the window as opened.
            m_HasPetTrainWndOpened = true;
            // The panel's own root is passed as the first argument, where other panels pass the
            // caller's window.
            petTrainingControl.ActivePetTraingWnd(m_UIPetTrainingWnd, bFromPetGrow, uDBID);
        }
        WndAni.ShowWndAniImm(m_UIPetTrainingWnd, "bg_grey");
    }

    public void LoadPetTrainingWnd(ResLoadParams param, Object obj)
    {

        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIPetTrainingWnd != null)
        {
            return;
        }

        m_UIPetTrainingWnd = Instantiate(obj) as GameObject;
        m_UIPetTrainingWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetTrainingWnd.transform.localScale = Vector3.one;
        m_UIPetTrainingWnd.transform.localPosition = Vector3.zero;

        if (m_UIPetTrainingWnd)
        {
            // The id is read back by formatting the boxed ulong as text and parsing it again; this
            // gives the same value that a direct (ulong) unbox would give.
            ActivePetTrainingWnd(null, (bool)param.userdata0, ulong.Parse(param.userdata1.ToString()));
        }
    }

    #endregion

    #region Pet Equip
    /// <summary>
    /// Three ints travel through userdata0 to userdata2, and LoadPetEquipWnd unboxes each as int;
    /// PreWnd is not packed, so it is null after a first load.
    /// </summary>
    public void ActivePetEquipWnd(GameObject PreWnd, int iPetID, int iEquipPos, int iPetLevel)
    {
        if (m_UIPetEquipWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            ResParams.userdata0 = iPetID;
            ResParams.userdata1 = iEquipPos;
            ResParams.userdata2 = iPetLevel;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetEquipWnd.prefab", new ResLoadDelegate(LoadPetEquipWnd), ResParams);

            return;
        }

        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }
        m_UIPetEquipWnd.SetActive(true);

        sdUIPetEquipWnd petEquipControl = m_UIPetEquipWnd.GetComponentInChildren<sdUIPetEquipWnd>();
        if (petEquipControl != null)
        {
            petEquipControl.ActivePetEquipWnd(PreWnd, iPetID, iEquipPos, iPetLevel);
        }

        WndAni.ShowWndAniImm(m_UIPetEquipWnd, "bg_grey");
    }

    public void LoadPetEquipWnd(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIPetEquipWnd != null)
        {
            return;
        }

        m_UIPetEquipWnd = Instantiate(obj) as GameObject;
        m_UIPetEquipWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetEquipWnd.transform.localScale = Vector3.one;
        m_UIPetEquipWnd.transform.localPosition = Vector3.zero;

        if (m_UIPetEquipWnd)
        {
            ActivePetEquipWnd(null, (int)param.userdata0, (int)param.userdata1, (int)param.userdata2);
        }
    }

    #endregion

    #region Pet Book
    /// <summary>
    /// Both ids are boxed as ulong and unboxed with (ulong) in LoadPetBookWnd; as with the equip
    /// window, the caller's window is hidden only on later opens.
    /// </summary>
    public void ActivePetBookWnd(GameObject PreWnd, ulong uuSelectBook, ulong uuPetDBID)
    {
        if (m_UIPetBookWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            ResParams.userdata0 = uuSelectBook;
            ResParams.userdata1 = uuPetDBID;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetBookWnd.prefab", new ResLoadDelegate(LoadPetBookWnd), ResParams);

            return;
        }

        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }
        m_UIPetBookWnd.SetActive(true);

        sdUIPetBookWnd BookControl = m_UIPetBookWnd.GetComponentInChildren<sdUIPetBookWnd>();
        if (BookControl != null)
        {
            BookControl.ActivePetBookWnd(PreWnd, uuSelectBook, uuPetDBID);
        }
        

        WndAni.ShowWndAniImm(m_UIPetBookWnd, "bg_grey");
    }

    public void LoadPetBookWnd(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIPetBookWnd != null)
        {
            return;
        }

        m_UIPetBookWnd = Instantiate(obj) as GameObject;
        m_UIPetBookWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetBookWnd.transform.localScale = Vector3.one;
        m_UIPetBookWnd.transform.localPosition = Vector3.zero;

        if (m_UIPetBookWnd)
        {
            ActivePetBookWnd(null, (ulong)param.userdata0, (ulong)param.userdata1);
        }
    }

    #endregion

    #region Pet Bag help
    /// <summary>
    /// Unlike the other panels, the help window is parented and reset in the show path, on every
    /// open, rather than in the load callback.
    /// </summary>
    public void ActivePetBagHelpWnd(GameObject PreWnd)
    {
        if (m_UIPetBagHelpWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            ResParams.userdata0 = PreWnd;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetBagHelpWnd.prefab", new ResLoadDelegate(LoadPetBagHelpWnd), ResParams);

            return;
        }


        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }

        // Re-parenting to the UI camera and resetting scale and position on each show puts the
        // window back at the origin under the camera, even if something moved it while it was
        // cached.
        m_UIPetBagHelpWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetBagHelpWnd.transform.localScale = new Vector3(1f, 1f, 1f);
        m_UIPetBagHelpWnd.transform.localPosition = new Vector3(0, 0, 0);


        sdUIPetBagHelpWnd petBagHelpControl = m_UIPetBagHelpWnd.GetComponent<sdUIPetBagHelpWnd>();

        if (petBagHelpControl != null)
        {
            petBagHelpControl.ActivePetBagHelpWnd(PreWnd);
        }
        // The window is not activated with SetActive here; making it visible is left to
        // ShowWndAni3, and ClosePetBagHelpWnd hides it through the matching HideWndAni3.
        WndAni.ShowWndAni3(m_UIPetBagHelpWnd, 0f);
    }

    public void LoadPetBagHelpWnd(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIPetBagHelpWnd != null)
        {
            return;
        }

        // The load callback only instantiates; the parent, scale and position are applied by the
        // ActivePetBagHelpWnd call that follows.
        m_UIPetBagHelpWnd = Instantiate(obj) as GameObject;

        if (m_UIPetBagHelpWnd)
        {
            ActivePetBagHelpWnd(param.userdata0 as GameObject);
        }
    }

    /// <summary>
    /// Does nothing if the window was never loaded; otherwise the window stays cached for the next
    /// open.
    /// </summary>
    public void ClosePetBagHelpWnd()
    {
        if (m_UIPetBagHelpWnd != null)
        {
            WndAni.HideWndAni3(m_UIPetBagHelpWnd, 0);
        }
    }
    #endregion

    #region Hunyin help
    /// <summary>
    /// Show path only hides the caller and runs ShowWndAni3; the transform is set once in
    /// LoadHunyinDescWnd, at z -500, and no component on the window is called.
    /// </summary>
    public void ActiveHunyinDescWnd(GameObject PreWnd)
    {
        if (m_UIHunyinDescWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            ResParams.userdata0 = PreWnd;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/HunyinDescWnd.prefab", new ResLoadDelegate(LoadHunyinDescWnd), ResParams);

            return;
        }


        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }

        WndAni.ShowWndAni3(m_UIHunyinDescWnd, 0f);
    }

    public void LoadHunyinDescWnd(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIHunyinDescWnd != null)
        {
            return;
        }

        m_UIHunyinDescWnd = Instantiate(obj) as GameObject;
        m_UIHunyinDescWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIHunyinDescWnd.transform.localScale = new Vector3(1f, 1f, 1f);
        m_UIHunyinDescWnd.transform.localPosition = new Vector3(0f, 0f, -500f);

        if (m_UIHunyinDescWnd)
        {
            ActiveHunyinDescWnd(param.userdata0 as GameObject);
        }
    }

    public void CloseHunyinDescWnd()
    {
        if (m_UIHunyinDescWnd != null)
        {
            WndAni.HideWndAni3(m_UIHunyinDescWnd, 0);
        }
    }

    /// <summary>
    /// True only when the big-tip panel has been created and its active flag is set; it is false
    /// before the first load.
    /// </summary>
    public bool IsPetTipActive()
    {
        if (m_UIPetBigTipPnl != null)
        {
            if (m_UIPetBigTipPnl.active)
            {
                return true;
            }
        }

        return false;
    }
    #endregion

    #region Pet Training help
    /// <summary>
    /// Mirrors the Hunyin description window: load once, set the transform in the callback, and
    /// show through ShowWndAni3 without calling any component.
    /// </summary>
    public void ActivePetTrainingHelpWnd(GameObject PreWnd)
    {
        if (m_UIPetTrainingHelpWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60);

            ResLoadParams ResParams = new ResLoadParams();
            ResParams.userdata0 = PreWnd;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/PetSys/$PetPrefab/PetTrainDesc.prefab", new ResLoadDelegate(LoadPetTrainingHelpWnd), ResParams);
            return;
        }

        if (PreWnd)
        {
            PreWnd.SetActive(false);
        }
        WndAni.ShowWndAni3(m_UIPetTrainingHelpWnd, 0f);
    }

    public void LoadPetTrainingHelpWnd(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60);

        if (m_UIPetTrainingHelpWnd != null)
        {
            return;
        }

        m_UIPetTrainingHelpWnd = Instantiate(obj) as GameObject;
        m_UIPetTrainingHelpWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIPetTrainingHelpWnd.transform.localScale = new Vector3(1f, 1f, 1f);
        m_UIPetTrainingHelpWnd.transform.localPosition = new Vector3(0f, 0f, 0f);

        if (m_UIPetTrainingHelpWnd)
        {
            ActivePetTrainingHelpWnd(param.userdata0 as GameObject);
        }
    }
    #endregion

    /// <summary>
    /// Only deactivates the given window; the static reference that holds it is kept, so the next
    /// Active* call shows the same instance without loading it again. A null argument is ignored.
    /// </summary>
    public void ClosePetPnl(GameObject closeWnd)
    {
        if (closeWnd == null)
        {
            return;
        }

        closeWnd.SetActive(false);
    }
}
