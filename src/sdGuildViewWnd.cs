/*
 * Shows the scrollable guild list and reuses row objects named item0, item1 and so on under
 * Panel_guildlist, with item0 also serving as the template for new rows. Awake caches the widgets,
 * saves the panel's start position and clip offset, and subscribes to the manager's RefreshList
 * event, the scroll view's drag end and the search box's change event. RefreshList draws
 * sdGuildManager.Instance.m_guildlist, RefreshFindList draws m_guildFoundlist, and each records in
 * m_bSearch which list is showing so SelectItem walks the right one. Finishing a drag requests the
 * next page, and clearing the search text restores the full list sorted by ID ascending.
 */
using UnityEngine;
using System.Text;
using System;

public class sdGuildViewWnd : MonoBehaviour
{

    UILabel lb_applyCount;
    Transform tran_viewpanel;
    /// <summary>
    /// Vertical spacing between rows, also used as the per-row height when deciding whether
    /// dragging is needed.
    /// </summary>
    float m_fChildHeight = 80;
    GameObject child_template;
    GameObject panel_view;
    /// <summary>
    /// One highlight per sort column, indexed by the ESortType value cast to int; only the active
    /// column's highlight is shown.
    /// </summary>
    GameObject[] m_btnSortbg = new GameObject[6];
    UIInput input_Search;
    /// <summary>
    /// True while rows show search results and false for the full list; SelectItem uses it to pick
    /// which list to walk.
    /// </summary>
    public bool m_bSearch;
    UILabel lb_declaration;
    UILabel lb_searchWords;
    Vector3 panelpos; //原始panel位置
    /// <summary>
    /// Saved together with panelpos in Awake so ResetPos can put the clipped panel back where it
    /// started.
    /// </summary>
    Vector2 paneloffset;
    // Use this for initialization
    void Awake()
    {
        // Finds the window by its clone name across the whole scene, not under this object.
        GameObject mainWnd = GameObject.Find("GuildViewWnd(Clone)");
        Transform importlist = mainWnd.transform.FindChild("Sprite_head");
        lb_applyCount = mainWnd.transform.FindChild("Label_applycount").GetComponent<UILabel>();
        panel_view = mainWnd.transform.FindChild("Panel_view").gameObject;
        tran_viewpanel = panel_view.transform.FindChild("Panel_guildlist");
        UIScrollView scrollview = tran_viewpanel.GetComponent<UIScrollView>();
        if (scrollview != null)
        {
            // Paging is driven by drag end: each finished drag asks for the next page.
            scrollview.onDragFinished += RequestNextPage;
        }
        input_Search = panel_view.transform.FindChild("Sprite_bottom2").FindChild("Sprite").FindChild("Input").GetComponent<UIInput>();
        UILabel searchwords = panel_view.transform.FindChild("Sprite_bottom2/Sprite/Input/Label").GetComponent<UILabel>();
        input_Search.onChange.Add(new EventDelegate(SearchTextChange));
        // The first row is also the template, so RefreshList reuses it as row 0 and clones it for
        // the other rows.
        child_template = tran_viewpanel.FindChild("item0").gameObject;
        
        lb_searchWords = panel_view.transform.FindChild("Sprite_bottom2").FindChild("Sprite").FindChild("Input").FindChild("Label").GetComponent<UILabel>();
        lb_declaration = panel_view.transform.FindChild("Sprite_bottom2").FindChild("Label_declaration").GetComponent<UILabel>();
        m_btnSortbg[0] = panel_view.transform.FindChild("Sprite_head").FindChild("lbguild_id").FindChild("Sprite_id").gameObject;
        m_btnSortbg[1] = panel_view.transform.FindChild("Sprite_head").FindChild("lbguild_name").FindChild("Sprite_name").gameObject;
        m_btnSortbg[2] = panel_view.transform.FindChild("Sprite_head").FindChild("lbguild_level").FindChild("Sprite_level").gameObject;
        m_btnSortbg[3] = panel_view.transform.FindChild("Sprite_head").FindChild("lbguild_chairman").FindChild("Sprite_chairman").gameObject;
        m_btnSortbg[4] = panel_view.transform.FindChild("Sprite_head").FindChild("lbguild_count").FindChild("Sprite_count").gameObject;
        m_btnSortbg[5] = panel_view.transform.FindChild("Sprite_head").FindChild("lbguild_apply").FindChild("Sprite_apply").gameObject;
        // Lets the manager redraw this list when its data changes.
        sdGuildManager.Instance.RefreshList += RefreshList;
        GameObject createbtn = mainWnd.transform.FindChild("btn_create_guild").gameObject;
        UIEventListener.Get(createbtn).onClick = OpenCreatGuildWnd;
        UIPanel panel = tran_viewpanel.GetComponent<UIPanel>();
        // Captured before any scrolling so ResetPos has the original values.
        panelpos = new Vector3(panel.transform.localPosition.x, panel.transform.localPosition.y, panel.transform.localPosition.z);
        paneloffset = new Vector2(panel.clipOffset.x, panel.clipOffset.y);
    }
    void SearchTextChange()
    {
        string str = GetSearchWords();
        // Only an emptied search box acts here: the sort resets to ID ascending and the full list
        // is redrawn with the scroll reset. Typed text triggers nothing in this handler.
        if (str.Length == 0)
        {
            sdGuildManager.Instance.m_Guildlist_sortAscend = true;
            sdGuildManager.Instance.m_Guildlist_sortType = ESortType.EST_ID;
            sdGuildManager.Instance.SortGuildList();
            RefreshList(true);
        }
    }
    void OpenCreatGuildWnd(GameObject obj)
    {
        sdUICharacter.Instance.ShowGuildCreateWnd(true);
    }
    void Start()
    {
    }
    void RequestNextPage()
    {
        // No request is sent unless the last list reply was OK; otherwise drag ends send nothing.
        if (sdGuildManager.Instance.m_eGuildListResult != HeaderProto.EGuildListResult.EGuildListResult_OK)
        {
            return;
        }
        sdGuildMsg.Send_CSID_GUILD_LIST_REQ(sdGuildManager.Instance.m_nGuildlistPage);
    }
    void RefreshList(bool bResetPos)
    {
        // A destroyed window compares equal to null under Unity's overloaded ==, so a late event
        // from the manager is ignored.
        if (this == null)
        {
            return;
        }
        m_bSearch = false;
        // Every row is hidden first, so rows beyond the new count stay hidden but remain available
        // for reuse.
        for (int i = 0; i < tran_viewpanel.childCount; ++i)
        {
            Transform child = tran_viewpanel.GetChild(i);
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < 6; ++i)
        {
            m_btnSortbg[i].SetActive(i == (int)sdGuildManager.Instance.m_Guildlist_sortType);
        }
        int count = 0;
        int totalcount = sdGuildManager.Instance.m_guildlist.Count;
        float tp_height = totalcount * m_fChildHeight;
        float vp_height = tran_viewpanel.gameObject.GetComponent<UIPanel>().baseClipRegion.w;
        // Dragging is enabled only when the rows fill the clip height: at 80 per row and a clip
        // height of 400, five rows enable it and four do not.
        bool dragenabled = tp_height >= vp_height;
        for (int i = 0; i < totalcount; ++i)
        {
            // The sort direction is applied here, not in the list: with three guilds in descending
            // order, row 0 shows index 2 and row 2 shows index 0.
            int index = sdGuildManager.Instance.m_Guildlist_sortAscend ? i : totalcount - 1 - i;
            HeaderProto.SGuildListInfo guild = sdGuildManager.Instance.m_guildlist[index];
            GameObject obj = null;
            // Rows are looked up by name so earlier rows are reused; new clones get this parent
            // with rotation and scale reset.
            Transform trans = tran_viewpanel.FindChild("item" + i.ToString());
            if (trans != null)
            {
                obj = trans.gameObject;
            }
            else
            {
                obj = Instantiate(child_template) as GameObject;
                obj.transform.parent = tran_viewpanel;
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localScale = Vector3.one;
            }
            obj.name = "item" + i.ToString();
            obj.SetActive(true);
            UIDragScrollView uidrag = obj.GetComponent<UIDragScrollView>();
            uidrag.enabled = dragenabled;
            // Each row sits one step below the template's y, so row i is placed at the template's
            // y minus i times 80.
            obj.transform.localPosition = new Vector3(0, child_template.transform.localPosition.y - i * m_fChildHeight, 0);

            UILabel lbGuildId = obj.transform.FindChild("Sprite_ID").FindChild("Label_id").GetComponent<UILabel>();
            lbGuildId.text = guild.m_GuildId.ToString();
            UILabel lbName = obj.transform.FindChild("Label_name").GetComponent<UILabel>();
            lbName.text = Encoding.UTF8.GetString(guild.m_GuildName).Trim('\0');
            lbName.color = sdConfDataMgr.Instance().GetGuildNameColor(guild.m_GuildLv);
            UILabel lbLevel = obj.transform.FindChild("Label_level").GetComponent<UILabel>();
            lbLevel.text = guild.m_GuildLv.ToString();
            UILabel lbChairman = obj.transform.FindChild("Label_chairman").GetComponent<UILabel>();
            lbChairman.text = Encoding.UTF8.GetString(guild.m_PresidentName).Trim('\0');
            lbChairman.color = sdConfDataMgr.Instance().GetMilitaryColor(guild.m_PresidentMilitery);
            UILabel lbMemberCount = obj.transform.FindChild("Label_members").GetComponent<UILabel>();
            lbMemberCount.text = guild.m_MemberCount.ToString() + "/" + guild.m_MemberMax.ToString();
            UISprite btnApply = obj.transform.FindChild("btn_enterguild").FindChild("word").GetComponent<UISprite>();
            // Only status 1 rows count toward the applied total shown in lb_applyCount.
            if (guild.m_Status == 0)
            {
                btnApply.spriteName = "Tsqrh";
            }
            else if (guild.m_Status == 1)
            {
                btnApply.spriteName = "Tddsh";
                ++count;
            }
            else
            {
                btnApply.spriteName = "Trsym";
            }
        }

        // A reset selects the first guild and scrolls back to the top.
        if (bResetPos)
        {
            sdGuildManager.Instance.SelectGuild(0);
            ResetPos();
        }

        lb_applyCount.text = "已發起入會申請：" + count.ToString();
    }
    public void ShowTab()
    {
        // Clears the search text, then redraws the full list with the selection and scroll reset.
        input_Search.value = string.Empty;
        RefreshList(true);
    }
    public void RefreshFindList(bool bResetpos)
    {
        if (this == null)
        {
            return;
        }
        // Same layout as RefreshList but drawn from m_guildFoundlist; the apply-count label and
        // the label colors are left as they were.
        m_bSearch = true;
        for (int i = 0; i < tran_viewpanel.childCount; ++i)
        {
            Transform child = tran_viewpanel.GetChild(i);
            if (child != null)
            {
                child.gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < 6; ++i)
        {
            m_btnSortbg[i].SetActive(i == (int)sdGuildManager.Instance.m_Guildlist_sortType);
        }
        int totalcount = sdGuildManager.Instance.m_guildFoundlist.Count;
        float tp_height = totalcount * m_fChildHeight;
        float vp_height = tran_viewpanel.gameObject.GetComponent<UIPanel>().baseClipRegion.w;
        // Same drag threshold as RefreshList, measured on the found-list count.
        bool dragenabled = tp_height >= vp_height;
        for (int i = 0; i < totalcount; ++i)
        {
            // Search results follow the same sort direction flag as the full list.
            int index = sdGuildManager.Instance.m_Guildlist_sortAscend ? i : totalcount - 1 - i;
            HeaderProto.SGuildListInfo guild = sdGuildManager.Instance.m_guildFoundlist[index];
            GameObject obj = null;
            Transform trans = tran_viewpanel.FindChild("item" + i.ToString());
            if (trans != null)
            {
                obj = trans.gameObject;
            }
            else
            {
                obj = Instantiate(child_template) as GameObject;
                obj.transform.parent = tran_viewpanel;
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localScale = Vector3.one;
            }
            UIDragScrollView uidrag = obj.GetComponent<UIDragScrollView>();
            uidrag.enabled = dragenabled;
            obj.name = "item" + i.ToString();
            obj.SetActive(true);
            obj.transform.localPosition = new Vector3(0, child_template.transform.localPosition.y - i * m_fChildHeight, 0);

            UILabel lbGuildId = obj.transform.FindChild("Sprite_ID").FindChild("Label_id").GetComponent<UILabel>();
            lbGuildId.text = guild.m_GuildId.ToString();
            UILabel lbName = obj.transform.FindChild("Label_name").GetComponent<UILabel>();
            lbName.text = Encoding.UTF8.GetString(guild.m_GuildName).Trim('\0');
            UILabel lbLevel = obj.transform.FindChild("Label_level").GetComponent<UILabel>();
            lbLevel.text = guild.m_GuildLv.ToString();
            UILabel lbChairman = obj.transform.FindChild("Label_chairman").GetComponent<UILabel>();
            lbChairman.text = Encoding.UTF8.GetString(guild.m_PresidentName).Trim('\0');
            UILabel lbMemberCount = obj.transform.FindChild("Label_members").GetComponent<UILabel>();
            lbMemberCount.text = guild.m_MemberCount.ToString() + "/" + guild.m_MemberMax.ToString();
            UISprite btnApply = obj.transform.FindChild("btn_enterguild").FindChild("word").GetComponent<UISprite>();
            if (guild.m_Status == 0)
            {
                btnApply.spriteName = "Tsqrh";
            }
            else if (guild.m_Status == 1)
            {
                btnApply.spriteName = "Tddsh";
            }
            else
            {
                btnApply.spriteName = "Trsym";
            }
        }

        if (bResetpos)
        {
            sdGuildManager.Instance.SelectGuild(0);
            ResetPos();
        }
    }
    void ResetPos()
    {
        // After the scroll view resets, the spring is disabled so a running spring animation
        // cannot move the panel once the saved position and clip offset are restored below.
        tran_viewpanel.GetComponent<UIScrollView>().ResetPosition();
        var sp = tran_viewpanel.GetComponent<SpringPanel>();
        if (sp != null)
        {
            sp.enabled = false;
        }
        UIPanel panel = tran_viewpanel.GetComponent<UIPanel>();
        panel.transform.localPosition = panelpos;
        panel.clipOffset = paneloffset;
    }

    public string GetSearchWords()
    {
        // Returns the input's label text rather than its value, or an empty string when nothing is
        // typed.
        if (input_Search.value.Length > 0)
        {
            return lb_searchWords.text;
        }
        return string.Empty;
    }
    public void RefreshDeclaration(string str)
    {
        // Uses NGUI color tags: a highlighted prefix followed by the text in grey.
        lb_declaration.text = "[ffb30f]公會宗旨：[d6d6d6]" + str;
    }

    public void SelectItem(int index)
    {
        // index is a row position, not a list index. It is matched against each row's item number
        // over the count of whichever list is showing.
        if (m_bSearch)
        {
            for (int i = 0; i < sdGuildManager.Instance.m_guildFoundlist.Count; ++i)
            {
                Transform item = tran_viewpanel.FindChild("item" + i.ToString());

                if (item != null)
                {
                    GameObject select = item.FindChild("Sprite_select").gameObject;
                    select.SetActive(i == index);
                }
            }
        }
        else
        {
            for (int i = 0; i < sdGuildManager.Instance.m_guildlist.Count; ++i)
            {
                Transform item = tran_viewpanel.FindChild("item" + i.ToString());

                if (item != null)
                {
                    GameObject select = item.FindChild("Sprite_select").gameObject;
                    select.SetActive(i == index);
                }
            }
        }
    }



}
