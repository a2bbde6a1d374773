/*
 * Drives the resource-retrieve window. It wires up the close button and the two claim-all buttons,
 * grows a pool of rows cloned from a hidden template, and fills each row from the
 * ResourceRetrieveMsg singleton's item list. OpenPanel must run first with the window root,
 * because OnPanelLoaded looks up child objects only once m_goWndRoot is set. The free claim-all
 * sends its request at once. The diamond claim-all first checks the cost against the player's Cash
 * plus NonCash and asks for confirmation. Outside callers use the Set*Buttons methods to grey out
 * row and claim-all buttons as rewards run out.
 */
using System.Collections;
using UnityEngine;

public class ResourceRetrievePanel : MonoBehaviour
{
    Transform                               m_panel;
    /// <summary>
    /// Hidden row prototype inside the scroll view m_panel; OpenPanel places its clones under the
    /// same parent.
    /// </summary>
    GameObject                              m_template0;

    private Transform m_topItem;
    
    /// <summary>
    /// Row pool keyed 0, 1, 2... in creation order, each value a ResourceRetrieveItem. Rows are
    /// added and never removed, so the pool can outgrow the current item count; OpenPanel resets
    /// the surplus rows to Item_None.
    /// </summary>
    public Hashtable                        m_ItemList = new Hashtable();
    
    private GameObject                      m_goWndRoot;
    
    private GameObject  btn_BaseBuy;
    private GameObject  btn_DiamondBuy;
    
    private GameObject  m_Arraw;
    
    void Awake()
    {
    }

    void Close_OnClick(GameObject obj)
    {
        Singleton<ResourceRetrieveMsg>.Instance.ShowResourceRetrievePanel(false);
    }
    
    void BaseBuy_OnClick(GameObject obj)
    {
        // The free claim-all is refused only when experience, free repute and both free PT rewards
        // are all zero or below; a single positive value lets the request through with no
        // confirmation.
        if(Singleton<ResourceRetrieveMsg>.Instance.m_Exp <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1 <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2 <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("nobaseresourcetoget"), MSGCOLOR.Yellow);
            return;
        }
        BaseBuy_Confirm();
    }
    
    void BaseBuy_Confirm()
    {
        sdActorMsg.Send_SC_OL_GET_RESOURCE_REWARDS_REQ(HeaderProto.EGetOLRewardType.EGetOLRewardType_FreeAll);
    }
    
    void DiamondBuy_OnClick(GameObject obj)
    {
        // Same empty check as the free side, but over the three bought amounts; experience is not
        // part of it.
        if(Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1 <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2 <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("noresourcetoget"), MSGCOLOR.Yellow);
            return;
        }
        // With no main character loaded the click does nothing, not even a message.
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        {
            sdPlayerProperty pProperty = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
            // Both currency pools count toward the price. With Cash 30, NonCash 20 and a cost of
            // 60, 60 > 50, so the red shortage message is shown.
            ulong iTotalCash = pProperty.Cash + pProperty.NonCash;
            ulong iUseCash = (ulong)Singleton<ResourceRetrieveMsg>.Instance.m_TotleRewardCost;
            if (iUseCash > iTotalCash)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("鑽石不足！",MSGCOLOR.Red);
            }
            else
            {
                // The cost appears highlighted in the dialog text, and DiamondBuy_Confirm runs
                // only if the player accepts.
                Singleton<sdUICharacter>.Instance.
                    ShowOkCanelMsg("確認花費[FFEE00]" + iUseCash + "鑽石[FFFFFF]全部資源找回？", DiamondBuy_Confirm);
            }
        }
    }
    
    void DiamondBuy_Confirm()
    {
        sdActorMsg.Send_SC_OL_GET_RESOURCE_REWARDS_REQ(HeaderProto.EGetOLRewardType.EGetOLRewardType_BuyAll);
    }

    public void OnPanelLoaded()
    {
        // Without a root set by OpenPanel nothing is looked up, so the button fields stay null
        // until the first OpenPanel.
        if(m_goWndRoot != null)
        {
            m_topItem = gameObject.transform.FindChild("topitem");
            m_panel = m_topItem.FindChild("Scroll View");
            m_Arraw = m_topItem.FindChild("ArrowBar").gameObject;
            m_template0 = m_panel.FindChild("item0").gameObject;
            // The template stays hidden, and Unity clones of an inactive object start inactive
            // too.
            m_template0.SetActive(false);

            GameObject closeBtn = gameObject.transform.FindChild("FullscreenFrame/Sprite_close").gameObject;
            // onClick is assigned rather than added to, so running this on every OpenPanel does
            // not stack handlers.
            UIEventListener.Get(closeBtn).onClick = Close_OnClick;
            GameObject bgBtn = gameObject.transform.FindChild("FullscreenFrame/frame_bg").gameObject;
            UIEventListener.Get(bgBtn).onClick = Close_OnClick;
            btn_BaseBuy = m_topItem.FindChild("Sprite_bg/btn_BaseGet").gameObject;
            UIEventListener.Get(btn_BaseBuy).onClick = BaseBuy_OnClick;
            btn_DiamondBuy = m_topItem.FindChild("Sprite_bg/btn_DiamondGet").gameObject;
            UIEventListener.Get(btn_DiamondBuy).onClick = DiamondBuy_OnClick;
            
            
        }
    }

    public void OpenPanel(GameObject obj)
    {
        m_goWndRoot = obj;
        // With nothing to retrieve, the window is hidden and left unbuilt.
        if (Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems <= 0)
        {
            m_goWndRoot.SetActive(false);
            return;
        }
        m_goWndRoot.SetActive(true);
        if (m_goWndRoot != null)
        {
            OnPanelLoaded();
            WndAni.ShowWndAni3(m_goWndRoot, 0.0f);
            
            int iItemNum = Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems;
            int iListNum = m_ItemList.Count;
            
            // Only the missing rows are created; existing rows are reused.
            if (iItemNum > iListNum)
            {
                iItemNum = iItemNum - iListNum;
                for (int i = 0; i < iItemNum; i++)
                {
                    GameObject newItemObj = Instantiate(m_template0) as GameObject;
                    newItemObj.transform.parent = m_template0.transform.parent;
                    newItemObj.transform.localPosition = m_template0.transform.localPosition;
                    newItemObj.transform.localScale = m_template0.transform.localScale;
                    Vector3 pos = newItemObj.transform.localPosition;
                    // Each new row sits 200 units below the one before it. With two rows already
                    // present and five items needed, three clones are placed 400, 600 and 800
                    // below the template.
                    pos.y -= 200 * iListNum;
                    newItemObj.transform.localPosition = pos;
                    // Keying by the current Count keeps the keys contiguous from 0, which the
                    // index lookups below depend on.
                    m_ItemList.Add(m_ItemList.Count, newItemObj.GetComponent<ResourceRetrieveItem>());
                    iListNum++;
                }
            }
            
            // Rows are looked up by key 0..n-1 so row i shows data item i.
            for (int i = 0; i < Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems; i++)
            {
                if (m_ItemList.ContainsKey(i))
                {
                    ResourceRetrieveItem itemTmp = m_ItemList[i] as ResourceRetrieveItem;
                    itemTmp.ReflashItem(Singleton<ResourceRetrieveMsg>.Instance.m_ItemList[i]);
                }
            }
            // Rows past the current item count stay in the pool but are cleared to Item_None.
            for (int i = Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems; i < m_ItemList.Count; i++)
            {
                ResourceRetrieveItem itemTmp = m_ItemList[i] as ResourceRetrieveItem;
                itemTmp.ReflashItem(ResourceRetrieveItemType.Item_None);
            }

            if (Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems > 2)
            {
                m_Arraw.SetActive(true);
            }
            else
            {
                m_Arraw.SetActive(false);
            }
            ReflashGetButtion();
        }
    }
    
    /// <summary>
    /// This only disables: an empty side's button is dimmed and switched off. Turning a button back
    /// on is left to SetGetAllBaseButtons or SetGetAllDiamondButtons with true.
    /// </summary>
    public void ReflashGetButtion()
    {
        if(Singleton<ResourceRetrieveMsg>.Instance.m_Exp <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1 <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2 <= 0)
        {
            UIButton btn = btn_BaseBuy.GetComponent<UIButton>();
            UISprite sprite = btn.transform.FindChild("Background").GetComponent<UISprite>();
            sprite.spriteName = "btn_shop_dis";
            btn.enabled = false;
        }
        
        if(Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1 <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2 <= 0)
        {
            UIButton btn = btn_DiamondBuy.GetComponent<UIButton>();
            UISprite sprite = btn.transform.FindChild("Background").GetComponent<UISprite>();
            sprite.spriteName = "btn_shop_dis";
            btn.enabled = false;
        }
    }
    
    /// <summary>
    /// Shows or hides the diamond buy button on each visible row of the given type, then disables
    /// the diamond claim-all if nothing buyable remains.
    /// </summary>
    public void SetDiamondButtons(ResourceRetrieveItemType type,bool bShow)
    {
        for (int i = 0; i < Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems; i++)
        {
            if (m_ItemList.ContainsKey(i))
            {
                ResourceRetrieveItem itemTmp = m_ItemList[i] as ResourceRetrieveItem;
                if(itemTmp.m_ItemType == type)
                {
                    itemTmp.SetDiamondBuyBtn(bShow);
                }
            }
        }
        
        // && binds tighter than ||, so this holds when the total cost is zero or less, or when all
        // three bought amounts are zero or less.
        if(Singleton<ResourceRetrieveMsg>.Instance.m_TotleRewardCost <= 0
            || Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1 <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2 <= 0)
        {
            SetGetAllDiamondButtons(false);
        }
    }
    
    /// <summary>
    /// Base-side twin of SetDiamondButtons: it toggles the base button on rows of one type and
    /// disables the free claim-all once all four free amounts are used up.
    /// </summary>
    public void SetBaseButtons(ResourceRetrieveItemType type, bool bShow)
    {
        for (int i = 0; i < Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems; i++)
        {
            if (m_ItemList.ContainsKey(i))
            {
                ResourceRetrieveItem itemTmp = m_ItemList[i] as ResourceRetrieveItem;
                if(itemTmp.m_ItemType == type)
                {
                    itemTmp.SetBaseBuyBtn(bShow);
                }
            }
        }
        
        if(Singleton<ResourceRetrieveMsg>.Instance.m_Exp <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1 <= 0
            && Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2 <= 0)
        {
            SetGetAllBaseButtons(false);
        }
    }
    
    /// <summary>
    /// true re-enables only this claim-all button; false also hides the diamond buy button on every
    /// row up to the item count.
    /// </summary>
    public void SetGetAllDiamondButtons(bool bShow)
    {
        UIButton btn = btn_DiamondBuy.GetComponent<UIButton>();
        UISprite sprite = btn.transform.FindChild("Background").GetComponent<UISprite>();
        if(bShow)
        {
            sprite.spriteName = "btn_shop";
            btn.enabled = true;
        }
        else
        {
            sprite.spriteName = "btn_shop_dis";
            btn.enabled = false;
            
            for (int i = 0; i < Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems; i++)
            {
                if (m_ItemList.ContainsKey(i))
                {
                    ResourceRetrieveItem itemTmp = m_ItemList[i] as ResourceRetrieveItem;
                    itemTmp.SetDiamondBuyBtn(bShow);
                }
            }
        }
    }
    
    /// <summary>
    /// Same pattern for the free side: false disables this button and hides each row's base buy
    /// button, while true re-enables this button alone.
    /// </summary>
    public void SetGetAllBaseButtons(bool bShow)
    {
        UIButton btn = btn_BaseBuy.GetComponent<UIButton>();
        UISprite sprite = btn.transform.FindChild("Background").GetComponent<UISprite>();
        if(bShow)
        {
            sprite.spriteName = "btn_shop";
            btn.enabled = true;
        }
        else
        {
            sprite.spriteName = "btn_shop_dis";
            btn.enabled = false;
            
            for (int i = 0; i < Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems; i++)
            {
                if (m_ItemList.ContainsKey(i))
                {
                    ResourceRetrieveItem itemTmp = m_ItemList[i] as ResourceRetrieveItem;
                    itemTmp.SetBaseBuyBtn(bShow);
                }
            }
        }
    }
}
