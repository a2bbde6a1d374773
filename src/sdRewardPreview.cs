/*
 * Shows a reward preview popup that lists items and reveals them with a sound after a delay.
 * Callers fill the list with Init and then call OpenPanel. The first open loads and instantiates
 * the prefab, and OnPanelLoaded calls OpenPanel again once the root exists. RefreshItem rebuilds
 * one hidden slot for each item and drops items that have no config entry. Update counts down
 * timers and reveals items. Because the class is a Singleton, the list and window are shared by
 * every caller.
 */
using System.Collections.Generic;
using UnityEngine;
public class sdRewardPreview : Singleton<sdRewardPreview>
{
    public class ItemInfo
    {
        public int m_itemId;

        public int m_itemNum;

        public ulong m_uuDBID;

        public float m_activeTime;

        public GameObject m_item;

        /// <summary>
        /// The default of ulong.MaxValue means the item has no database ID; Init keeps an entry
        /// only if it has a nonzero item ID or a real database ID.
        /// </summary>
        public ItemInfo(int id, int num, ulong uuDBID = ulong.MaxValue)
        {
            m_itemId = id;
            m_itemNum = num;
            m_uuDBID = uuDBID;
        }
    }

    private GameObject mRoot;

    private GameObject mRewardCloseBtn;

    private GameObject mRewardItem1;

    private GameObject mRewardItem2;

    private GameObject mRewardItem3;

    private GameObject mRewardItem4;

    private bool bWndOpen;

    public List<ItemInfo> _itemInfos = new List<ItemInfo>();

    private string mTitle = "獎勵預覽";

    private void Awak()
    {
    }

    private void Update()
    {
        if (mRoot == null)
        {
            return;
        }
        int i = 0;
        // Because of the break, only the first item's timer runs on each call. Items therefore
        // appear one after another, each waiting its own time after the previous one: with 0.5 s
        // for three items, they show at about 0.5, 1.0 and 1.5 s.
        while (i < _itemInfos.Count)
        {
            ItemInfo info = _itemInfos[i];
            info.m_activeTime -= Time.deltaTime;
            if (info.m_activeTime <= 0f)
            {
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/get_item.wav", 1f);
                // m_item is set only by RefreshItem. An item whose config lookup failed is dropped
                // there, so each item left here has an object.
                info.m_item.SetActive(value: true);
                _itemInfos.Remove(info);
            }
            break;
        }
    }

    private void RewardCloseBtnOnClick(GameObject obj)
    {
        if ((bool)mRoot)
        {
            WndAni.HideWndAni3(mRoot);
        }
    }

    public void Init(string title, ItemInfo[] itemInfos, int itemCount, float activeTime = 0f)
    {
        // Only the first itemCount entries are read, so itemCount must not exceed the array
        // length. Null and empty entries are skipped, and every kept item gets the same delay.
        _itemInfos.Clear();
        for (int i = 0; i < itemCount; i++)
        {
            if (itemInfos[i] != null && (itemInfos[i].m_itemId != 0 || itemInfos[i].m_uuDBID != ulong.MaxValue))
            {
                itemInfos[i].m_activeTime = activeTime;
                _itemInfos.Add(itemInfos[i]);
            }
        }
        // An empty title keeps the previous one. mTitle reaches the label only in OnPanelLoaded,
        // when the window is first created.
        if (title != string.Empty)
        {
            mTitle = title;
        }
    }

    public void OpenPanel()
    {
        bWndOpen = true;
        if (mRoot != null)
        {
            RefreshItem();
            WndAni.ShowWndAni3(mRoot);
            // Scale and position are set after the show animation starts, which places the root at
            // the origin with z at -700.
            mRoot.transform.localScale = new Vector3(1f, 1f, 1f);
            mRoot.transform.localPosition = new Vector3(0f, 0f, -700f);
        }
        else
        {
            sdUILoading.ActiveSmallLoadingUI(bActive: true);
            ResLoadParams theNewPara = new ResLoadParams();
            theNewPara.info = "RewardPreview";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/RewardPreview.prefab", OnPanelLoaded, theNewPara, typeof(GameObject));
        }
    }

    public void OnPanelLoaded(ResLoadParams param, Object obj)
    {
        // The loading indicator is hidden before any check, so it also goes away when the load
        // fails or the tag does not match.
        sdUILoading.ActiveSmallLoadingUI(bActive: false);
        if (obj == null)
        {
            return;
        }
        if (param.info != "RewardPreview")
        {
            return;
        }
        // A root is built only once; a repeated callback while a root exists does nothing.
        if (mRoot == null)
        {
            mRoot = Object.Instantiate(obj) as GameObject;
            mRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;
            mRewardCloseBtn = mRoot.transform.FindChild("btn_rewardclose").gameObject;
            UIEventListener.Get(mRewardCloseBtn).onClick = (UIEventListener.VoidDelegate)RewardCloseBtnOnClick;
            GameObject sp_grey = mRoot.transform.FindChild("sp_grey").gameObject;
            UIEventListener.Get(sp_grey).onClick = (UIEventListener.VoidDelegate)RewardCloseBtnOnClick;
            UILabel lbl = mRoot.transform.FindChild("WndFrame/Label").GetComponent<UILabel>();
            lbl.text = mTitle;
            OpenPanel();
        }
    }

    public void RefreshItem()
    {
        if (mRoot == null)
        {
            return;
        }
        Transform items = mRoot.transform.FindChild("items");
        foreach (Transform item in items)
        {
            Object.Destroy(item.gameObject);
        }
        CommonMemmory.ClearResource();
        int itemWidth = 150;
        // Slots are 150 wide and centered on zero: three items give a first position of 3 * -150 /
        // 2 + 75 = -150, so slots sit at -150, 0 and 150.
        int firstPos = _itemInfos.Count * -itemWidth / 2 + itemWidth / 2;
        int insertIndex = 0;
        for (int k = 0; k < _itemInfos.Count; k++)
        {
            ItemInfo itemInfo = _itemInfos[k];
            GameObject pNewObj = CreateItem(insertIndex);
            pNewObj.transform.localPosition = new Vector3(firstPos + insertIndex * itemWidth, 10f, 0f);
            sdItemProperty item2 = sdConfDataMgr.Instance().GetItemById(itemInfo.m_itemId);
            if (item2 == null)
            {
                // No config entry: the cloned slot is discarded and the item is dropped from the
                // list.
                Object.Destroy(pNewObj);
                _itemInfos.RemoveAt(k);
                // k is stepped back after RemoveAt so that the item shifted into this index is not
                // skipped.
                k--;
                continue;
            }
            // Class 51 with subclass 10 or 3 always uses the item ID. Otherwise a real database ID
            // is preferred, then a positive item ID. If neither applies, the icon is left as the
            // template made it.
            if (item2.Class == 51 && item2.SubClass == 10)
            {
                if (itemInfo.m_itemId > 0)
                {
                    pNewObj.transform.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo((ulong)itemInfo.m_itemId, itemInfo.m_itemNum);
                }
            }
            else if (item2.Class == 51 && item2.SubClass == 3)
            {
                if (itemInfo.m_itemId > 0)
                {
                    pNewObj.transform.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo((ulong)itemInfo.m_itemId, itemInfo.m_itemNum);
                }
            }
            else if (itemInfo.m_uuDBID != ulong.MaxValue)
            {
                pNewObj.transform.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo(itemInfo.m_uuDBID, itemInfo.m_itemNum);
            }
            else if (itemInfo.m_itemId > 0)
            {
                pNewObj.transform.FindChild("$item").GetComponent<sdItemIcon_1>().SetInfo((ulong)itemInfo.m_itemId, itemInfo.m_itemNum);
            }
            pNewObj.transform.FindChild("ItemName").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetItemQuilityColor(item2.Quility);
            pNewObj.transform.FindChild("ItemName").GetComponent<UILabel>().text = item2.ShowName;
            // The slot starts hidden, and Update shows it when the item's timer expires.
            pNewObj.SetActive(value: false);
            itemInfo.m_item = pNewObj;
            insertIndex++;
        }
    }

    private GameObject CreateItem(int idx)
    {
        // Returns null when the window has no itemRoot child; otherwise the clone is named Item_
        // plus the index and is parented under items at unit scale.
        if (mRoot.transform.FindChild("itemRoot") == null)
        {
            return null;
        }
        GameObject Clone_WeaponInfo = mRoot.transform.FindChild("itemRoot").gameObject;
        string tName = "Item_" + idx;
        GameObject WeaponInfo = Object.Instantiate(Clone_WeaponInfo) as GameObject;
        if ((bool)WeaponInfo)
        {
            WeaponInfo.transform.name = tName;
            WeaponInfo.transform.parent = mRoot.transform.FindChild("items");
            WeaponInfo.transform.localScale = new Vector3(1f, 1f, 1f);
            WeaponInfo.SetActive(value: true);
        }
        return WeaponInfo;
    }
}
