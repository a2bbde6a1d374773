/*
 * Runs the fund purchase window. Fund state comes from the ActivityOnline fund list and prices and
 * levels come from the funds config table; both are matched each time against
 * ActivityOnline.ms_newSrvFundID. Awake caches the panel, the template row, the top item and the
 * tick label, so it must run before Refresh or Update use them. Refresh calls RefreshTopItem
 * first, which sets bBought before the reward rows are built. Award_OnClick finds a row through
 * the item{i} names that Refresh gives, and the buy and claim handlers only send requests.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class sdFundWnd : MonoBehaviour {
    //滾動列表模板
    GameObject m_template;
    //滾動版
    Transform m_panel;
    Transform m_topItem;
    UILabel m_lbTick;
    /// <summary>
    /// Set true by RefreshTopItem when the fund entry has m_HasBuy == 1; Refresh reads it to pick
    /// each row's button look.
    /// </summary>
    bool bBought = false;
    /// <summary>
    /// Mission IDs in display order as built by Refresh; row i shows m_lstID[i], and Award_OnClick
    /// maps a clicked row back through this list.
    /// </summary>
    List<int> m_lstID = new List<int>();
    string timestr = string.Empty;
    string str = string.Empty;

    void Awake() {
        GameObject FundWnd = GameObject.Find("FundWnd(Clone)");
        m_panel = FundWnd.transform.FindChild("Scroll View");
        m_template = m_panel.FindChild("item0").gameObject;
        // Because the template is named item0, Refresh finds it by that name and reuses it as the
        // first row instead of cloning it.
        m_template.SetActive(false);
        GameObject sprite = FundWnd.transform.FindChild("FullscreenFrame/Sprite_close").gameObject;
        UIEventListener.Get(sprite).onClick = this.Close_OnClick;                    // 關閉按鈕鼠標點擊響應事件
        GameObject frame = FundWnd.transform.FindChild("FullscreenFrame/frame_bg").gameObject;
        UIEventListener.Get(frame).onClick = this.Close_OnClick;                     // 全屏界面的frame_bg
        m_topItem = FundWnd.transform.FindChild("topitem");
        m_lbTick = m_topItem.FindChild("Label_tick").GetComponent<UILabel>();
        GameObject btnBuy = m_topItem.FindChild("Sprite_bg/btn_get").gameObject;
        UIEventListener.Get(btnBuy).onClick = this.Buy_OnClick;                      // 購買按鈕
    }

    void Close_OnClick(GameObject obj) {
        Singleton<sdUICharacter>.Instance.ShowFundWnd(false);
    }

    /// <summary>
    /// Runs only as the OK callback of the dialog that Buy_OnClick opens, and sends the purchase
    /// request for the current fund ID.
    /// </summary>
    void Buy_Confirm() {
        sdActGameMsg.Send_CS_FUND_BUY_FUND_REQ(ActivityOnline.ms_newSrvFundID);
    }

    /// <summary>
    /// If the current fund is already bought, a message is shown. Otherwise its CostCash from the
    /// funds config goes into an OK/Cancel dialog. With no list entry or no config row for the
    /// fund, the click does nothing.
    /// </summary>
    void Buy_OnClick(GameObject obj) {
        for (int i = 0; i < Singleton<ActivityOnline>.Instance.m_fundlst.Count; i++) {
            CliProto.SFundInfo info = Singleton<ActivityOnline>.Instance.m_fundlst[i];
            if (info.m_FundID == ActivityOnline.ms_newSrvFundID) {
                if (info.m_HasBuy == 1) { // 已經購買過該基金！
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("您已經購買過該基金！", MSGCOLOR.Yellow);
                    return;
                } else {
                    sdHashtable troopCfg = sdConfDataMgr.Instance().GetTable("dmdslevelcardconfig.funds");
                    if (troopCfg.ContainsKey(ActivityOnline.ms_newSrvFundID)) {
                        sdHashtable item = troopCfg[ActivityOnline.ms_newSrvFundID] as sdHashtable;
                        int costCash = (int)item["CostCash"];
                        Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("您是否花費" + costCash.ToString() + "流通鑽石購買該基金？", Buy_Confirm);
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Builds day, hour and minute parts, skipping any part that is zero, and never shows seconds.
    /// Example: 90061 gives 1天, leaves 3661, then gives 1時, leaves 61, then gives 1分, so the result
    /// is "1天1時1分". Any value of 59 or less gives an empty string.
    /// </summary>
    void GetTick(int nSecond) {
        timestr = string.Empty;
        if (nSecond >= 24 * 3600) {
            int day = nSecond / 24 / 3600;
            timestr += day.ToString() + "天";
            nSecond -= 24 * 3600 * day;
        }

        if (nSecond >= 3600) {
            int hour = nSecond / 3600;
            timestr += hour.ToString() + "時";
            nSecond -= 3600 * hour;
        }

        if (nSecond >= 60) {
            int minute = nSecond / 60;
            timestr += minute.ToString() + "分";
        }
    }

    /// <summary>
    /// Runs every frame while the fund is unbought. If m_DiffBegin &gt; 0 it counts down to the
    /// start of the sale. If only m_DiffEnd &gt; 0 it shows the time left to buy. Once both are
    /// zero or below it closes the window. For a bought fund the label is left as RefreshTopItem
    /// set it.
    /// </summary>
    void Update() {
        for (int i = 0; i < Singleton<ActivityOnline>.Instance.m_fundlst.Count; i++) {
            CliProto.SFundInfo info = Singleton<ActivityOnline>.Instance.m_fundlst[i];
            if (info.m_FundID == ActivityOnline.ms_newSrvFundID) {
                if (info.m_HasBuy == 0) {
                    if (info.m_DiffBegin > 0) {
                        GetTick(info.m_DiffBegin);
                        str = timestr + "後可購買，購買後永久有效！";
                        m_lbTick.text = str;
                    } else if (info.m_DiffEnd > 0) {
                        GetTick(info.m_DiffEnd);
                        str = "剩餘" + timestr + "可購買，購買後永久有效！";
                        m_lbTick.text = str;
                    } else {
                        Singleton<sdUICharacter>.Instance.ShowFundWnd(false);
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Uses the current fund's config entry to set the VIP and cost text and the buy button sprite:
    /// btn_2d when bought, btn_3 otherwise.
    /// </summary>
    void RefreshTopItem() {
        sdHashtable troopCfg = sdConfDataMgr.Instance().GetTable("dmdslevelcardconfig.funds");
        if (troopCfg.ContainsKey(ActivityOnline.ms_newSrvFundID)) {
            sdHashtable item = troopCfg[ActivityOnline.ms_newSrvFundID] as sdHashtable;
            int viplevel = (int)item["VIPLevel"];
            int costCash = (int)item["CostCash"];

            UILabel label_cost1 = m_topItem.FindChild("Sprite_bg/Sprite/Label_cost1").GetComponent<UILabel>();
            label_cost1.text = "VIP" + viplevel.ToString() + "及以上可花費" + costCash.ToString();

            UILabel label_cost2 = m_topItem.FindChild("Sprite_bg/Sprite/Label_cost2").GetComponent<UILabel>();
            label_cost2.text = "購買";

            Transform sprite_cost = m_topItem.FindChild("Sprite_bg/Sprite/Sprite_cost");
            // Puts the cost icon 4 units past the end of the first label, and the second label 57
            // units (60 - 3) past the icon. Example: a label at x 0 with width 200 puts the icon
            // at 204 and the second label at 261.
            sprite_cost.localPosition = new Vector3(label_cost1.transform.localPosition.x + label_cost1.width + 4f, sprite_cost.localPosition.y, sprite_cost.localPosition.z);
            label_cost2.transform.localPosition = new Vector3(sprite_cost.localPosition.x + 60f - 3f, label_cost2.transform.localPosition.y, label_cost2.transform.localPosition.z);

            for (int i = 0; i < Singleton<ActivityOnline>.Instance.m_fundlst.Count; i++) {
                if (Singleton<ActivityOnline>.Instance.m_fundlst[i].m_FundID == ActivityOnline.ms_newSrvFundID) {
                    GameObject btnGet = m_topItem.FindChild("Sprite_bg/btn_get").gameObject;
                    UISprite btnGet_Sprite = btnGet.transform.FindChild("Background").GetComponent<UISprite>();
                    btnGet_Sprite.spriteName = Singleton<ActivityOnline>.Instance.m_fundlst[i].m_HasBuy == 1 ? "btn_2d" : "btn_3";
                    break;
                }
            }
        } else {
            Debug.Log("sdFundWnd RefreshTopItem error");
        }

        // This part runs even when the config entry is missing. A bought fund sets bBought and
        // shows a fixed message. Otherwise Update is called directly, so the countdown appears at
        // once instead of on the next frame.
        for (int i = 0; i < Singleton<ActivityOnline>.Instance.m_fundlst.Count; i++) {
            CliProto.SFundInfo info = Singleton<ActivityOnline>.Instance.m_fundlst[i];
            if (info.m_FundID == ActivityOnline.ms_newSrvFundID) {
                if (info.m_HasBuy == 1) {
                    bBought = true;
                    m_lbTick.text = "基金購買後永久有效，努力升級領取超值獎勵吧！";
                } else {
                    Update();
                }
                break;
            }
        }
    }

    // 刷新界面
    public void Refresh() {
        Singleton<ActivityOnline>.Instance.m_bHasOpenFundWnd = true;
        RefreshTopItem();

        Hashtable Maintask = Singleton<ActivityOnline>.Instance.Maintask;
        // With no entry for the fund task type, no rows are touched and the rows from before stay
        // as they were.
        if (Maintask.ContainsKey(ActivityOnline.ms_fundTaskType)) {
            List<MissionPanel2.MissionInfo> info = Singleton<ActivityOnline>.Instance.Maintask[ActivityOnline.ms_fundTaskType] as List<MissionPanel2.MissionInfo>;
            m_lstID.Clear();
            int count = 0;

            // Unfinished missions whose cd00 is at most the character level go to the front in
            // their original order, and count records how many there are. Finished missions and
            // those above the level are appended. Example: at level 30, A(finished), B(cd00 20),
            // C(cd00 40), D(cd00 25) become B, D, A, C with count 2.
            for (int i = 0; i < info.Count; i++) {
                if (info[i].cd01 == ActivityOnline.ms_newSrvFundID) {
                    if (!sdConfDataMgr.Instance().m_missionDB.ContainsKey(info[i].missionId))
                        continue;

                    if (info[i].bFinished) {
                        m_lstID.Add(info[i].missionId);
                    } else if (info[i].cd00 <= Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level) {
                        m_lstID.Insert(count, info[i].missionId);
                        count++;
                    } else {
                        m_lstID.Add(info[i].missionId);
                    }
                }
            }

            for (int i = 0; i < m_lstID.Count; i++) {
                if (!sdConfDataMgr.Instance().m_missionDB.ContainsKey(m_lstID[i]))
                    continue;

                Mission task = sdConfDataMgr.Instance().m_missionDB[m_lstID[i]] as Mission;

                // Existing rows, including the template item0, are reused by name, and only
                // missing rows are cloned. Each row sits 180 units below the one before, so row 2
                // is at the template's y minus 360.
                Transform tf = m_panel.FindChild("item" + i);
                GameObject go;
                if (tf != null) {
                    go = tf.gameObject;
                } else {
                    go = Instantiate(m_template) as GameObject;
                    go.transform.parent = m_panel;
                    go.transform.localRotation = Quaternion.identity;
                    go.transform.localScale = Vector3.one;
                    go.name = "item" + i;
                }
                go.transform.localPosition = new Vector3(m_template.transform.localPosition.x, m_template.transform.localPosition.y - i * 180, m_template.transform.localPosition.z);
                go.SetActive(true);
                // The three reward slots are named reward0 to reward2, and a slot whose item ID is
                // 0 is hidden.
                sdItemIcon_1[] icon = new sdItemIcon_1[3];
                for (int k = 0; k < icon.Length; k++) {
                    icon[k] = go.transform.FindChild("reward" + k.ToString()).GetComponent<sdItemIcon_1>();
                }

                if (task.r0_ItemID != 0) {
                    icon[0].gameObject.SetActive(true);
                    icon[0].SetInfo((ulong)task.r0_ItemID, task.r0_Count);
                } else {
                    icon[0].gameObject.SetActive(false);
                }
                if (task.r1_ItemID != 0) {
                    icon[1].gameObject.SetActive(true);
                    icon[1].SetInfo((ulong)task.r1_ItemID, task.r1_Count);
                } else {
                    icon[1].gameObject.SetActive(false);
                }
                if (task.r2_ItemID != 0) {
                    icon[2].gameObject.SetActive(true);
                    icon[2].SetInfo((ulong)task.r2_ItemID, task.r2_Count);
                } else {
                    icon[2].gameObject.SetActive(false);
                }
                UILabel levelLabel = go.transform.FindChild("Label_level").GetComponent<UILabel>();
                levelLabel.text = task.TaskDecription0;
                
                GameObject btnGet = go.transform.FindChild("btn_get").gameObject;
                UIEventListener.Get(btnGet).onClick = this.Award_OnClick;
                GameObject fx = btnGet.transform.FindChild("Fx_Tishi06").gameObject;
                GameObject bought = go.transform.FindChild("Sprite_bought").gameObject;
                // When the fund is bought, a row whose c0_Para0 is above the character level gets
                // the btn_2d button. A row at index count or later shows the bought sprite with no
                // button. A front row shows btn_2 with its effect. When the fund is unbought,
                // every row shows btn_2d.
                if (bBought) {
                    if (Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level < task.c0_Para0) {
                        btnGet.SetActive(true);
                        fx.SetActive(false);
                        bought.SetActive(false);
                        UISprite bg = btnGet.transform.FindChild("Background").GetComponent<UISprite>();
                        bg.spriteName = "btn_2d";
                    } else if (i >= count) {
                        btnGet.SetActive(false);
                        fx.SetActive(false);
                        bought.SetActive(true);
                    } else {
                        btnGet.SetActive(true);
                        fx.SetActive(true);
                        bought.SetActive(false);
                        UISprite bg = btnGet.transform.FindChild("Background").GetComponent<UISprite>();
                        bg.spriteName = "btn_2";
                    }
                } else {
                    btnGet.SetActive(true);
                    fx.SetActive(false);
                    bought.SetActive(false);
                    UISprite bg = btnGet.transform.FindChild("Background").GetComponent<UISprite>();
                    bg.spriteName = "btn_2d";
                }
            }
        }
    }

    /// <summary>
    /// The claim is refused while the current fund is unbought. The row index comes from the
    /// button's parent name: "item3" minus four characters is "3", so num is 3 and the loop reaches
    /// m_lstID[3]. A level below that mission's c0_Para0 shows a message; otherwise the reward
    /// request is sent. If num is past the list's end, nothing happens.
    /// </summary>
    void Award_OnClick(GameObject obj) {
        for (int i = 0; i < Singleton<ActivityOnline>.Instance.m_fundlst.Count; i++) {
            CliProto.SFundInfo info = Singleton<ActivityOnline>.Instance.m_fundlst[i];
            if (info.m_FundID == ActivityOnline.ms_newSrvFundID && info.m_HasBuy == 0) {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("您還沒有購買基金！", MSGCOLOR.Yellow);
                return;
            }
        }

        string StrNum = obj.transform.parent.name;
        StrNum = StrNum.Substring(4);
        int num = int.Parse(StrNum);
        Hashtable Maintask = Singleton<ActivityOnline>.Instance.Maintask;
        int Count = 0;
        for (int i = 0; i < m_lstID.Count; i++) {
            if (Count == num) {
                Mission task = sdConfDataMgr.Instance().m_missionDB[m_lstID[i]] as Mission;
                if (task.c0_Para0 > Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level) {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine("角色等級不夠，無法領取！", MSGCOLOR.Yellow);
                } else {
                    sdMissionMsg.Send_CS_GET_MAIN_TASK_REWARD_REQ(m_lstID[i]);
                }
                return;
            }
            Count = Count + 1;
        }
    }
}
