/*
 * Click handler shared by several buttons in the title window, which picks its action from the
 * GameObject's name: close the window, use a title, or select an obtained or unobtained item.
 * Selecting highlights the clicked item, shows its details and records its id in sdRoleTitleMgr.
 * The use action reads those ids to decide what to send to the server, and it asks for
 * confirmation before replacing a title already in use.
 */
using System;
using System.Collections;
using UnityEngine;

public class sdRoleTitleUseButton : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// The unobtained check must come first, because "UnObtTitleItem" also contains "ObtTitleItem"
    /// and would otherwise take the obtained branch.
    /// </summary>
    void OnClick()
    {
        if (gameObject.name == "btnRoleTitleClose")
        {
            Close_OnClick(gameObject);
        }
        else if (gameObject.name == "btnTitle")
        {
            Use_OnClick(gameObject);
        }
        else if (gameObject.name.Contains("UnObtTitleItem"))
        {
            SelectUnObtRoleTitle();
        }
        else if (gameObject.name.Contains("ObtTitleItem"))
        {
            SelectObtRoleTitle();
        }
    }

    // 关闭称号界面
    void Close_OnClick(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowRoleTitleWnd(false);
    }

    void Use_Confirm()
    {

    }

    //使用称号
    void Use_OnClick(GameObject obj)
    {
        GameObject roleTitle = Singleton<sdUICharacter>.Instance.roleTitleWnd;
        if (roleTitle != null)
        {
            sdRoleTitleWnd roleTitleWnd = roleTitle.GetComponent<sdRoleTitleWnd>();
            if (roleTitleWnd)
            {
                // With only an unobtained title selected, its id is sent. An obtained title that
                // is already in use sends 0. Another obtained title is sent directly, or after a
                // confirm dialog if a different title is in use. For example, with 3 in use and
                // obtained 3 selected, the request carries 0; with nothing selected, nothing is
                // sent.
                int id = -1;
                if (Singleton<sdRoleTitleMgr>.Instance.curObtSelectId == -1 &&
                    Singleton<sdRoleTitleMgr>.Instance.curUnObtSelectId != -1)
                {
                    id = Singleton<sdRoleTitleMgr>.Instance.curUnObtSelectId;
                }

                if (Singleton<sdRoleTitleMgr>.Instance.curObtSelectId != -1)
                {
                    if (Singleton<sdRoleTitleMgr>.Instance.curObtSelectId !=
                        Singleton<sdRoleTitleMgr>.Instance.curUsedId)
                    {
                        id = Singleton<sdRoleTitleMgr>.Instance.curObtSelectId;
                        if (Singleton<sdRoleTitleMgr>.Instance.curUsedId != -1)
                        {
                            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(
                                "使用新的稱號將取消舊稱號，是否使用？", Use_Change_Confirm, null, 0, -710f);
                            // Returns here so nothing is sent until the dialog's confirm callback
                            // runs.
                            return;
                        }
                    }
                    else
                    {
                        id = 0;
                    }
                }

                if (id != -1)
                {
                    sdActorMsg.Send_CS_TITLE_USE_TITLE_REQ(id);
                }
            }
        }
    }

    void Use_Change_Confirm()
    {

        // Reads the selection when confirmed, not when the dialog opened.
        sdActorMsg.Send_CS_TITLE_USE_TITLE_REQ(Singleton<sdRoleTitleMgr>.Instance.curObtSelectId);
    }

    // Update is called once per frame
    void Update()
    {

    }

    //选择角色称号
    public void SelectObtRoleTitle()
    {
        // Acts only for items placed directly under the "ObTitleList" container.
        if (gameObject.transform.parent != null && gameObject.transform.parent.name == "ObTitleList")
        {
            sdUIRoleTitleIcon sdRoleTitle = gameObject.GetComponent<sdUIRoleTitleIcon>();

            GameObject roleTitle = Singleton<sdUICharacter>.Instance.roleTitleWnd;
            if (roleTitle != null)
            {
                sdRoleTitleWnd roleTitleWnd = roleTitle.GetComponent<sdRoleTitleWnd>();
                // Clears the highlight on every unobtained item; the casts require the window's
                // list values to be sdUIRoleTitleIcon.
                IDictionaryEnumerator UnObt_it = roleTitleWnd.m_UnObtTitleList.GetEnumerator();
                while (UnObt_it.MoveNext())
                {
                    sdUIRoleTitleIcon item = (sdUIRoleTitleIcon)(UnObt_it.Value);
                    item.SetSelectItem(false);
                }

                IDictionaryEnumerator Ob_it = roleTitleWnd.m_ObtTitleList.GetEnumerator();
                while (Ob_it.MoveNext())
                {
                    sdUIRoleTitleIcon item = (sdUIRoleTitleIcon)(Ob_it.Value);
                    // Only the item whose id matches the clicked one stays highlighted.
                    item.SetSelectItem(item.TitleId == sdRoleTitle.TitleId);
                    if (item.TitleId == sdRoleTitle.TitleId)
                    {
                        // Passes false when the selected title is the one in use and true
                        // otherwise.
                        if(Singleton<sdRoleTitleMgr>.Instance.curUsedId == sdRoleTitle.TitleId)
                        {
                            roleTitleWnd.RefreshUseButton(false);
                        }
                        else
                        {
                            roleTitleWnd.RefreshUseButton(true);
                        }
                        // Marks the matched obtained item with state 1 before its details are
                        // shown.
                        item.TitleState = 1;
                        roleTitleWnd.RefreshTitleDetailInfo(item);
                        Singleton<sdRoleTitleMgr>.Instance.curUnObtSelectId = -1;
                        Singleton<sdRoleTitleMgr>.Instance.curObtSelectId = item.TitleId;
                    }
                }
            }
        }
    }

    public void SelectUnObtRoleTitle()
    {
        // Acts only for items placed directly under "UnObtTitleList"; the use button is refreshed
        // with true for any unobtained selection.
        if (gameObject.transform.parent != null && gameObject.transform.parent.name == "UnObtTitleList")
        {
            sdUIRoleTitleIcon sdRoleTitle = gameObject.GetComponent<sdUIRoleTitleIcon>();

            GameObject roleTitle = Singleton<sdUICharacter>.Instance.roleTitleWnd;
            if (roleTitle != null)
            {
                sdRoleTitleWnd roleTitleWnd = roleTitle.GetComponent<sdRoleTitleWnd>();
                IDictionaryEnumerator Ob_it = roleTitleWnd.m_ObtTitleList.GetEnumerator();
                roleTitleWnd.RefreshUseButton(true);
                while (Ob_it.MoveNext())
                {
                    sdUIRoleTitleIcon item = (sdUIRoleTitleIcon)(Ob_it.Value);
                    item.SetSelectItem(false);
                }

                IDictionaryEnumerator UnObt_it = roleTitleWnd.m_UnObtTitleList.GetEnumerator();

                while (UnObt_it.MoveNext())
                {
                    sdUIRoleTitleIcon item = (sdUIRoleTitleIcon)(UnObt_it.Value);
                    item.SetSelectItem(item.TitleId == sdRoleTitle.TitleId);
                    // State 0 is written to every unobtained item, not just the matched one.
                    item.TitleState = 0;
                    if (item.TitleId == sdRoleTitle.TitleId)
                    {
                        roleTitleWnd.RefreshTitleDetailInfo(item);
                        // The obtained selection is reset, so Use_OnClick takes the unobtained id.
                        Singleton<sdRoleTitleMgr>.Instance.curObtSelectId = -1;
                        Singleton<sdRoleTitleMgr>.Instance.curUnObtSelectId = item.TitleId;
                    }
                }

            }
        }
    }
}
