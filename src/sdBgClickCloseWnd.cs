/*
 * Hides a parent window when its background overlay is clicked. The overlay's own object name
 * picks the branch: "bg_grey" and "w_black" each support their own set of hide modes, and any
 * other name does nothing. Within a branch, emOpenType chooses the WndAni routine. Some windows,
 * matched by their instantiated names, then trigger refreshes of related pet, tip, spell or PVP
 * screens after the hide call.
 */
using UnityEngine;


public class sdBgClickCloseWnd : MonoBehaviour {

    /// <summary>
    /// Window to hide on click; while this is null, clicks do nothing.
    /// </summary>
    public GameObject parentWnd;
    /// <summary>
    /// Selects the hide routine; a value the current overlay's branch does not handle leaves the
    /// window open.
    /// </summary>
    public emWndAnmType emOpenType;

    void Awake()
    {

    }
    // Use this for initialization
    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {
    }

    /// <summary>
    /// Handles the UI click message; every decision below compares strings, so renaming the overlay
    /// or a window prefab silently skips its branch.
    /// </summary>
    void OnClick()
    {
        // The grey overlay handles None, HideWndAniImm, HideWndAni, HideWndAniP, HideWndAni2 and
        // HideWndAni3.
        if (gameObject.name == "bg_grey")
        {
            if(parentWnd != null)
            {
                if(emOpenType == emWndAnmType.wndAni_None)
                {
                    // No animation: the window is simply deactivated.
                    parentWnd.SetActive(false);
                }
                else if (emOpenType == emWndAnmType.wndAni_HideWndAniImm)
                {
                    // The hide call runs before the name checks, so each follow-up refresh below
                    // happens after it returns.
                    WndAni.HideWndAniImm(parentWnd);
                    // Unity appends "(Clone)" to instantiated prefab names, so these comparisons
                    // match runtime instances rather than the prefab assets.
                    if (parentWnd.name == "PetGrowPnl(Clone)")
                    {
                        if (sdUIPetControl.m_UIPetGrowPnl != null)
                        {
                            // Calls QuickEndExpUpdate on the grow panel's component when it is
                            // present.
                            sdUIPetGrowPnl uIPetGrowPnl = sdUIPetControl.m_UIPetGrowPnl.GetComponent<sdUIPetGrowPnl>();
                            if (uIPetGrowPnl)
                                uIPetGrowPnl.QuickEndExpUpdate();
                        }
                        // The pet list is refreshed only while it is active; a hidden list is left
                        // alone.
                        if (sdUIPetControl.m_UIPetListPnl != null && sdUIPetControl.m_UIPetListPnl.activeSelf)
                        {
                            sdUIPetListPnl uiPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                            if (uiPetListPnl)
                                uiPetListPnl.RefreshPetListPage();
                        }
                    }
                    else if (parentWnd.name == "PetWarPnl(Clone)")
                    {
                        // 出征宠物列表在隐藏后更新出征时宠物显示
                        if (Singleton<sdUIPetControl>.Instance.IsReturnLevelPrepare() == false)
                        {
                            // 关卡准备界面
                            GameObject warpanel_levelprepare = GameObject.Find("$LevelPrepareWnd(Clone)");
                            if (warpanel_levelprepare != null)
                            {
                                // Level prepare window found by name in the scene; its pet display
                                // is updated only when it exists.
                                DoUpdatePet doupdatepet = warpanel_levelprepare.GetComponent<DoUpdatePet>();
                                doupdatepet.UpdatePet();
                            }
                            // 副塔界面
                            GameObject warpanel_fttower = GameObject.Find("FmTowerWnd(Clone)");
                            if (warpanel_fttower != null)
                            {
                                DoUpdatePet doupdatepet = warpanel_fttower.GetComponent<DoUpdatePet>();
                                doupdatepet.UpdatePet();
                            }
                            // 创建界面
                            if (Singleton<sdUICharacter>.Instance.GetBattleWnd() != null)
                            {
                                // The battle window refreshes its pet only while it is active.
                                if (Singleton<sdUICharacter>.Instance.GetBattleWnd().active)
                                {
                                    Singleton<sdUICharacter>.Instance.GetBattleWnd().RefreshPet();
                                }
                            }
                        }
                        // Runs whatever IsReturnLevelPrepare returns, unlike the window refreshes
                        // above, which need it to be false.
                        if (sdUIPetControl.m_UIPetListPnl != null && sdUIPetControl.m_UIPetListPnl.activeSelf)
                        {
                            sdUIPetListPnl uiPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                            if (uiPetListPnl)
                                uiPetListPnl.RefreshPetListPage();
                        }
                    }
                    else if (parentWnd.name == "PetBagWnd(Clone)")
                    {
                        if (sdUIPetControl.m_UIPetListPnl != null && sdUIPetControl.m_UIPetListPnl.activeSelf)
                        {
                            sdUIPetListPnl uiPetListPnl = sdUIPetControl.m_UIPetListPnl.GetComponent<sdUIPetListPnl>();
                            if (uiPetListPnl)
                                uiPetListPnl.RefreshPetListPage();
                        }
                    }
                    else if (parentWnd.name == "$TipWnd(Clone)")
                    {
                        // The tip window is fetched through sdUICharacter rather than through
                        // parentWnd, and is touched only while active.
                        if (Singleton<sdUICharacter>.Instance.GetTipWnd() != null && Singleton<sdUICharacter>.Instance.GetTipWnd().activeSelf)
                        {
                            GameObject tipWnd = Singleton<sdUICharacter>.Instance.GetTipWnd();
                            // The first FindChild only checks that the comparison child exists;
                            // only that child is deactivated here.
                            if (tipWnd.transform.FindChild("PropComparePnl"))
                            {
                                GameObject propComparePnl = tipWnd.transform.FindChild("PropComparePnl").gameObject;
                                propComparePnl.SetActive(false);
                            }
                        }
                    }
                }
                else if(emOpenType == emWndAnmType.wndAni_HideWndAni)
                {
                    // 目前全屏窗口还是用该类型，非全屏窗口为特殊
                    WndAni.HideWndAni(parentWnd, false, "bg_grey");

                    // 峡谷征程称号升级界面隐藏时显示峡谷征程界面
                    if (parentWnd.name == "titleupgrade(Clone)")
                    {
                        // Closing the title upgrade window reopens the PVP main screen, but only
                        // when the window's GetType returns 1.
                        sdPVPTitleUpWnd titleWnd = parentWnd.GetComponent<sdPVPTitleUpWnd>();
                        if (titleWnd != null)
                        {
                            if (titleWnd.GetType() == 1)
                            {
                                Singleton<sdUICharacter>.Instance.ShowPVPMain(true);
                            }
                        }
                    }
                }
                else if (emOpenType == emWndAnmType.wndAni_HideWndAniP)
                {
                    // This variant and the two below pass only the window, with no flag or overlay
                    // path.
                    WndAni.HideWndAniP(parentWnd);
                }
                else if (emOpenType == emWndAnmType.wndAni_HideWndAni2)
                {
                    WndAni.HideWndAni2(parentWnd);
                }
                else if (emOpenType == emWndAnmType.wndAni_HideWndAni3)
                {
                    WndAni.HideWndAni3(parentWnd);
                }
            }
        }
        else if (gameObject.name == "w_black")
        {
            // The black overlay handles None, HideWndAni, HideWndAni3 and HideWndAniImm;
            // HideWndAniP and HideWndAni2 do nothing here.
            if (parentWnd != null)
            {
                if (emOpenType == emWndAnmType.wndAni_None)
                {
                    parentWnd.SetActive(false);
                }
                else if (emOpenType == emWndAnmType.wndAni_HideWndAni)
                {
                    // Passes true and "w_black", where the grey branch passes false and "bg_grey".
                    WndAni.HideWndAni(parentWnd, true, "w_black");
                    // Closing the spell description window turns m_FuwenEffect on again in the
                    // spell window, if that window and its component exist.
                    if (parentWnd.name == "SpellDescWnd(Clone)")
                    {
                        if (sdUISpellControl.m_UISpellWnd != null)
                        {
                            sdUISpellWnd uiSpellWnd = sdUISpellControl.m_UISpellWnd.GetComponent<sdUISpellWnd>();
                            if (uiSpellWnd != null)
                                uiSpellWnd.m_FuwenEffect.SetActive(true);
                        }
                    }
                }
                else if (emOpenType == emWndAnmType.wndAni_HideWndAni3)
                {
                    WndAni.HideWndAni3(parentWnd);
                }
                else if (emOpenType == emWndAnmType.wndAni_HideWndAniImm)
                {
                    WndAni.HideWndAniImm(parentWnd);
                }
            }
        }
    }
}
