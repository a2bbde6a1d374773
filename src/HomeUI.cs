/*
 * Keeps a static handle to the live instance and offers helpers for panels parented under the UI
 * camera. ShowPanel loads a prefab the first time a panel is shown, caches its component in the
 * caller's field, and afterwards only toggles it. DeleteObject destroys hidden windows from a
 * fixed name list once the camera holds too many children, then asks CommonMemmory to free memory.
 */
using UnityEngine;
using System;
//在主界面需要加载的主ui界面有直接有脚本的都可以继承
public class HomeUI : MonoBehaviour
{
    int frameTime = 0;
    /// <summary>
    /// Child count under the UI camera at which DeleteObject starts destroying; Start raises it
    /// from 20 to 30 on good devices.
    /// </summary>
    int maxNum = 20;//当子物体大于这个数的时候执行
    /// <summary>
    /// Names must match instantiated children exactly, including the (Clone) suffix; list order
    /// decides which windows are destroyed first.
    /// </summary>
    string[] DestroyList = new string[]{//销毁下列这些物体的资源
        "MailDetailWnd(Clone)",//MailWnd
        "MailWnd(Clone)",
        "$RoleWnd(Clone)",
        "SkillWnd(Clone)",
        "MallPanel(Clone)",
        "ConfigWnd(Clone)",
        "ranklist(Clone)",//MainNetWork
        "MagicTowerPanel2(Clone)", //MagicTowerPassCountPanel/MagicTower
        "FriendWnd(Clone)",//FriendWndController
        "SpellWnd(Clone)",//SpellWndController
        "SpellBagWnd(Clone)",
        "SpellSelectWnd(Clone)", //SpellSelectWndButtonListController
        "PetListPnl(Clone)", //PetListWindow/PetBigTipPnl
        "PetBigTipPnl(Clone)",
        "PetWarPnl(Clone)",
        "ActivityOnline(Clone)",
        "AwardCenterWnd(Clone)",
        "EmpiricalMakeUpWnd(Clone)",
        "EverydayAwardWnd(Clone)",
        "LevelAwardWnd(Clone)",
        "EverydayFoodsWnd(Clone)",
        "PvpCenterPanel(Clone)",
        "WorldHeroesWnd(Clone)",
        "ChaosEnterPanel(Clone)",
        "ChaosDescWnd(Clone)",
        "pvpmain(Clone)",
        "ActBaseWnd(Clone)",
        "TeamFight(Clone)",
        "FmTowerWnd(Clone)",
        "PTWnd(Clone)",
        "GoldFingerPanel(Clone)",
        "MissionPanel2(Clone)",
        "BranchMissionPanel2(Clone)",
        "$LevelPrepareWnd(Clone)",
        "$CampaignWnd(Clone)",
        "GuildMainWnd(Clone)",
        "GuildAct(Clone)",
        "GuildRoomWnd(Clone)",
        "GuildShopWnd(Clone)",
        "GuildScienceTechWnd(Clone)",
        "GuildParty(Clone)",
        "PetGrowPnl(Clone)",
        "GuildPartyDetail(Clone)",
        "GuildPrayWnd(Clone)"
};//打开的

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null once any HomeUI is destroyed.
    /// </summary>
    static HomeUI s_home = null;

    

	// Use this for initialization
	void Start () {
        if (CommonMemmory.isGoodMobile) { 
            maxNum = 30;
        }
    }

    //把ui摧毁资源释放
    void DeleteObject() {
        if (Singleton<sdGlobalDatabase>.Instance.UICamera.transform.childCount < maxNum) { return; }
        try
        {
            int closeNum = 0;//关闭的个数
            // The excess over the limit, with a floor of 10: 25 children with a limit of 20 give
            // 5, raised to 10; 35 children give 15.
            int closeAll = Singleton<sdGlobalDatabase>.Instance.UICamera.transform.childCount - maxNum;//关闭关闭个数
            if (closeAll < 10) {
                closeAll = 10;
            }
            bool isCloseDestroy = false;
            Transform deleteObj = null;
            for (int i = 0; i < DestroyList.Length; i++) {//瞬间摧毁报错
                deleteObj = Singleton<sdGlobalDatabase>.Instance.UICamera.transform.FindChild(DestroyList[i]);
                // Only inactive windows are destroyed, so a listed panel that is open stays.
                if (deleteObj != null && !deleteObj.gameObject.activeInHierarchy)
                {
                    if (closeNum < closeAll)
                    {
                        UnityEngine.Object.DestroyImmediate(deleteObj.gameObject);//直接关闭
                        closeNum++;
                        isCloseDestroy = true;
                    }
                    else {
                        break;
                    }
                }
            }
            deleteObj = null;
            // Memory is released only when at least one window was destroyed.
            if (isCloseDestroy) {
                CommonMemmory.ClearResource();//释放内存
            }
        }
        catch (Exception e)
        {
            // Errors are logged and not rethrown to the caller.
            UnityEngine.Debug.Log(e);
        }
    }

    public static void CloseWindow()
    {
       

    }

	// Update is called once per frame
	void Update () {
        frameTime++;
	}

    public static HomeUI Instance
    {
        get
        {
            return s_home;
        }
    }

    void Awake() {
        s_home = this;
    }

    void OnDestroy()
    {
        s_home = null;
    }

    /// <summary>
    /// t is the caller's cached field. When t is null and bShow is true, the prefab at path is
    /// loaded, parented under the UI camera with unit scale and zero position, then stored in t.
    /// When t is null and bShow is false, nothing happens.
    /// </summary>
    public static void ShowPanel<T>(bool bShow,ref T t,string path) where T:MonoBehaviour
    {
        if (t == null)
        {
            if (bShow)
            {
                GameObject g = GameObject.Instantiate(Resources.Load(path)) as GameObject;
                g.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
                // The panel is created inactive, so the check below sees a change and activates
                // it.
                g.SetActive(false);
                t = g.GetComponent<T>();
                t.transform.localScale = Vector3.one;
                t.transform.localPosition = Vector3.zero;
                g = null;
            }
            else
            {
                return;
            }
        }
        // SetActive is called only when the state differs, so a repeated show or hide does
        // nothing.
        if (t.gameObject.activeInHierarchy != bShow)
        { //是打开或关闭某一个旧的界面
            t.gameObject.SetActive(bShow);
            if (bShow)
            {
            }
            
        }

    }
}
