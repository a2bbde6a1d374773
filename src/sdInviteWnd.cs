/*
 * Shows a scrolling list of online guild members that can be invited, built from
 * sdGuildManager.m_memberList. Open sets up the buttons for the invite type, fills the list for
 * the list type and stores that type. After that, each RefreshMember event rebuilds the list, but
 * only when the stored type is 0. Rows are children named item0, item1 and so on under the drag
 * panel. They are cloned from the hidden item0 template and reused across rebuilds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class sdInviteWnd : MonoBehaviour
{
    GameObject m_btnfri;
    GameObject m_btnguild;
    Transform m_Panel;
    GameObject m_template;
    int m_nType;
    void Awake()
    {
        // Children are found by fixed names, so the prefab must contain dragpanel/item0, btn_fri,
        // btn_guild, btn_fpetclose and sp_grey; a missing one throws here. Both the close button
        // and the grey backdrop close the window.
        m_Panel = transform.gameObject.transform.FindChild("dragpanel");
        m_template = m_Panel.FindChild("item0").gameObject;
        m_template.SetActive(false);
        m_btnfri = transform.gameObject.transform.FindChild("btn_fri").gameObject;
        m_btnguild = transform.gameObject.transform.FindChild("btn_guild").gameObject;
        GameObject closebtn = transform.gameObject.transform.FindChild("btn_fpetclose").gameObject;
        UIEventListener.Get(closebtn).onClick = this.Close_Click;
        GameObject grey = transform.gameObject.transform.FindChild("sp_grey").gameObject;
        UIEventListener.Get(grey).onClick = this.Close_Click;

        Singleton<sdGuildManager>.Instance.RefreshMember += this.RefreshGuildMember;
    }

    void RefreshGuildMember()
    {
        // Unity's overloaded equality is true for a destroyed component, so an event that arrives
        // after the window is destroyed returns here.
        if (this == null) return;
        if (m_nType == 0) ShowGuildMember();
    }
    public void Close_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowInviteWnd(false, 0, 0, -20);
    }
    /// <summary>
    /// Comparison for List.Sort, where a negative result puts item first. Higher level comes first,
    /// and at equal level higher attack comes first. Equal level and attack return 0.
    /// </summary>
    static int OnSortGuild(stGuildMember item, stGuildMember compare)
    {
        if (item.level > compare.level)
            return -1;
        else if (item.level < compare.level)
            return 1;

        if (item.attack > compare.attack)
            return -1;
        else if (item.attack < compare.attack)
            return 1;

        return 0;
    }
    public void ShowGuildMember()
    {
        if (this == null) return;
        List<stGuildMember> vec = new List<stGuildMember>();
        foreach (stGuildMember info in Singleton<sdGuildManager>.Instance.m_memberList)
        {
            if (info.bOnline == 1)
                vec.Add(info);
        }
        vec.Sort(OnSortGuild);
        // idx counts only the rows shown, so skipped members leave no gaps. For members A, B, C
        // where B is the player, A goes to item0 and C to item1.
        int idx = 0;
        for (int i = 0; i < vec.Count; i++)
        {
            bool bskip = false;
            // A member is skipped if it is the main character, is already in the current team, or
            // fails CheckGuildWarlevel for its level.
            if (vec[i].RoleID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID) bskip = true;
            for (int j = 0; j < Singleton<sdTeamMgr>.Instance.CurTeamNum; j++)
                if (vec[i].RoleID == Singleton<sdTeamMgr>.Instance.teamerInfo[j].m_BaseInfo.m_DBID)
                {
                    bskip = true;
                    break;
                }

            if (!Singleton<sdGuildManager>.Instance.CheckGuildWarlevel(vec[i].level))
                bskip = true;
            if (bskip) continue;
            // Existing rows are found by name and reused. Only missing rows are cloned from the
            // template, copying its scale and rotation.
            Transform t = m_Panel.FindChild("item" + idx.ToString());
            if (t == null)
            {
                GameObject obj = GameObject.Instantiate(m_template) as GameObject;
                obj.transform.parent = m_Panel;
                obj.transform.localScale = m_template.transform.localScale;
                obj.transform.localRotation = m_template.transform.localRotation;
                obj.name = "item" + idx.ToString();
                t = obj.transform;
            }
            t.gameObject.SetActive(true);
            Vector3 loction = m_template.transform.localPosition;
            // Rows stack downward 130 units apart, starting from the template's position, so item2
            // sits 260 below item0.
            loction.y -= 130 * idx;
            t.localPosition = loction;
            sdFriendIcon icon = t.GetComponent<sdFriendIcon>();
            sdFriend info = new sdFriend();
            stGuildMember pInfo = vec[i];
            info.name = pInfo.name;
            info.level = pInfo.level.ToString();
            info.job = pInfo.job;
            info.power = pInfo.attack.ToString();
            info.gender = pInfo.gender;
            info.color = pInfo.color;
            info.hairStyle = pInfo.hairStyle;
            info.isOnline = pInfo.bOnline == 1 ? true : false;
            icon.SetInfo(info);
            idx++;
        }
        // Rows past the last one shown are deactivated rather than destroyed, so a later rebuild
        // can reuse them.
        for (; idx < m_Panel.childCount; idx++)
        {
            Transform t = m_Panel.FindChild("item" + idx.ToString());
            if (t != null)
                t.gameObject.SetActive(false);
        }
    }

    public void Open(int inviteType, int type)
    {
        switch(inviteType)
        {
            case 0:
                {
                    m_btnfri.SetActive(false);
                    m_btnguild.SetActive(true);
                    // For invite type 0, only the guild button is shown, moved to x = -180 with
                    // its y and z kept. Other invite types leave both buttons unchanged.
                    m_btnguild.transform.localPosition = new Vector3(-180, m_btnguild.transform.localPosition.y, m_btnguild.transform.localPosition.z);
                }
                break;
        }
        switch(type)
        {
            case 0:
                {
                    ShowGuildMember();
                    m_btnguild.GetComponent<sdRadioButton>().Active(true);
                }
                break;
        }
        // The scroll view is reset after filling. m_nType is stored last; RefreshGuildMember reads
        // it to decide whether member updates rebuild the list.
        m_Panel.GetComponent<UIScrollView>().ResetPosition();
        m_nType = type;
    }
}
