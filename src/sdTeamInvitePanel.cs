/*
 * Lists pending team invites from sdTeamMgr and registers itself with sdTeamMgr in Awake. ShowWnd
 * reuses pooled sdInviteIcon rows, cloning copyItem 90 units lower for each new row. It hides rows
 * beyond the invite count and then activates the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class sdTeamInvitePanel : MonoBehaviour
{
    public GameObject copyItem;
    private List<sdInviteIcon> copyList = new List<sdInviteIcon>();

    /// <summary>
    /// The reference is set only once Awake has run, which requires the object to have been active
    /// at least once.
    /// </summary>
    void Awake()
    {
        Singleton<sdTeamMgr>.Instance.invitePanel = this;
    }

    public void ShowWnd()
    {
        List<TeamInvite> invites = Singleton<sdTeamMgr>.Instance.GetAllInvite();

        int count = invites.Count;
        int i = 0;
        for (; i < count; i++)
        {
            if (i == copyList.Count)
            {
                GameObject copy = Object.Instantiate(copyItem) as GameObject;
                copy.transform.parent = copyItem.transform.parent;
                copy.transform.localScale = copyItem.transform.localScale;
                Vector3 pos = copyItem.transform.localPosition;
                pos.y -= 90 * i;
                copy.transform.localPosition = pos;
                copy.SetActive(true);

                sdInviteIcon ico = copy.GetComponent<sdInviteIcon>();
                ico.SetInfo(invites[i]);
                copyList.Add(ico);
            }
            else
            {
                copyList[i].SetInfo(invites[i]);
            }
            copyList[i].gameObject.SetActive(true);
        }

        // Rows from a longer earlier invite list are hidden, not destroyed, for reuse on the next
        // call.
        for (; i < copyList.Count; i++)
        {
            copyList[i].gameObject.SetActive(false);
        }

        gameObject.SetActive(true);
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }
}
