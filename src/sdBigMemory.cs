/*
 * Sorts the device once into two memory tiers and uses them to keep UI windows, bundles and icon
 * atlases resident. PreInit sets the two static flags from a "MemoryTest" setting, from editor
 * mode, or from the device's memory size on each platform, and only its first call does any work.
 * Init and MarkUnloadBundleOnBigMemory call PreInit first. ClearNguiRootOnBigMemory reads the
 * flags without calling it, so they stay false until one of those two has run. Init also loads the
 * BossShow prefab as a hidden child of the UI camera. ClearNguiRootOnBigMemory and ClearSprite
 * empty UI objects in place.
 */
using UnityEngine;
using System;
public class sdBigMemory : MonoBehaviour
{
    /// <summary>
    /// Every path that sets mBiggestMemory also sets mBiggerMemory, so the biggest tier always
    /// includes the bigger one.
    /// </summary>
    public static bool mBiggerMemory = false;
    public static bool mBiggestMemory = false;
    /// <summary>
    /// Stays null until LoadBossShow runs.
    /// </summary>
    public static GameObject mBossShow = null;
	public static GameObject mJiesuanWnd=null;
	/// <summary>
	/// Set on the first PreInit call, so the tiers are fixed after that and later setting changes
	/// are ignored.
	/// </summary>
	static bool mInited=false;
	void Awake()
	{
	}
	// Update is called once per frame
	void Update()
	{
	}
    static void PreInit()
    {
        if (mInited)
        {
            return;
        }
        else
        {
            mInited = true;
        }
		//test中手动设置
		if(sdConfDataMgr.Instance().GetSetting("MemoryTest")!=string.Empty)
		{
			if(sdConfDataMgr.Instance().GetSetting("MemoryTest")=="1")
			{
				mBiggerMemory=true;
			}else
			if(sdConfDataMgr.Instance().GetSetting("MemoryTest")=="2")
			{
				mBiggerMemory=true;
				mBiggestMemory=true;
			}
			return;
		}
		// The editor gets both tiers unless the level is in test mode.
		if( Application.isEditor )
		{
			if(!sdGameLevel.instance.testMode)
			{
            	mBiggerMemory = true;
            	mBiggestMemory = true;
			}
			return ;
		}
		if(Application.platform==RuntimePlatform.IPhonePlayer)
		{
			// systemMemorySize is in megabytes, so a 1024 MB iPhone gets the bigger tier but never
			// the biggest.
			if(SystemInfo.systemMemorySize>600 )
			{
            	mBiggerMemory = true;
			}
			return ;
		}
		if(Application.platform==RuntimePlatform.Android)
		{
			// A 2048 MB device passes only the first check, and a 3072 MB device passes both.
			// Platforms other than iPhone and Android keep both flags false.
			if(SystemInfo.systemMemorySize>1200 )
			{
            	mBiggerMemory = true;
			}
			if(SystemInfo.systemMemorySize>2100)
			{
            	mBiggestMemory = true;
			}
			return ;
		}
    }
    public static void Init()
    {
        PreInit();
        ResLoadParams kParams = new ResLoadParams();
        // These windows are opened here only on the bigger tier.
        if (mBiggerMemory)
        {
            Singleton<sdUICharacter>.Instance.ShowRoleWnd(false, true, false);
            Singleton<sdUICharacter>.Instance.ShowTuitu(true);
            Singleton<sdUICharacter>.Instance.ShowTip(TipType.Item, 0, false, false, true, PanelType.Panel_None, true, true);
        }
        // BossShow is loaded on every tier, and the work finishes in the LoadBossShow callback.
        Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/UIPrefab/$Home2/BossShow.prefab", LoadBossShow, kParams);
    }
    static void LoadBossShow(ResLoadParams kParam, UnityEngine.Object kObj)
    {
        mBossShow = GameObject.Instantiate(kObj) as GameObject;
        mBossShow.name = "BossShow";
        // After parenting, the local transform is reset so the object sits at the camera's origin
        // with unit scale and stays hidden until something activates it.
        mBossShow.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
        mBossShow.transform.localPosition = Vector3.zero;
        mBossShow.transform.localRotation = Quaternion.identity;
        mBossShow.transform.localScale = Vector3.one;
        mBossShow.SetActive(false);
    }
	public static void MarkUnloadBundleOnBigMemory()
	{
        PreInit();
        if (mBiggerMemory)
        {
			BundleGlobal.SetBundleDontUnload("UI/$role.unity3d");
			BundleGlobal.SetBundleDontUnload("UI/$levelui.unity3d");
			BundleGlobal.SetBundleDontUnload("UI/$result.unity3d");
			BundleGlobal.SetBundleDontUnload("UI/Icon/$icon_item_13.unity3d");
        }
        // The biggest tier adds more bundles and atlases on top of the bigger tier's four bundles.
        if (mBiggestMemory)
        {
			BundleGlobal.SetBundleDontUnload("UI/$Guide.unity3d");
			BundleGlobal.SetBundleDontUnload("UI/$ImageFont.unity3d");
			BundleGlobal.SetBundleDontUnload("UI/$item.unity3d");

		    // The buff atlas uses the plain preload call, while the item atlases use the Fast
		    // variant.
		    Singleton<sdResourceMgr>.Instance.PreLoadResourceDontUnload("UI/Icon/$icon_buff_0/buff.prefab", typeof(UIAtlas));
		    Singleton<sdResourceMgr>.Instance.PreLoadResourceDontUnloadFast("UI/Icon/$icon_item_0/item_0.prefab", typeof(UIAtlas));
		    Singleton<sdResourceMgr>.Instance.PreLoadResourceDontUnloadFast("UI/Icon/$icon_item_1/item_1.prefab", typeof(UIAtlas));
		    Singleton<sdResourceMgr>.Instance.PreLoadResourceDontUnloadFast("UI/Icon/$icon_item_4/item_4.prefab", typeof(UIAtlas));
		    Singleton<sdResourceMgr>.Instance.PreLoadResourceDontUnloadFast("UI/Icon/$icon_item_10/item_10.prefab", typeof(UIAtlas));
		    Singleton<sdResourceMgr>.Instance.PreLoadResourceDontUnloadFast("UI/Icon/$icon_item_11/item_11.prefab", typeof(UIAtlas));
		    Singleton<sdResourceMgr>.Instance.PreLoadResourceDontUnloadFast("UI/Icon/$icon_item_12/item_12.prefab", typeof(UIAtlas));
		    Singleton<sdResourceMgr>.Instance.PreLoadResourceDontUnloadFast("UI/Icon/$icon_item_13/item_13.prefab", typeof(UIAtlas));
        }
    }
    public static bool ClearNguiRootOnBigMemory(GameObject obj)
    {
        if (mBiggerMemory)
        {
            if (obj == Singleton<sdUICharacter>.Instance.GetRoleWnd())
            {
                Singleton<sdUICharacter>.Instance.GetRoleWnd().GetComponent<sdRoleWnd_1>().Clear();
                return true;
            }
            if (obj == Singleton<sdUICharacter>.Instance.GetCampaignWnd())
            {
                // The campaign window counts as handled only when its manager exists.
                if (Singleton<sdUICharacter>.Instance.mCampaignMgr == null)
                {
                    return false;
                }
                Singleton<sdUICharacter>.Instance.mCampaignMgr.Clear();
                return true;
            }

            if (obj == Singleton<sdUICharacter>.Instance.GetTipWnd())
            {
                Singleton<sdUICharacter>.Instance.GetTipWnd().GetComponent<sdTipWnd_2>().Clear();
                return true;
            }
        }
        // BossShow returns true whatever the tier.
        if (obj == mBossShow)
        {
            return true;
        }
        // The town UI has its chat link and message objects destroyed, but it still returns false.
        if(obj == Singleton<sdUICharacter>.Instance.GetTownUI())
        {
            if(sdChatControl.m_ChatBigPanel != null)
            {
                sdChatBigPanel kChatBigPanel = sdChatControl.m_ChatBigPanel.GetComponent<sdChatBigPanel>();
                if(kChatBigPanel != null)
                {
                    kChatBigPanel.DestoryLinkObj();
                    kChatBigPanel.DestoryMsgObj();
                }
            }
        }
        return false;
    }
    public static void ClearSprite(Transform t)
    {
        if (t != null)
        {
            ClearSprite(t.gameObject);
        }
    }
    public static void ClearSprite(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        // Does nothing for a null object or one without a UISprite. Otherwise both the atlas and
        // the sprite name are emptied.
        UISprite sp = obj.GetComponent<UISprite>();
        if (sp == null)
        {
            return;
        }
        sp.atlas = null;
        sp.spriteName = string.Empty;
    }
}
