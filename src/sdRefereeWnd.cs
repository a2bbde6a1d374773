/*
 * Drives a three-tab referral window: a referee tab listing the player's own award rows, a
 * recommended tab listing awards tied to the bound recommender, and a search tab for looking up
 * another role and adding it. Awake caches children of the already created window and wires the
 * click handlers. OpenPanel then refreshes tab visibility, description text and rows, in that
 * order. Nearly all data is read from the sdRefereeMgr singleton: its flags decide which tabs
 * exist, and its award sizes decide how many rows are filled. The typeOfItem field holds the
 * current tab and is read by the refresh methods, so each handler sets it before refreshing.
 */
using static HeaderProto;
using System.Collections;
using System.Text;
using UnityEngine;
public class sdRefereeWnd : MonoBehaviour
{
    private GameObject m_root;

    private Transform m_ScrollPnl;

    private GameObject m_Desc;

    private GameObject m_DescID;

    private GameObject m_template;

    private GameObject m_Arraw;

    private GameObject m_SpriteHead;

    private GameObject m_RefereeTab;

    private GameObject m_RecommendedTab;

    private GameObject m_SearchRefereeTab;

    private GameObject m_AddReferpanel;

    private GameObject m_Friendobj;

    private GameObject m_SearchItem;

    private UILabel m_ReferInput;

    private RefereeType typeOfItem = RefereeType.Type_Referee;

    public Hashtable m_ItemList = new Hashtable();

    private void Awake()
    {
        // Awake expects the window to exist already under this exact clone name, and every child
        // path below to be present. It keeps only references and handlers; no data is shown until
        // OpenPanel runs.
        GameObject ui = GameObject.Find("RefereeSysWnd(Clone)");
        m_ScrollPnl = ui.transform.FindChild("Scroll View");
        m_template = m_ScrollPnl.FindChild("item0").gameObject;
        // The template row stays hidden; RefreshRootPnl clones it for each award row, so its
        // position and scale are the base that all rows copy.
        m_template.SetActive(false);
        GameObject btn_Close = ui.transform.FindChild("FullscreenFrame/Sprite_close").gameObject;
        UIEventListener.Get(btn_Close).onClick = Close_OnClick;
        GameObject gpanel = ui.transform.FindChild("FullscreenFrame/frame_bg").gameObject;
        m_Desc = ui.transform.FindChild("Desc").gameObject;
        m_DescID = ui.transform.FindChild("Desc_ID").gameObject;
        m_RefereeTab = ui.transform.FindChild("rbLine/Referee").gameObject;
        UIEventListener.Get(m_RefereeTab).onClick = RefereeTab_OnClick;
        m_RecommendedTab = ui.transform.FindChild("rbLine/Recommended").gameObject;
        UIEventListener.Get(m_RecommendedTab).onClick = RecommendedTab_OnClick;
        m_SearchRefereeTab = ui.transform.FindChild("rbLine/SearchReferee").gameObject;
        UIEventListener.Get(m_SearchRefereeTab).onClick = SearchRefereeTab_OnClick;
        m_Arraw = ui.transform.FindChild("ArrowBar").gameObject;
        m_SpriteHead = ui.transform.FindChild("SpriteHead").gameObject;
        m_AddReferpanel = ui.transform.FindChild("addReferpanel").gameObject;
        m_Friendobj = m_AddReferpanel.transform.FindChild("friendobj").gameObject;
        m_SearchItem = m_AddReferpanel.transform.FindChild("searchItem").gameObject;
        GameObject btn_SearchRefer = m_SearchItem.transform.FindChild("btn_searchfri").gameObject;
        UIEventListener.Get(btn_SearchRefer).onClick = SearchReferee_OnClick;
        GameObject btn_Addfriend = m_Friendobj.transform.FindChild("btn_cfAddFri").gameObject;
        UIEventListener.Get(btn_Addfriend).onClick = AddReferee_OnClick;
        // The search reads the text of the input's label, not an input component.
        m_ReferInput = m_SearchItem.transform.FindChild("Input/Label").GetComponent<UILabel>();
    }

    private void SearchReferee_OnClick(GameObject obj)
    {
        string refereeName = m_ReferInput.text;
        // All spaces are removed before the check, so ' ab c ' becomes 'abc'. Input made only of
        // spaces counts as empty and shows the no-result message instead of sending a search.
        refereeName = refereeName.Replace(" ", string.Empty);
        if (refereeName == string.Empty || refereeName == null)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("SearchNoFri"), null);
        }
        else
        {
            Singleton<sdRefereeMgr>.Instance.SearchRefereeOnClick(refereeName);
        }
    }

    private void AddReferee_OnClick(GameObject obj)
    {
        // Passes the ID that RefreshRefereeInfo stored from the last search result, so the add
        // button acts on the role shown in the result card.
        Singleton<sdRefereeMgr>.Instance.AddRefereeOnClick(Singleton<sdRefereeMgr>.Instance.m_RoleReCommendedID);
    }

    private void Close_OnClick(GameObject obj)
    {
        // Closing is left to the manager, which owns the window's visibility.
        Singleton<sdRefereeMgr>.Instance.BeShowPanel(beShow: false);
    }

    private void RefereeTab_OnClick(GameObject obj)
    {
        // typeOfItem is set first because each refresh call below reads it to choose its content.
        typeOfItem = RefereeType.Type_Referee;
        m_RefereeTab.GetComponent<sdRadioButton>().OnClick();
        m_RefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: true);
        m_RecommendedTab.GetComponent<sdRadioButton>().SetTextureStatus(state: false);
        m_SearchRefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: false);
        RefreshTitleTabRefInfos();
        RefreshTextDesc();
        RefreshRootPnl();
    }

    private void RecommendedTab_OnClick(GameObject obj)
    {
        typeOfItem = RefereeType.Type_ReCommended;
        m_RecommendedTab.GetComponent<sdRadioButton>().OnClick();
        m_RefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: false);
        m_RecommendedTab.GetComponent<sdRadioButton>().SetTextureStatus(state: true);
        RefreshTitleTabRefInfos();
        RefreshTextDesc();
        RefreshRootPnl();
    }

    private void SearchRefereeTab_OnClick(GameObject obj)
    {
        // The search tab skips RefreshRootPnl and hides the arrow itself, since
        // RefreshTitleTabRefInfos hides the scroll list for this tab.
        typeOfItem = RefereeType.Type_ReSearch;
        m_SearchRefereeTab.GetComponent<sdRadioButton>().OnClick();
        m_RefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: false);
        m_SearchRefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: true);
        RefreshTitleTabRefInfos();
        RefreshTextDesc();
        m_Arraw.SetActive(value: false);
    }

    private void Update()
    {
    }

    /// <summary>
    /// Grows the row pool to the award count of the current tab, fills rows in key order, and
    /// blanks any extra rows; rows are never destroyed, so the pool only grows across tab switches.
    /// Example: a pool of 2 and a referee size of 5 makes three clones placed 230, 345 and 460
    /// units below the template, and rows 0..4 get award indexes 0..4. Switching to a tab of size 1
    /// then fills row 0 and blanks rows 1..4.
    /// </summary>
    private void RefreshRootPnl()
    {
        int count = 0;
        int size = 0;
        switch (typeOfItem)
        {
            case RefereeType.Type_Referee:
                count = Singleton<sdRefereeMgr>.Instance.m_RoleReferAwardSize;
                size = Singleton<sdRefereeMgr>.Instance.m_RoleReferAwardSize;
                break;
            case RefereeType.Type_ReCommended:
                count = Singleton<sdRefereeMgr>.Instance.m_RoleReCommendedAwardSize;
                size = Singleton<sdRefereeMgr>.Instance.m_RoleReCommendedAwardSize;
                break;
        }
        if (typeOfItem == RefereeType.Type_Referee || typeOfItem == RefereeType.Type_ReCommended)
        {
            int pSize = m_ItemList.Count;
            if (count > pSize)
            {
                // Only the shortfall is cloned: count becomes the number of rows missing from the
                // pool.
                count -= pSize;
                for (int i = 0; i < count; i++)
                {
                    GameObject pObjList = Object.Instantiate(m_template) as GameObject;
                    pObjList.transform.parent = m_template.transform.parent;
                    pObjList.transform.localPosition = m_template.transform.localPosition;
                    pObjList.transform.localScale = m_template.transform.localScale;
                    Vector3 pos = pObjList.transform.localPosition;
                    // pSize counts the rows already placed, so each clone sits one 115-unit row
                    // below the previous one.
                    pos.y -= 115 * pSize;
                    pObjList.transform.localPosition = pos;
                    // Keys are insertion indexes 0..n-1. Rows are then walked in key order.
                    m_ItemList.Add(m_ItemList.Count, pObjList.GetComponent<sdRefereeAwardItem>());
                    pSize++;
                }
            }
            // SortedList orders the Hashtable by its integer keys, because Hashtable enumeration
            // order is not defined. This keeps row j matched to award index j.
            IDictionaryEnumerator o = new SortedList(m_ItemList).GetEnumerator();
            for (int j = 0; j < size; j++)
            {
                if (o.MoveNext())
                {
                    sdRefereeAwardItem srai = o.Value as sdRefereeAwardItem;
                    srai.ReflashItem(typeOfItem, j);
                }
            }
            // Rows beyond the award size get Type_None and index -1, so leftovers from a larger
            // tab are reset.
            while (o.MoveNext())
            {
                sdRefereeAwardItem srai = o.Value as sdRefereeAwardItem;
                srai.ReflashItem(RefereeType.Type_None, -1);
            }
            // The arrow shows only when there are three or more awards.
            if (size > 2)
            {
                m_Arraw.SetActive(value: true);
            }
            else
            {
                m_Arraw.SetActive(value: false);
            }
            return;
        }
        // Any other tab type hides the arrow and leaves the rows untouched.
        m_Arraw.SetActive(value: false);
    }

    public void OpenPanel(GameObject obj)
    {
        // A null object does nothing. Tab visibility is refreshed first because it can change
        // typeOfItem, which the description and rows then use.
        m_root = obj;
        if (m_root != null)
        {
            m_root.SetActive(value: true);
            RefreshTitleTabs();
            RefreshTextDesc();
            RefreshRootPnl();
        }
    }

    public void CloseReCommendedAndSearchTabs()
    {
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        {
            // int.Parse throws if the config value is not an integer. The tabs hide only when the
            // level is strictly above the configured value, so at exactly that level they are left
            // as they are. Without a main character nothing changes.
            int refTabOpenLevel = int.Parse(sdConfDataMgr.Instance().GetConfigValue("refereeSysOpenLevel").ToString());
            if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level > refTabOpenLevel)
            {
                m_SearchRefereeTab.SetActive(value: false);
                m_RecommendedTab.SetActive(value: false);
            }
        }
    }

    private void RefreshRefereeTitleTabs()
    {
        // When the manager flag is off, the referee tab is hidden and typeOfItem is left
        // unchanged. Otherwise the referee tab becomes the selected default.
        if (!Singleton<sdRefereeMgr>.Instance.m_bShowRoleReferTab)
        {
            m_RefereeTab.SetActive(value: false);
            return;
        }
        m_RefereeTab.SetActive(value: true);
        m_RefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: true);
        m_RecommendedTab.GetComponent<sdRadioButton>().SetTextureStatus(state: false);
        m_SearchRefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: false);
        typeOfItem = RefereeType.Type_Referee;
    }

    /// <summary>
    /// Not bound to a recommender: at or above recommendedTabLmtLevel both other tabs hide, and
    /// below it only search shows. Bound: only the recommended tab shows. In either case, if the
    /// referee tab is hidden, the visible tab is selected and overrides the typeOfItem that
    /// RefreshRefereeTitleTabs left. Without a main character nothing here changes.
    /// </summary>
    private void RefreshOthersTitleTabs()
    {
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        {
            int recommendedTabLevel = int.Parse(sdConfDataMgr.Instance().GetConfigValue("recommendedTabLmtLevel").ToString());
            if (!Singleton<sdRefereeMgr>.Instance.m_bBindRoleReCommended)
            {
                if (Singleton<sdGlobalDatabase>.Instance.mainChar.Level >= recommendedTabLevel)
                {
                    m_RecommendedTab.SetActive(value: false);
                    m_SearchRefereeTab.SetActive(value: false);
                }
                else
                {
                    m_RecommendedTab.SetActive(value: false);
                    m_SearchRefereeTab.SetActive(value: true);
                    if (!Singleton<sdRefereeMgr>.Instance.m_bShowRoleReferTab)
                    {
                        typeOfItem = RefereeType.Type_ReSearch;
                        m_SearchRefereeTab.GetComponent<sdRadioButton>().OnClick();
                        m_RefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: false);
                        m_RecommendedTab.GetComponent<sdRadioButton>().SetTextureStatus(state: false);
                        m_SearchRefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: true);
                    }
                }
            }
            else
            {
                m_RecommendedTab.SetActive(value: true);
                m_SearchRefereeTab.SetActive(value: false);
                if (!Singleton<sdRefereeMgr>.Instance.m_bShowRoleReferTab)
                {
                    typeOfItem = RefereeType.Type_ReCommended;
                    m_RecommendedTab.GetComponent<sdRadioButton>().OnClick();
                    m_RefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: false);
                    m_RecommendedTab.GetComponent<sdRadioButton>().SetTextureStatus(state: true);
                    m_SearchRefereeTab.GetComponent<sdRadioButton>().SetTextureStatus(state: false);
                }
            }
        }
    }

    public void RefreshTitleTabs()
    {
        // The order matters: the referee tab is set first so the other tabs can override its
        // selection, positions follow visibility, and panel contents come last so they match the
        // final typeOfItem.
        RefreshRefereeTitleTabs();
        RefreshOthersTitleTabs();
        RefreshTitleTabsPosition();
        RefreshTitleTabRefInfos();
    }

    private void RefreshTitleTabsPosition()
    {
        // When the referee tab shows, the other two tabs move to this fixed slot. When it is
        // hidden and the recommended flag is set, they take the referee tab's place. Both share
        // one position, and RefreshOthersTitleTabs leaves at most one of them active when a main
        // character exists.
        Vector3 pos = new Vector3(-128f, 26f, 0f);
        if (!Singleton<sdRefereeMgr>.Instance.m_bShowRoleReferTab)
        {
            if (Singleton<sdRefereeMgr>.Instance.m_bShowRoleReCommendedTab)
            {
                m_RecommendedTab.transform.localPosition = m_RefereeTab.transform.localPosition;
                m_SearchRefereeTab.transform.localPosition = m_RefereeTab.transform.localPosition;
            }
        }
        else
        {
            m_RecommendedTab.transform.localPosition = pos;
            m_SearchRefereeTab.transform.localPosition = pos;
        }
    }

    public void RefreshTitleTabRefInfos()
    {
        // List tabs show the header sprite and scroll list; the search tab shows the search panel
        // instead. The result card (m_Friendobj) is hidden in every case here and shown only by
        // RefreshRefereeInfo once a result arrives. The referee case changes nothing when its flag
        // is off, and Type_None changes nothing.
        switch (typeOfItem)
        {
            case RefereeType.Type_Referee:
                if (Singleton<sdRefereeMgr>.Instance.m_bShowRoleReferTab)
                {
                    m_SpriteHead.SetActive(value: true);
                    m_ScrollPnl.gameObject.SetActive(value: true);
                    m_AddReferpanel.SetActive(value: false);
                    m_Friendobj.SetActive(value: false);
                    m_SearchItem.SetActive(value: false);
                }
                break;
            case RefereeType.Type_ReCommended:
                m_SpriteHead.SetActive(value: true);
                m_ScrollPnl.gameObject.SetActive(value: true);
                m_SearchRefereeTab.SetActive(value: false);
                m_RecommendedTab.SetActive(value: true);
                m_AddReferpanel.SetActive(value: false);
                m_Friendobj.SetActive(value: false);
                m_SearchItem.SetActive(value: false);
                break;
            case RefereeType.Type_ReSearch:
                m_SpriteHead.SetActive(value: false);
                m_ScrollPnl.gameObject.SetActive(value: false);
                m_SearchRefereeTab.SetActive(value: true);
                m_RecommendedTab.SetActive(value: false);
                m_AddReferpanel.SetActive(value: true);
                m_Friendobj.SetActive(value: false);
                m_SearchItem.SetActive(value: true);
                break;
        }
    }

    public void RefreshTextDesc()
    {
        // The referee tab shows a colored hint built around recommendedTabLmtLevel, plus the
        // player's own role index in the ID label.
        if (typeOfItem == RefereeType.Type_Referee)
        {
            if (m_Desc != null)
            {
                UILabel desc = m_Desc.GetComponent<UILabel>();
                if ((bool)desc)
                {
                    int refTabOpenLevel = int.Parse(sdConfDataMgr.Instance().GetConfigValue("recommendedTabLmtLevel").ToString());
                    string tips = string.Empty;
                    tips = "[FFE2B9]您可以讓您的朋友在新建角色後（" + refTabOpenLevel + "級以下）打開推薦有禮搜索您的角色ID，以便綁定推薦關係。達到領獎條件後，獎勵會以郵件形式發送至郵箱。角色等級超過" + refTabOpenLevel + "級後，不能再搜索其他玩家成為被推薦人。";
                    desc.text = tips;
                }
            }
            if (m_DescID != null)
            {
                m_DescID.SetActive(value: true);
                UILabel descID = m_DescID.GetComponent<UILabel>();
                if ((bool)descID)
                {
                    descID.text = "[FFE2B9]您的角色ID: " + Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.RoleIndex;
                }
            }
            return;
        }
        if (m_Desc != null)
        {
            UILabel desc = m_Desc.GetComponent<UILabel>();
            if ((bool)desc)
            {
                // The other tabs read refereeTabOpenLevel instead. Their text depends on whether
                // any recommender is bound (count at or below zero means none), and the ID label
                // is hidden.
                int num = int.Parse(sdConfDataMgr.Instance().GetConfigValue("refereeTabOpenLevel").ToString());
                if (Singleton<sdRefereeMgr>.Instance.m_RoleReCommendedIDCount <= 0)
                {
                    desc.text = "[FFE2B9]您當前無任何綁定的推薦人，綁定後才可領取相應的獎勵。\n當您的角色達到" + num + "級後，也可以被其他玩家填寫為推薦人。";
                }
                else
                {
                    // The name is a byte array decoded as UTF-8; trailing NUL characters are
                    // removed so padding does not show in the label.
                    string name = Encoding.UTF8.GetString(Singleton<sdRefereeMgr>.Instance.m_RoleReCommendedInfo.m_Name).TrimEnd('\0');
                    desc.text = "[FFE2B9]您當前綁定的推薦人為： " + name + "   達到領獎條件後，獎勵會以郵件形式發送至您的郵箱。\n當您的角色達到" + num + "級後，也可以被其他玩家填寫為推薦人。";
                }
            }
        }
        if (m_DescID != null)
        {
            m_DescID.SetActive(value: false);
        }
    }

    public void RefreshRefereeInfo(SRoleBaseInfo baseInfo)
    {
        // Fills the result card from one search result. sdFriend is only a holder for the
        // formatted fields and is not stored. The role's m_DBIdx is kept in the manager for
        // AddReferee_OnClick.
        m_Friendobj.SetActive(value: true);
        GameObject nameText = m_Friendobj.transform.FindChild("info/name").gameObject;
        GameObject levelText = m_Friendobj.transform.FindChild("info/lv").gameObject;
        GameObject powerText = m_Friendobj.transform.FindChild("info/power").gameObject;
        GameObject jobText = m_Friendobj.transform.FindChild("info/job").gameObject;
        GameObject pHeadPortrait = m_Friendobj.transform.FindChild("rolepic").gameObject;
        // The VIP sprite is looked up as a child named rolepic under the head portrait object.
        GameObject pVIP = pHeadPortrait.transform.FindChild("rolepic").gameObject;
        sdFriend pFriend = new sdFriend();
        pFriend.id = baseInfo.m_DBID.ToString();
        pFriend.gender = baseInfo.m_Sex;
        pFriend.hairStyle = baseInfo.m_HairStyle;
        pFriend.color = baseInfo.m_SkinColor;
        pFriend.name = Encoding.UTF8.GetString(baseInfo.m_Name).Trim('\0');
        pFriend.level = baseInfo.m_Level.ToString();
        pFriend.job = baseInfo.m_Job;
        pFriend.power = baseInfo.m_Attack.ToString();
        pFriend.vipLevel = baseInfo.m_VIPLevel;
        pFriend.militaryLevel = baseInfo.m_MilitaryLevel;
        Singleton<sdRefereeMgr>.Instance.m_RoleReCommendedID = baseInfo.m_DBIdx;
        if (levelText != null)
        {
            levelText.GetComponent<UILabel>().text = string.Format("Lv.{0}", pFriend.level);
        }
        if (jobText != null)
        {
            jobText.GetComponent<UILabel>().text = sdConfDataMgr.Instance()._GetJobName(pFriend.job);
        }
        if (nameText != null)
        {
            // The name is prefixed with a [hex] color tag chosen by military level.
            nameText.GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor(pFriend.militaryLevel)), pFriend.name);
        }
        if (pVIP != null)
        {
            // VIP level 0 clears the sprite; otherwise the name is 'v' plus the level, so level 3
            // gives 'v3'.
            pVIP.GetComponent<UISprite>().spriteName = ((pFriend.vipLevel != 0) ? string.Format("v{0}", pFriend.vipLevel) : string.Empty);
        }
        if (pHeadPortrait != null)
        {
            sdConfDataMgr.Instance().SetHeadPic(pFriend.gender, pFriend.hairStyle, pFriend.color, pHeadPortrait.GetComponent<UISprite>());
        }
        if (powerText != null)
        {
            powerText.GetComponent<UILabel>().text = "戰鬥力  " + pFriend.power;
        }
    }
}
