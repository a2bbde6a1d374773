/*
 * Shows a vertical list of reward rows, one per mission in a main-task mission list held by
 * ActivityOnline. Awake finds the scroll panel, hides the first row to use as a cloning template,
 * wires the close handlers and records the panel's starting scroll state. Refresh reuses or clones
 * a row for each mission, fills in its rewards, day badge and claim button state, then scrolls
 * toward the claimable row. Clicking a claim button maps the row name back to a mission index and
 * requests the reward only when that mission is active.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewServerAwardWnd : MonoBehaviour
{
    /// <summary>
    /// The row named item0. It is the template for cloned rows and is also reused as row 0 in
    /// Refresh, so it sets the layout origin for every row.
    /// </summary>
    private GameObject m_template;
    private Transform m_panel;
    /// <summary>
    /// Panel y and clip offset y captured in Awake. SetPosition scrolls relative to these, so
    /// repeated calls do not add up.
    /// </summary>
    private int m_panelStartY;
    private int m_ClipOffsetY;
    /// <summary>
    /// Row spacing in pixels. It is used both to stack rows and to scroll by whole rows.
    /// </summary>
    private int ms_posY = 125;

    void Awake()
    {
        // The window is found by its instantiated clone name, so the prefab instance must keep
        // that name.
        GameObject wndRoot = GameObject.Find("NewServerAwardWnd(Clone)");
        m_panel = wndRoot.transform.FindChild("Scroll View");
        m_template = m_panel.FindChild("item0").gameObject;
        m_template.SetActive(false);

        GameObject closeBtn = wndRoot.transform.FindChild("FullscreenFrame/Sprite_close").gameObject;
        UIEventListener.Get(closeBtn).onClick = Close_OnClick;

        GameObject greyBg = wndRoot.transform.FindChild("FullscreenFrame/bg_grey").gameObject;
        UIEventListener.Get(greyBg).onClick = Close_OnClick;

        m_panelStartY = (int)m_panel.localPosition.y;
        m_ClipOffsetY = (int)m_panel.gameObject.GetComponent<UIPanel>().clipOffset.y;
    }

    public void Refresh(bool bResetposition)
    {
        // Nothing is drawn until ActivityOnline holds a mission list under the new-server award
        // task id.
        if (!Singleton<ActivityOnline>.Instance.Maintask.ContainsKey(ActivityOnline.ms_newSrvAwardTaskID))
        {
            return;
        }

        // Highest row index found finished or active so far. Rows are scanned in order, so it
        // reflects only the rows above the current one.
        int lastReachedIndex = -1;
        List<MissionPanel2.MissionInfo> missions = Singleton<ActivityOnline>.Instance.Maintask[ActivityOnline.ms_newSrvAwardTaskID] as List<MissionPanel2.MissionInfo>;
        // Stays 0 when no row is active, so the list then scrolls to the top.
        int focusIndex = 0;

        for (int i = 0; i < missions.Count; i++)
        {
            Mission mission = sdConfDataMgr.Instance().m_missionDB[missions[i].missionId] as Mission;

            // Rows persist between refreshes: an existing child named item{i} is reused, otherwise
            // the template is cloned. For i = 0 this finds the template itself, which is then
            // activated.
            Transform itemTrans = m_panel.FindChild("item" + i);
            GameObject item = null;
            if (itemTrans != null)
            {
                item = itemTrans.gameObject;
            }
            else
            {
                item = Instantiate(m_template) as GameObject;
                item.transform.parent = m_panel;
                item.transform.localRotation = Quaternion.identity;
                item.transform.localScale = Vector3.one;
                item.name = "item" + i;
            }

            Vector3 templatePos = m_template.transform.localPosition;
            // Each row sits one spacing below the template; for example, row 3 is placed at
            // template y minus 375.
            item.transform.localPosition = new Vector3(templatePos.x, templatePos.y - i * ms_posY, templatePos.z);
            item.SetActive(true);

            sdItemIcon_1[] rewards = new sdItemIcon_1[3];
            for (int k = 0; k < rewards.Length; k++)
            {
                rewards[k] = item.transform.FindChild("reward" + k.ToString()).GetComponent<sdItemIcon_1>();
            }

            // A reward slot is shown only when its configured item id is non-zero.
            if (mission.r0_ItemID != 0)
            {
                rewards[0].gameObject.SetActive(true);
                rewards[0].SetInfo((ulong)mission.r0_ItemID, mission.r0_Count);
            }
            else
            {
                rewards[0].gameObject.SetActive(false);
            }

            if (mission.r1_ItemID != 0)
            {
                rewards[1].gameObject.SetActive(true);
                rewards[1].SetInfo((ulong)mission.r1_ItemID, mission.r1_Count);
            }
            else
            {
                rewards[1].gameObject.SetActive(false);
            }

            if (mission.r2_ItemID != 0)
            {
                rewards[2].gameObject.SetActive(true);
                rewards[2].SetInfo((ulong)mission.r2_ItemID, mission.r2_Count);
            }
            else
            {
                rewards[2].gameObject.SetActive(false);
            }

            UISprite daySprite = item.transform.FindChild("Sprite_left_bg/Sprite_day").GetComponent<UISprite>();
            daySprite.spriteName = "xfn0" + (i + 1).ToString();

            UISprite dayBg = item.transform.FindChild("Sprite_left_bg/Sprite_day_bg").GetComponent<UISprite>();
            // The third and seventh rows (indices 2 and 6) use the larger day background and show
            // the extra second background. Other rows hide it, so a reused row loses it again.
            if (i == 2 || i == 6)
            {
                dayBg.spriteName = "xf2";
                dayBg.width = 102;
                dayBg.height = 96;

                UISprite dayBg2 = item.transform.FindChild("Sprite_left_bg/Sprite_day_bg2").GetComponent<UISprite>();
                dayBg2.spriteName = (i == 2) ? "xf9" : "xf10";
                dayBg2.gameObject.SetActive(true);

                daySprite.gameObject.transform.localPosition = new Vector3(-1f, -6f, 0f);
            }
            else
            {
                dayBg.spriteName = "xf1";
                dayBg.width = 80;
                dayBg.height = 78;

                item.transform.FindChild("Sprite_left_bg/Sprite_day_bg2").gameObject.SetActive(false);

                daySprite.gameObject.transform.localPosition = new Vector3(-3f, -13f, 0f);
            }

            GameObject getBtn = item.transform.FindChild("btn_get").gameObject;
            // Assigning replaces the previous handler, so refreshing does not stack click
            // callbacks.
            UIEventListener.Get(getBtn).onClick = Get_OnClick;
            GameObject boughtSprite = item.transform.FindChild("Sprite_bought").gameObject;
            GameObject tipFx = getBtn.transform.FindChild("Fx_Tishi06").gameObject;

            // A finished row swaps its button for the claimed marker and counts as reached.
            if (missions[i].bFinished)
            {
                getBtn.SetActive(false);
                boughtSprite.SetActive(true);
                lastReachedIndex = Mathf.Max(lastReachedIndex, i);
            }
            else
            {
                getBtn.SetActive(true);
                boughtSprite.SetActive(false);

                UISprite word = getBtn.transform.FindChild("word").GetComponent<UISprite>();
                UISprite background = getBtn.transform.FindChild("Background").GetComponent<UISprite>();

                // An active, unfinished mission is claimable: it gets the highlighted button and
                // tip effect and becomes the scroll focus. If several rows are active, the last
                // one wins.
                if (missions[i].isActive)
                {
                    lastReachedIndex = Mathf.Max(lastReachedIndex, i);

                    word.spriteName = "xf4";
                    word.width = 70;
                    word.height = 32;

                    background.spriteName = "btn_2";
                    tipFx.SetActive(true);
                    focusIndex = i;
                }
                else
                {
                    tipFx.SetActive(false);
                    background.spriteName = "btn_2d";

                    // The row right after the last reached row gets a different label. For
                    // example, with rows 0 and 1 finished, row 2 gets one label and rows 3 onward
                    // get the other.
                    word.spriteName = (lastReachedIndex + 1 == i) ? "xf5" : "xf7";
                    word.width = 108;
                    word.height = 32;
                }
            }
        }

        SetPosition(focusIndex, missions.Count);
    }

    /// <summary>
    /// Scrolls so the focus row is near the top. The first three rows clamp to 0, and the last four
    /// clamp to nTotal - 4 so the list stays bottom-aligned. With 7 rows, focus 1 becomes 0 and
    /// focus 5 becomes 3; the panel then moves up 375 while the clip offset moves down 375, so the
    /// clip window stays put while the content shifts.
    /// </summary>
    void SetPosition(int index, int nTotal)
    {
        if (m_panel == null)
        {
            return;
        }

        if (index >= 0 && index <= 2)
        {
            index = 0;
        }
        else if (index >= nTotal - 4 && index < nTotal)
        {
            index = nTotal - 4;
        }

        m_panel.localPosition = new Vector3(m_panel.localPosition.x, m_panelStartY + index * ms_posY, m_panel.localPosition.z);

        UIPanel panel = m_panel.gameObject.GetComponent<UIPanel>();
        Vector2 clipOffset = panel.clipOffset;
        panel.clipOffset = new Vector2(clipOffset.x, (float)(m_ClipOffsetY - index * ms_posY));
    }

    void Get_OnClick(GameObject obj)
    {
        if (!Singleton<ActivityOnline>.Instance.Maintask.ContainsKey(ActivityOnline.ms_newSrvAwardTaskID))
        {
            return;
        }

        // The button's parent is the row named item{n`}`; dropping the four-character prefix gives
        // n. This depends on btn_get being a direct child of the row.
        string itemName = obj.transform.parent.gameObject.name;
        int index = int.Parse(itemName.Substring(4));

        List<MissionPanel2.MissionInfo> missions = Singleton<ActivityOnline>.Instance.Maintask[ActivityOnline.ms_newSrvAwardTaskID] as List<MissionPanel2.MissionInfo>;
        // The list is read again at click time, and indices outside it are ignored.
        if (index >= 0 && index < missions.Count)
        {
            if (missions[index].isActive)
            {
                sdMissionMsg.Send_CS_GET_MAIN_TASK_REWARD_REQ(missions[index].missionId);
            }
            else
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("cantget"), MSGCOLOR.Yellow);
            }
        }
    }

    void Close_OnClick(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowNewServerAward(false);
    }
}
