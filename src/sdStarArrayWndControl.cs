/*
 * Loads the star array UI windows from prefabs on first use, keeps each instance in a static
 * field, and shows or hides them afterwards. Each Active or Show method checks its field. If the
 * field is null, it packs its arguments into ResLoadParams userdata and asks sdResourceMgr for the
 * prefab. The matching Load callback creates the window under the UI camera, stores it, and calls
 * the Active or Show method again, which now takes the display path. ActiveStarArrayChildWnd and
 * CloseStarArrayChildWnd share the same 0 to 3 index for the four child windows.
 */
using UnityEngine;

/// <summary>
/// The window fields are static, so every instance of this class sees the same windows. A field
/// that compares equal to null, because the window was never loaded or its Unity object was
/// destroyed, makes the next open load the prefab again.
/// </summary>
public class sdStarArrayWndControl : Singleton<sdStarArrayWndControl>
{
    /// <summary>
    /// These four child windows are picked by index 0 to 3. After ActiveStarArrayChildWnd shows one
    /// of them, the other three are inactive.
    /// </summary>
    public static GameObject m_UIStarArrayAstrologyWnd = null;
    public static GameObject m_UIStarArrayUpdateWnd = null;
    public static GameObject m_UIStarArrayChoosePetWnd = null;
    public static GameObject m_UIStarArrayChooseSkillWnd = null;

    /// <summary>
    /// Each of these windows has its own pair of methods: an Active or Show method and a Load
    /// callback.
    /// </summary>
    public static GameObject m_UIStarArrayDescWnd = null;
    public static GameObject m_UIAstrologyDescWnd = null;
    public static GameObject m_UIStarHoleInfoWnd = null;

    /// <summary>
    /// The local z of this window comes from the zDepth argument, both on first load and on every
    /// later open.
    /// </summary>
    public static GameObject m_UIStarArrayMainWnd = null;

    /// <summary>
    /// PreWnd may be null. Its only use is to be hidden once this window can be shown.
    /// </summary>
    public void ActiveStarArrayMainWnd(GameObject PreWnd, int zDepth = 0, bool bShowRoleWndOnClose = true)
    {
        if (m_UIStarArrayMainWnd == null)
        {
            // The loading overlay stays up until LoadStarArrayMainWnd hides it when the prefab
            // arrives.
            sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
            ResLoadParams paras = new ResLoadParams();
            // The callback unboxes userdata1 as int and userdata2 as bool, so these values must
            // keep those types.
            paras.userdata0 = PreWnd as System.Object;
            paras.userdata1 = zDepth as System.Object;
            paras.userdata2 = bShowRoleWndOnClose as System.Object;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
                "UI/UIPrefab/$Home2/StarArrayWnd.prefab",
                LoadStarArrayMainWnd, paras, typeof(GameObject));

            // Nothing is shown yet. The window appears when the callback calls this method again
            // with the same arguments.
            return;
        }
        // The implicit Unity bool test skips a PreWnd that is null or destroyed.
        if (PreWnd)
            PreWnd.SetActive(false);
        // With zDepth = -200, the window sits at local position (0, 0, -200).
        m_UIStarArrayMainWnd.transform.localPosition = new Vector3(0, 0, (float)zDepth);
        WndAni.ShowWndAni(m_UIStarArrayMainWnd, true, "bg_grey", 0.1f);
        // The close flag is set before InitStarArray, and both run on every open, not only the
        // first, so the main window is rebuilt each time it is shown.
        sdStarArrayMainWnd StarArrayMainWnd = m_UIStarArrayMainWnd.GetComponent<sdStarArrayMainWnd>();
        if (StarArrayMainWnd != null)
        {
            StarArrayMainWnd.m_bShowRoleWndOnClose = bShowRoleWndOnClose;
            StarArrayMainWnd.InitStarArray();
        }
    }

    /// <summary>
    /// Callback for the main window prefab. obj is expected to be a GameObject, because the request
    /// passed typeof(GameObject).
    /// </summary>
    public void LoadStarArrayMainWnd(ResLoadParams param, Object obj)
    {
        // The overlay is hidden before the guard, so it also clears when a second load result is
        // thrown away.
        sdUILoading.ActiveSmallLoadingUI(false, 60.0f);
        // If two requests were in flight, only the first result is used.
        if (m_UIStarArrayMainWnd != null)
            return;
        
        m_UIStarArrayMainWnd = Object.Instantiate(obj) as GameObject;
        // Parenting under the UI camera places the window in the UI hierarchy. Scale is then reset
        // to one.
        m_UIStarArrayMainWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIStarArrayMainWnd.transform.localScale = Vector3.one;

        // userdata1 holds the zDepth given to ActiveStarArrayMainWnd.
        int zDepth = (int)param.userdata1;
        m_UIStarArrayMainWnd.transform.localPosition = new Vector3(0, 0, (float)zDepth);
        if (m_UIStarArrayMainWnd)
        {
            // The field is now set, so this call takes the display path and does not start another
            // load.
            ActiveStarArrayMainWnd((param.userdata0 as GameObject), zDepth, (bool)param.userdata2);
        }
        return;
    }

    //whichChild=0:星盘主界面 1：升级打碎界面 2：选宠物界面 3：学技能界面
    public void ActiveStarArrayChildWnd(GameObject PreWnd, int ShowWhickWnd)
    {
        //为了保证，当前只打开了一个子界面，先把其他子界面给关闭
        if(m_UIStarArrayAstrologyWnd != null && m_UIStarArrayAstrologyWnd.activeSelf)
        {
            m_UIStarArrayAstrologyWnd.SetActive(false);
        }
        if (m_UIStarArrayUpdateWnd != null && m_UIStarArrayUpdateWnd.activeSelf)
        {
            m_UIStarArrayUpdateWnd.SetActive(false);
        }
        if (m_UIStarArrayChoosePetWnd != null && m_UIStarArrayChoosePetWnd.activeSelf)
        {
            m_UIStarArrayChoosePetWnd.SetActive(false);
        }
        if (m_UIStarArrayChooseSkillWnd != null && m_UIStarArrayChooseSkillWnd.activeSelf)
        {
            m_UIStarArrayChooseSkillWnd.SetActive(false);
        }

        // showObject is the cached child for the chosen index and may still be null. prefabPath is
        // only the file name; the folder is added when loading.
        GameObject showObject = null;
        string prefabPath = string.Empty;

        //whichChild=0:星盘主界面 1：升级打碎界面 2：选宠物界面 3：学技能界面
        if (ShowWhickWnd == 0)
        {
            showObject = m_UIStarArrayAstrologyWnd;
            prefabPath = "StarArrayAstrology.prefab";
        }
        else if (ShowWhickWnd == 1)
        {
            showObject = m_UIStarArrayUpdateWnd;
            prefabPath = "StarArrayUpdate.prefab";
        }
        else if (ShowWhickWnd == 2)
        {
            showObject = m_UIStarArrayChoosePetWnd;
            prefabPath = "StarArrayStarBag.prefab";
        }
        else if (ShowWhickWnd == 3)
        {
            showObject = m_UIStarArrayChooseSkillWnd;
            prefabPath = "StarArraySkillBag.prefab";
        }
        else
        {
            // An index outside 0 to 3 returns here after the loop above has already hidden every
            // child, so no child window is left visible.
            prefabPath = string.Empty;
            Debug.LogError("not have such starArrayWnd!!!!! ");
            return;
        }

        // userdata1 carries the index that LoadStarArrayChildWnd uses to choose which field to
        // fill.
        if (showObject == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
            ResLoadParams paras = new ResLoadParams();
            paras.userdata0 = PreWnd as System.Object;
            paras.userdata1 = ShowWhickWnd as System.Object;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
                "UI/UIPrefab/$Home2/" + prefabPath,
                LoadStarArrayChildWnd, paras, typeof(GameObject));

            return;
        }
        if (PreWnd)
            PreWnd.SetActive(false);

        // If the caller passed the main window as PreWnd, it is hidden just above and turned back
        // on here. The child is then shown over it.
        showObject.SetActive(true);
        if (m_UIStarArrayMainWnd != null)
        {
            m_UIStarArrayMainWnd.SetActive(true);
        }
        WndAni.ShowWndAni(showObject, true, "bg_grey", 0.1f);

        // Only the astrology child gets a refresh on open. Its effect flag is cleared first, so
        // reopening it refreshes without the effect.
        if (ShowWhickWnd == 0)
        {
            sdStarArrayAstrologyWnd starArrayAstrologyWnd = m_UIStarArrayAstrologyWnd.GetComponent<sdStarArrayAstrologyWnd>();
            if (starArrayAstrologyWnd != null)
            {
                starArrayAstrologyWnd.isNeedEffect = false;
                starArrayAstrologyWnd.RefreshAstrologyWnd();
            }
        }
    }

    /// <summary>
    /// Callback for all four child prefabs. It branches on the index stored in userdata1.
    /// </summary>
    public void LoadStarArrayChildWnd(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60.0f);
        if ((int)param.userdata1 == 0)
        {
            // Each branch ignores the result if its window already exists. This keeps one instance
            // per index.
            if (m_UIStarArrayAstrologyWnd != null)
                return;

            m_UIStarArrayAstrologyWnd = Object.Instantiate(obj) as GameObject;
            m_UIStarArrayAstrologyWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_UIStarArrayAstrologyWnd.transform.localScale = Vector3.one;
            // Child windows always sit at local z 0, while the main window uses its zDepth.
            m_UIStarArrayAstrologyWnd.transform.localPosition = Vector3.zero;
            if (m_UIStarArrayAstrologyWnd)
            {
                // Calling back into ActiveStarArrayChildWnd hides the other children again before
                // this one is shown.
                ActiveStarArrayChildWnd((param.userdata0 as GameObject), (int)param.userdata1);
            }
        }
        else if ((int)param.userdata1 == 1)
        {
            if (m_UIStarArrayUpdateWnd != null)
                return;

            m_UIStarArrayUpdateWnd = Object.Instantiate(obj) as GameObject;
            m_UIStarArrayUpdateWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_UIStarArrayUpdateWnd.transform.localScale = Vector3.one;
            m_UIStarArrayUpdateWnd.transform.localPosition = Vector3.zero;
            if (m_UIStarArrayUpdateWnd)
            {
                ActiveStarArrayChildWnd((param.userdata0 as GameObject), (int)param.userdata1);
            }
        }
        else if ((int)param.userdata1 == 2)
        {
            if (m_UIStarArrayChoosePetWnd != null)
                return;

            m_UIStarArrayChoosePetWnd = Object.Instantiate(obj) as GameObject;
            m_UIStarArrayChoosePetWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_UIStarArrayChoosePetWnd.transform.localScale = Vector3.one;
            m_UIStarArrayChoosePetWnd.transform.localPosition = Vector3.zero;
            if (m_UIStarArrayChoosePetWnd)
            {
                ActiveStarArrayChildWnd((param.userdata0 as GameObject), (int)param.userdata1);
            }
        }
        else if ((int)param.userdata1 == 3)
        {
            if (m_UIStarArrayChooseSkillWnd != null)
                return;

            m_UIStarArrayChooseSkillWnd = Object.Instantiate(obj) as GameObject;
            m_UIStarArrayChooseSkillWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            m_UIStarArrayChooseSkillWnd.transform.localScale = Vector3.one;
            m_UIStarArrayChooseSkillWnd.transform.localPosition = Vector3.zero;
            if (m_UIStarArrayChooseSkillWnd)
            {
                ActiveStarArrayChildWnd((param.userdata0 as GameObject), (int)param.userdata1);
            }
        }
        else
        {
            Debug.LogError("not have such starArrayWnd!!!!! ");
            return;
        }
    }

    /// <summary>
    /// Plays the hide animation on the main window, switches chat to the first open match view, and
    /// closes the home window.
    /// </summary>
    public void CloseStarArrayMainWnd()
    {
        if(m_UIStarArrayMainWnd != null)
        {
            WndAni.HideWndAni(m_UIStarArrayMainWnd, true, "w_black", 0.2f);
        }
        // The guild war teammate window is checked first. If it and the 15v15 window are both
        // active, only the guild war chat handler runs.
        if(Singleton<sdUICharacter>.Instance.guildWarTeammateWnd != null && Singleton<sdUICharacter>.Instance.guildWarTeammateWnd.activeSelf)
        {
            Singleton<sdChatMgr>.Instance.OnGuildWarTeammateChat();
        }
        else if (Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd() != null && Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd().gameObject.activeSelf)
        {
            Singleton<sdChatMgr>.Instance.OnPVP15V15Chat();
        }


        // This clears the loading overlay in case a window load was still pending when the close
        // happened.
        sdUILoading.ActiveSmallLoadingUI(false, 60.0f);
        HomeUI.CloseWindow();
    }

    //whichChild=0:星盘主界面 1：升级打碎界面 2：选宠物界面 3：学技能界面
    public void CloseStarArrayChildWnd(int whichChild)
    {
        // Uses the same 0 to 3 index as ActiveStarArrayChildWnd. The hide runs with no animation.
        GameObject childObj = null;
        if (whichChild == 0)
        {
            childObj = m_UIStarArrayAstrologyWnd;
        }
        else if (whichChild == 1)
        {
            childObj = m_UIStarArrayUpdateWnd;
        }
        else if (whichChild == 2)
        {
            childObj = m_UIStarArrayChoosePetWnd;
        }
        else if (whichChild == 3)
        {
            childObj = m_UIStarArrayChooseSkillWnd;
        }
        else
        {
            Debug.LogError("not have such starArrayWnd!!!!! ");
            return;
        }

        // A child that was never loaded is skipped without error.
        if (childObj != null)
        {
            WndAni.HideWndAniImm(childObj, false);
        }
    }

    /// <summary>
    /// Opens the star array description window. It takes no depth or options; the Load callback
    /// sets a fixed position.
    /// </summary>
    public void ActiveStarArrayDescWnd(GameObject PreWnd)
    {
        if (m_UIStarArrayDescWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
            ResLoadParams paras = new ResLoadParams();
            paras.userdata0 = PreWnd as System.Object;
            // Unlike the main and child windows, this request passes no type argument.
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
                "UI/UIPrefab/$Home2/StarArrayDescWnd.prefab",
                LoadStarArrayDescWnd, paras);

            return;
        }
        if (PreWnd)
            PreWnd.SetActive(false);
        WndAni.ShowWndAni3(m_UIStarArrayDescWnd, 0f);
    }

    public void LoadStarArrayDescWnd(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60.0f);
        if (m_UIStarArrayDescWnd != null)
            return;

        m_UIStarArrayDescWnd = Object.Instantiate(obj) as GameObject;
        m_UIStarArrayDescWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIStarArrayDescWnd.transform.localScale = new Vector3(1, 1, 1);
        // This window gets a fixed local z of -500. The astrology description window stays at 0.
        m_UIStarArrayDescWnd.transform.localPosition = new Vector3(0, 0, -500);
        if (m_UIStarArrayDescWnd)
        {
            ActiveStarArrayDescWnd(param.userdata0 as GameObject);
        }
    }

    /// <summary>
    /// Opens the astrology description window using the same load-then-show pattern as
    /// ActiveStarArrayDescWnd.
    /// </summary>
    public void ActiveAstrologyDescWnd(GameObject PreWnd)
    {
        if (m_UIAstrologyDescWnd == null)
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60.0f);
            ResLoadParams paras = new ResLoadParams();
            paras.userdata0 = PreWnd as System.Object;
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
                "UI/UIPrefab/$Home2/AstrologyDescWnd.prefab",
                LoadAstrologyDescWnd, paras);

            return;
        }
        if (PreWnd)
            PreWnd.SetActive(false);
        // ShowWndAni3 is called with a 0 argument here, just as for the star array description
        // window.
        WndAni.ShowWndAni3(m_UIAstrologyDescWnd, 0f);
    }

    public void LoadAstrologyDescWnd(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60.0f);
        if (m_UIAstrologyDescWnd != null)
            return;

        m_UIAstrologyDescWnd = Object.Instantiate(obj) as GameObject;
        m_UIAstrologyDescWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIAstrologyDescWnd.transform.localScale = new Vector3(1, 1, 1);
        m_UIAstrologyDescWnd.transform.localPosition = new Vector3(0, 0, 0);
        if (m_UIAstrologyDescWnd)
        {
            ActiveAstrologyDescWnd(param.userdata0 as GameObject);
        }
    }

    /// <summary>
    /// Shows the star hole info window for the given hole index, or hides it when bShow is false.
    /// </summary>
    public void ShowStarHoleInfoWnd(bool bShow, int index)
    {
        if (bShow)
        {
            if (m_UIStarHoleInfoWnd == null)
            {
                // This path shows no loading overlay. The callback still hides it, which only
                // clears an overlay left by some other request.
                ResLoadParams paras = new ResLoadParams();
                // The index is boxed here. LoadStarHoleInfoWnd unboxes it as int and hands it back
                // to this method.
                paras.userdata0 = index;
                Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(
                    "UI/UIPrefab/$Home2/StarHoleUpdateInfoWnd.prefab",
                    LoadStarHoleInfoWnd, paras);
            }
            else
            {
                // The sound plays on every show, including the first one, because the callback
                // calls this method again.
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_1/tip_appear.wav",1.0f, 0);
                WndAni.ShowWndAniP(m_UIStarHoleInfoWnd, null, "bg_grey", 0.1f);
                sdStarArrayHoleInfoShowWnd holeInfoShowWnd = m_UIStarHoleInfoWnd.GetComponent<sdStarArrayHoleInfoShowWnd>();
                // The info is refreshed for index on every show, including reopening the same
                // hole.
                if (holeInfoShowWnd != null)
                    holeInfoShowWnd.Refresh(index);
            }
        }
        else
        {
            // A hide request made before the first load finishes does nothing. The window still
            // appears once the prefab arrives.
            if (m_UIStarHoleInfoWnd != null)
                WndAni.HideWndAniP(m_UIStarHoleInfoWnd, null, "bg_grey", 0.2f);
        }
    }

    /// <summary>
    /// Callback for the hole info prefab. It places the window at the UI camera origin and then
    /// shows it for the stored index.
    /// </summary>
    public void LoadStarHoleInfoWnd(ResLoadParams param, Object obj)
    {
        sdUILoading.ActiveSmallLoadingUI(false, 60.0f);
        if (m_UIStarHoleInfoWnd != null)
            return;

        m_UIStarHoleInfoWnd = Object.Instantiate(obj) as GameObject;
        m_UIStarHoleInfoWnd.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        m_UIStarHoleInfoWnd.transform.localScale = new Vector3(1, 1, 1);
        m_UIStarHoleInfoWnd.transform.localPosition = new Vector3(0, 0, 0);
        if (m_UIStarHoleInfoWnd)
        {
            ShowStarHoleInfoWnd(true, (int)param.userdata0);
        }
    }
}
