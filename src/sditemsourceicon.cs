/*
 * Builds and handles one row in an item-source list: a row that tells where an item can be
 * obtained and, when that source is open, navigates to it on click. SetInfo reads a config row,
 * stores its type, data and text in fields, and fills the icon and labels. Level sources (type 1)
 * are resolved against the level table and load an atlas whose callback sizes the icon. Types 2 to
 * 16 go through CheckSource, which decides m_bCanClick and may cache an activity ID. OnClick later
 * switches on the stored type and either opens the matching window or shows a yellow lock message,
 * so SetInfo must run before any click.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class sditemsourceicon : MonoBehaviour
{
    //public to set///////////////////////////////////////////////////////////

    int m_iType;

    //是否可点击
    bool m_bCanClick;

    //关卡菜单ID
    int m_iData;

    /// <summary>
    /// Raw "data" value from the row. CheckSource treats it as an activity UID when Convert.ToInt32
    /// accepts it, and otherwise as a role-setting key.
    /// </summary>
    object m_Info;

    //活动ui上的userid
    int iActItemID;

    //////////////////////////////////////
    string m_strName = string.Empty;
    /// <summary>
    /// The name and first description are kept so CheckSource can rebuild the labels from them.
    /// </summary>
    string m_strDesc1 = string.Empty;
    string m_strDesc2 = string.Empty;
    //////////////////////////////////////
    private void OnOk()
    {
        // Only reached from a clickable type-1 row, where SetInfo has stored the level ID in
        // m_iData.
        Singleton<sdUICharacter>.Instance.PushTipWnd();
        Singleton<sdUICharacter>.Instance.HideAllWnd();

        // m_iData packs world, location and difficulty. For example, 3061 gives campaign 3 (3061 /
        // 1000) and difficulty 1 (3061 % 10), and that campaign's battle info gets the difficulty
        // before ShowLevelPrepare receives the full ID.
        int campaignID = m_iData / 1000;
        Singleton<sdUICharacter>.Instance.iLastCampaignID = campaignID;
        sdLevelInfo.battleInfos[sdLevelInfo.BattleInfoID(campaignID)].difficulty = m_iData % 10;
        Singleton<sdUICharacter>.Instance.ShowLevelPrepare(m_iData);
    }
    /// <summary>
    /// Most open sources first call PushTipWnd and HideAllWnd and then open their target. Closed
    /// sources only show a lock message, and types not listed here do nothing.
    /// </summary>
    private void OnClick()
    {
        // Clicks are ignored while the row is hidden; SetInfo activates it only at its end.
        if (!gameObject.activeSelf) return;
        switch (m_iType)
        {
            // Level source: unlocked levels go through OnOk.
            case 1:
                if (m_bCanClick)
                {
                    OnOk();
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("關卡還未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 2:
                if (m_bCanClick)
                {
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    Singleton<sdUICharacter>.Instance.ShowTeamCopyWnd(1);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("組隊副本未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 3:
                if (m_bCanClick)
                {
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    // Cases 3 to 7 and 9 pass iActItemID, which only CheckAct sets, when it finds
                    // the activity whose UID equals the row's data.
                    sdUIActCard.OnClickActCard(iActItemID);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("裝備試煉未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 4:
                if (m_bCanClick)
                {
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    sdUIActCard.OnClickActCard(iActItemID);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("戰魂試煉未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 5:
                if (m_bCanClick)
                {
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    sdUIActCard.OnClickActCard(iActItemID);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("英雄榜未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 6:
                if (m_bCanClick)
                {
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    sdUIActCard.OnClickActCard(iActItemID);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("競技場未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 7:
                if (m_bCanClick)
                {
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    sdUIActCard.OnClickActCard(iActItemID);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("魔王城堡未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 8:
                if (m_bCanClick)
                {
                    //公会商店Info_Req
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    // Guild shop: this sends a guild info request rather than opening a window
                    // directly.
                    sdGuildMsg.Send_CSID_GUILD_INFO_REQ();
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("公會商店未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 9:
                if (m_bCanClick)
                {
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    sdUIActCard.OnClickActCard(iActItemID);

                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("榮譽商店未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 10:
                if (m_bCanClick)
                {
                    //FmTower
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    Singleton<sdUIFmTowerControl>.Instance.ActiveFmTowerShopWnd(null);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("封魔商店未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 11:
                if (m_bCanClick)
                {
                    // VIP gate: below the shop's VIP threshold, an OK/cancel box built from four
                    // show-strings and the VIP and role-level thresholds appears. The handler then
                    // returns before any window is hidden.
                    if (Singleton<sdGlobalDatabase>.Instance.mainChar.VipLevel < Singleton<sdMysteryShopMgr>.Instance.openNeedVipLevel)
                    {
                        Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(
                            sdConfDataMgr.Instance().GetShowStr("mysteryshop1") + Singleton<sdMysteryShopMgr>.Instance.openNeedVipLevel +
                            sdConfDataMgr.Instance().GetShowStr("mysteryshop2") + Singleton<sdMysteryShopMgr>.Instance.openNeedRoleLevel +
                            sdConfDataMgr.Instance().GetShowStr("mysteryshop3") + sdConfDataMgr.Instance().GetShowStr("mysteryshop4"),
                            null, null, 0, -710f);
                        return;
                    }
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    Singleton<sdUICharacter>.Instance.ShowMysteryShop(true);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("神秘商店未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 12:
                if (m_bCanClick)
                {
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    Singleton<sdMallManager>.Instance.ActiveMagicTowerPanel(null);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("召喚祭壇未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 13:
                if (m_bCanClick)
                {
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    Singleton<sdMallManager>.Instance.ActiveMainPanel(null, MallPanel.TabName.TAB_NAME_MALL, null);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("商城未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            // Types 15 and 14 open the fixed activity IDs 1010 and 1007 rather than the cached
            // iActItemID.
            case 15:
                if (m_bCanClick)
                {

                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();

                    sdUIActCard.OnClickActCard(1010);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("競技場未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 14:
                if (m_bCanClick)
                {
                    Singleton<sdUICharacter>.Instance.PushTipWnd();
                    Singleton<sdUICharacter>.Instance.HideAllWnd();
                    sdUIActCard.OnClickActCard(1007);
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("封魔塔未解鎖！", MSGCOLOR.Yellow);
                }
                break;
            case 16:
                if (m_bCanClick)
                {
                    //转职水晶
                    int itemId = ChangeJobUI.getChangeJobItemID();
                    // shopId stays 0 until a purchasable product for the crystal is found, so 0
                    // means there is nothing to buy.
                    int shopId = 0;
                    
                    // Scans the normal mall products in order and takes the first whose ItemId is
                    // the crystal and whose EnableBuyCount is above zero. Products with no config
                    // row are skipped.
                    for (int i = 0; i < Singleton<sdMallManager>.Instance.m_aNormalProducts.Count; i++)
                    {
                        int goodsId = (int)Singleton<sdMallManager>.Instance.m_aNormalProducts[i];
                        sdHashtable productInfo = sdConfDataMgr.Instance().GetShopProduct(goodsId);
                        if (productInfo == null)
                        {
                            continue;
                        }
                        
                        // 可以购买的商品
                        if (itemId == (int)productInfo["ItemId"] && Singleton<sdMallManager>.Instance.EnableBuyCount(goodsId) > 0)
                        {
                            shopId = (int)productInfo["GoodsID"];
                            break;
                        }
                    }

                    if (shopId != 0)
                    {
                        // Only this case hides just the source panel. The batch product ID is set
                        // before ActiveBatchPanel, and NotifyRefreshChangeJob is passed as the
                        // purchase-success callback.
                        Singleton<sdUICharacter>.Instance.HideSourcePanel();
                        Singleton<sdMallManager>.Instance.m_iCurrentBatchBoughtProductId = shopId;
                        // 调用转职水晶的窗体
                        Singleton<sdMallManager>.Instance.ActiveBatchPanel(true, itemId, 1, eShopType.eST_Mall, new sdMallManager.OnBuyProductSuccess(NotifyRefreshChangeJob), null);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有可供購買的轉職水晶！", MSGCOLOR.Yellow);
                    }
                }
                else
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有可供購買的轉職水晶！", MSGCOLOR.Yellow);
                }
                break;
            default:
                break;
        }
    }

    // 刷新转职水晶
    public void NotifyRefreshChangeJob()
    {
        // Registered in OnClick as the purchase-success callback. It sets the sdUICharacter
        // property "ChangeJobItem" to a table whose "value" is 1.
        Hashtable settingInfo = new Hashtable();
        settingInfo["value"] = 1;
        Singleton<sdUICharacter>.Instance.SetProperty("ChangeJobItem", settingInfo);
    }

    /// <summary>
    /// Callback for the level atlas load in SetInfo; a null result leaves the icon on its previous
    /// atlas. It reads m_iData, which is why SetInfo stores that value before requesting the load.
    /// </summary>
    private void OnLoadAtlas(ResLoadParams res, UnityEngine.Object obj)
    {
        if (obj == null)
        {
            return;
        }
        UIAtlas atlas = obj as UIAtlas;
        transform.FindChild("icon").GetComponent<UISprite>().atlas = atlas;

        //地图指示器
        int ix = 100;
        int iy = 100;
        sdHashtable pathTable = sdConfDataMgr.Instance().GetTable("worldmappath");
        // Uses the same split of m_iData as SetInfo. For example, 3061 gives worldId 3, campId 61
        // and locationId 6, which selects the world row and its "b6" sprite.
        int worldId = m_iData / 1000;
        int campId = m_iData % 1000;
        int locationId = campId / 10;
        sdHashtable worldRow = pathTable[worldId] as sdHashtable;
        // ix and iy come from the world row's b6w and b6h columns whatever the location is; they
        // only matter at location 6.
        ix = (int)worldRow["b6w"];
        iy = (int)worldRow["b6h"];
        // Location 6 is scaled to fit a 100-unit box while keeping its aspect ratio; other
        // locations use a fixed 85 by 85.
        if (locationId == 6)
        {
            if (atlas != null)
            {
                UISpriteData sprite = atlas.GetSprite("P" + worldRow["b" + locationId]);
                if (sprite != null)
                {
                    // The longer side becomes 100. For example, ix 200 and iy 400 give height 100
                    // and width 50, while ix 400 and iy 200 give width 100 and height 50. The int
                    // cast truncates fractions.
                    if (iy >= ix)
                    {
                        float fX = ((float)ix / (float)iy * 100.0f);
                        transform.FindChild("icon").GetComponent<UISprite>().height = 100;
                        transform.FindChild("icon").GetComponent<UISprite>().width = (int)fX;
                    }
                    else
                    {
                        float fY = ((float)iy / (float)ix * 100.0f);
                        transform.FindChild("icon").GetComponent<UISprite>().height = (int)fY;
                        transform.FindChild("icon").GetComponent<UISprite>().width = 100;
                    }
                }
            }
        }
        else
        {
            transform.FindChild("icon").GetComponent<UISprite>().height = 85;
            transform.FindChild("icon").GetComponent<UISprite>().width = 85;
        }
    }
    // 检查来源是否已开放并刷新显示
    private void CheckSource()
    {
        int idNum = 0;
        // Numeric data is an activity UID checked against the activity table. Anything else is a
        // role-setting key that counts as open only when its value is exactly "1". Convert.ToInt32
        // returns 0 for null, so null data is checked as UID 0.
        if (this.IsNum(m_Info, out idNum))
        {
            string msg = string.Empty;
            m_bCanClick = CheckAct(idNum, out msg);
        }
        else
        {

            string tip = sdConfDataMgr.Instance().GetRoleSetting(m_Info.ToString());
            m_bCanClick = tip == "1" ? true : false;
        }

        // These type overrides run after the generic check and replace its result. Mall and
        // crystal rows become clickable, type 14 needs the player's level to reach the open level
        // of system 1007, and type 11 follows the mystery shop's open state.
        if (m_iType == 13 || m_iType == 16)
        {
            
            m_bCanClick = true;
        }
        else if (m_iType == 14)
        {
            int level = Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
            int openLevel = sdConfDataMgr.Instance().GetSystemOpenLevel(1007);
            if (level < openLevel)
                m_bCanClick = false;
            else
                m_bCanClick = true;
        }
        else if (m_iType == 11)
        {
            m_bCanClick = Singleton<sdMysteryShopMgr>.Instance.IsOpen(eShopType.eST_Secret);
        }

        // Open rows show the plain name plus a click prompt. Closed rows color the name, append
        // the "NoOpen" text in red and drop the prompt. Only desc1 is shown as the description.
        if (m_bCanClick == true)
        {
            transform.FindChild("txtName").GetComponent<UILabel>().text = m_strName;
            transform.FindChild("txtClick").GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr("ClickToGo");
            
        }
        else
        {
            transform.FindChild("txtName").GetComponent<UILabel>().text = "[FFDFB0]" + m_strName + "[FF0000]  " + sdConfDataMgr.Instance().GetShowStr("NoOpen");
            transform.FindChild("txtClick").GetComponent<UILabel>().text = string.Empty;
        }

        transform.FindChild("txtDesc").GetComponent<UILabel>().text = "[FFFFFF]" + m_strDesc1;
    }

    /// <summary>
    /// Returns true with the converted value when Convert.ToInt32 succeeds. Any conversion
    /// exception, such as one from a non-numeric string, yields false with result 0.
    /// </summary>
    private bool IsNum(object info, out int result)
    {
        result = 0;
        try
        {
            result = Convert.ToInt32(info);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Finds the first activity whose iUID equals id and caches its iActID in iActItemID for
    /// OnClick, even when the level is too low. It returns true only if the main character's level
    /// reaches iOpenLevel, and sets msg when it does not. With no match it returns false and leaves
    /// iActItemID unchanged.
    /// </summary>
    private bool CheckAct(int id, out string msg)
    {
        // 获取玩家等级
        int roleLevel = Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Level;

        // 先加载活动配置
        List<ActCenterItem> ActCenterList = sdConfDataMgr.Instance().m_actCenterDB;
        // 保存活动名称
        String ActName = String.Empty;
        // 临时保存
        int CompareId = 0;
        //ui上显示，这个给价格和限制人数用
        msg = string.Empty;

        for (int i = 0; i < ActCenterList.Count; i++)
        {
            ActCenterItem item = ActCenterList[i];
            CompareId = item.iUID;
            if (CompareId == id)
            {
                //缓存uiID
                iActItemID = item.iActID;
                if (roleLevel < item.iOpenLevel)
                {
                    msg = "您還未達到參加該活動的等級";
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        return false;
    }
    /// <summary>
    /// Fills the row from a config table with "type", "data", "name", "desc1" and "desc2" columns,
    /// plus "icon" for unknown types. int.Parse throws if "type" is not an integer.
    /// </summary>
    public void SetInfo(sdHashtable soucreInfo)
    {
        GetComponent<BoxCollider>().enabled = true;
        m_iType = int.Parse(soucreInfo["type"].ToString());
        m_Info = soucreInfo["data"];

        m_strName = soucreInfo["name"].ToString();
        m_strDesc1 = soucreInfo["desc1"].ToString();
        m_strDesc2 = soucreInfo["desc2"].ToString();
        switch (m_iType)
        {
            // Level row: data is a level ID. Only a level present in sdLevelInfo.levelInfos is
            // shown; otherwise the labels and m_iData keep their earlier values.
            case 1:
                {
                    int key = int.Parse(soucreInfo["data"].ToString());
                    foreach (sdLevelProperty level in sdLevelInfo.levelInfos)
                    {
                        if (level.ID == key)
                        {
                            // Set before the atlas load because OnLoadAtlas reads it.
                            m_iData = key;
                            //地图指示器
                            int iWorldPic = key / 1000;
                            ResLoadParams pLoadParams = new ResLoadParams();
                            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/$levelui/LevelUIAtlas.prefab", OnLoadAtlas, pLoadParams, typeof(UIAtlas));
                            sdHashtable table = sdConfDataMgr.Instance().GetTable("worldmappath");
                            sdHashtable badspot = table[iWorldPic] as sdHashtable;
                            // For example, key 3061 gives i = 61 and j = 6, so the sprite is "P"
                            // plus the world row's "b6" value.
                            int i = key % 1000;
                            int j = i / 10;
                            transform.FindChild("icon").GetComponent<UISprite>().spriteName = "P" + badspot["b" + j];
                            string name = soucreInfo["name"].ToString();
                            string desc2 = soucreInfo["desc2"].ToString();
                            // GetLevelValid decides whether the row is clickable; here the name
                            // label also appends desc2.
                            m_bCanClick = sdLevelInfo.GetLevelValid(key);
                            if (m_bCanClick == true)
                            {
                                transform.FindChild("txtName").GetComponent<UILabel>().text = name + desc2;
                                transform.FindChild("txtClick").GetComponent<UILabel>().text = sdConfDataMgr.Instance().GetShowStr("ClickToGo");
                                
                            }
                            else
                            {
                                transform.FindChild("txtName").GetComponent<UILabel>().text = "[FFDFB0]" + name + "[FFFFFF]" + desc2 + "[FF0000]  " + sdConfDataMgr.Instance().GetShowStr("NoOpen");
                                transform.FindChild("txtClick").GetComponent<UILabel>().text = string.Empty;
                            }
                            // Shows the remaining daily runs as now/max. For example, DailyTimes 3
                            // with 3 used shows "(0/3)" in orange-red; any other count is shown in
                            // white.
                            int max = level.DailyTimes;
                            int now = max - level.usedTimes;
                            if (now == 0)
                            {
                                transform.FindChild("txtDesc").GetComponent<UILabel>().text = "[FFFFFF]" + soucreInfo["desc1"].ToString() + "[FF3C00]  (" + now + "/" + max + ")";
                            }
                            else
                            {
                                transform.FindChild("txtDesc").GetComponent<UILabel>().text = "[FFFFFF]" + soucreInfo["desc1"].ToString() + "[FFFFFF]  (" + now + "/" + max + ")";
                            }
                        }
                    }
                }
                break;
            case 2://组队
            case 3://装备试炼
            case 4://战魂试炼
            case 5://英雄榜
            case 6://竞技场
            case 7://魔王城堡
            case 8://公会商店
            case 9://符文商店
            case 10://封魔商店
            case 11://神秘商店
            case 12://召唤祭坛
            case 13://商城
            case 14://封魔塔
            case 15://限时竞技场
            case 16://转职水晶
                // Every non-level source shares CheckSource; the per-type differences live in its
                // overrides and in OnClick.
                CheckSource();
                break;
            // Unknown types take the icon name straight from the row and show no click prompt;
            // OnClick ignores them.
            default:
                {

                    GetComponent<BoxCollider>().enabled = true;
                    transform.FindChild("icon").GetComponent<UISprite>().spriteName = soucreInfo["icon"].ToString();
                    transform.FindChild("txtName").GetComponent<UILabel>().text = soucreInfo["name"].ToString();
                    transform.FindChild("txtDesc").GetComponent<UILabel>().text = soucreInfo["desc1"].ToString();
                    transform.FindChild("txtClick").GetComponent<UILabel>().text = string.Empty;
                }
                break;
        }

        // The row is shown only now, which also lets OnClick past its active check.
        gameObject.SetActive(true);
    }
}
