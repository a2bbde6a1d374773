/*
 * Shows the end-of-match results window for the chaos mode: one panel for the local player's own
 * stats and reward, and a scrolling list with a row for every ranked entry. A result notification
 * fills the rank-keyed dictionary, picks out the player's own entry and opens the window. If the
 * window does not exist yet, opening loads the prefab and reopens once it arrives. Opening plays
 * an intro effect and records the time, and Update waits two unscaled seconds before RefreshResult
 * fills the labels, rebuilds the rows and plays the scale-in tween. The refresh flag makes this
 * happen once per notification.
 */
using System;
using UnityEngine;
using static CliProto;
using static HeaderProto;
using System.Text;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Accessed through Singleton; all state lives on this one instance and persists between matches.
/// </summary>
public class ChaosResultPanel :  Singleton<ChaosResultPanel> {
	/// <summary>
	/// Stays null until OnPanelLoaded instantiates the prefab; OpenPanel, Update and ClosePanel
	/// each check it first.
	/// </summary>
	public GameObject m_goWndRoot;
    /// <summary>
    /// Keyed by the zero-based rank from the notification. The player's own entry is included too,
    /// so the list shows every ranked player.
    /// </summary>
    private Dictionary<int, SChaosResultData> _otherReuslts = new Dictionary<int, SChaosResultData>();
    /// <summary>
    /// Gates Update: true from OpenPanel until the close button is pressed.
    /// </summary>
    private bool _bWndOpen = false;
    /// <summary>
    /// Maps each row's head icon object to that row's role id. It is cleared on every rebuild
    /// because the old rows are destroyed.
    /// </summary>
    private Dictionary<GameObject, UInt64> _roleBtns = new Dictionary<GameObject, UInt64>();
    private bool _refreshResult = false;
    /// <summary>
    /// Set only from the notification entry whose role id matches the main character's DBID.
    /// </summary>
    private SChaosResultData _selfResult;
    /// <summary>
    /// Unscaled time when the window opened; Update compares against it so the delay still runs if
    /// time scale is zero.
    /// </summary>
    private float _beginTime;
    
	void Start () {
        // Hides the combat HUD while this panel's object exists.
        Singleton<sdUICharacter>.Instance.HideFightUi();
	}

    /// <summary>
    /// Clones the inactive rankSlot template into PanelGrid as "Item_&lt;idx&gt;". It returns null
    /// without a template; the result argument is not read here.
    /// </summary>
    private GameObject CreateItem(int idx, SChaosResultData result)
    {
        if (m_goWndRoot.transform.FindChild("ScaleNode/FightInfoView/rankSlot") == null)
        {
            return null;
        }
        GameObject origin = m_goWndRoot.transform.FindChild("ScaleNode/FightInfoView/rankSlot").gameObject;
        string nodeName = "Item_" + idx;
        GameObject item = GameObject.Instantiate(origin) as GameObject;

        if (item)
        {
            item.transform.name = nodeName;
            // Assigning parent keeps the world transform, so the local scale is reset on the next
            // line to undo any scaling from the new parent.
            item.transform.parent = m_goWndRoot.transform.FindChild("ScaleNode/FightInfoView/PanelGrid");

            item.transform.localScale = new Vector3(1, 1, 1);
            item.SetActive(true);
        }
        return item;
    }

    /// <summary>
    /// Load callback for item icons: the sprite that was handed to LoadItemAtlas comes back here in
    /// the parameters and receives the atlas. A null load leaves the sprite untouched.
    /// </summary>
    void SetItemAtlas1(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj != null)
            (param.userdata2 as UISprite).atlas = obj as UIAtlas;
    }
    /// <summary>
    /// Writes the two VIP reward bonuses for a level into the ref arguments. When the level has no
    /// table entry, the arguments keep their values, and callers start them at 0, which means no
    /// bonus.
    /// </summary>
    private void GetVipPlus(int viplevel, ref int plus1, ref int plus2)
    {
        Hashtable table = sdConfDataMgr.Instance().ConvertToVipTabToOld();
        if (table.ContainsKey(viplevel))
        {
            VipUpgrade tab = table[viplevel] as VipUpgrade;
            plus1 = tab.ChaoReward1;
            plus2 = tab.ChaoReward2;
        }
    }

    /// <summary>
    /// Acts only when a notification has set the refresh flag, and clears the flag at the end, so
    /// each result set is drawn once even though Update calls this every frame after the delay.
    /// </summary>
    private void RefreshResult()
    {
        if (_refreshResult)
        {
            sdConfDataMgr.Instance().SetHeadPic(_selfResult.m_Sex, _selfResult.m_HairStyle, _selfResult.m_HairColor,
                m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/HeadFrame/Head").GetComponent<UISprite>());
            // Ranks arrive zero-based; both the label and the reward config lookup use the
            // one-based value.
            int rankDisplay = _selfResult.m_Rank + 1;
            m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Rank").GetComponent<UILabel>().text = rankDisplay.ToString();
            m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Name").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetMilitaryColor(_selfResult.m_MiliLvl);

            // Decodes the UTF-8 name bytes and removes NUL characters from either end.
            m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Name").GetComponent<UILabel>().text = Encoding.UTF8.GetString(_selfResult.m_Name).Trim('\0');
            m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Level").GetComponent<UILabel>().text = "Lv." + _selfResult.m_Level.ToString();

            m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Kill").GetComponent<UILabel>().text = "擊殺：" + "[ffffff]" + _selfResult.m_Kill.ToString();
            m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/MaxComboKill").GetComponent<UILabel>().text = "連殺：" + "[ffffff]" + _selfResult.m_MaxCombolKill.ToString();
            m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Killed").GetComponent<UILabel>().text = "被殺：" + "[ffffff]" + _selfResult.m_Killed.ToString();
            m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Point").GetComponent<UILabel>().text = "積分：" + "[ffffff]" + _selfResult.m_Point.ToString();

            // Reward config is looked up per rank. With no config, the award labels keep whatever
            // state they had.
            sdHashtable tab = sdConfDataMgr.Instance().GetChaosRankConfig(rankDisplay);
            if (tab != null)
            {
                int itemId1 = (int)tab["RewardItems.i1.ItemID"];
                int itemCount1 = (int)tab["RewardItems.i1.Count"];
                int itemId2 = (int)tab["RewardItems.i2.ItemID"];
                int itemCount2 = (int)tab["RewardItems.i2.Count"];

                // Both count labels are hidden first; only slots with a non-zero item id are shown
                // again.
                m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Award/Item1Num").gameObject.SetActive(false);
                m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Award/Item2Num").gameObject.SetActive(false);
                int vipPlus1 = 0;
                int vipPlus2 = 0;
                GetVipPlus((int)Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel, ref vipPlus1, ref vipPlus2);
                if (itemId1 != 0)
                {
                    m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Award/Item1Num").gameObject.SetActive(true);
                    if (vipPlus1 != 0)
                    {
                        // The bonus is in ten-thousandths and rounded up. Example: bonus 1500 on 7
                        // items gives 1500*7*0.0001 = 1.05, ceiling 2, so the label shows 9 with a
                        // 15% note from 1500/100.
                        int add = Mathf.CeilToInt(vipPlus1 * itemCount1 * 0.0001F);
                        m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Award/Item1Num").GetComponent<UILabel>().text = "[fff7ec]" + (itemCount1 + add) + "（VIP加成" + (vipPlus1 / 100) + "%）";
                    }
                    else
                    {
                        m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Award/Item1Num").GetComponent<UILabel>().text = "[fff7ec]" + itemCount1;
                    }
                    UISprite spr1 = m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Award/Sprite1").GetComponent<UISprite>();
                    // If the item's icon is not in a common atlas, the sprite name is set now and
                    // its atlas is loaded, then attached later through SetItemAtlas1.
                    if (!sdConfDataMgr.Instance().SetCommonAtlas(itemId1, spr1))
                    {
                        sdItemProperty tabItem1 = sdConfDataMgr.Instance().GetItemById(itemId1);
                        spr1.spriteName = tabItem1.IconPath;
                        sdConfDataMgr.Instance().LoadItemAtlas(
                          tabItem1.IconID,
                          new ResLoadDelegate(SetItemAtlas1),
                          null,
                          spr1);
                    }
                }

                if (itemId2 != 0)
                {
                    m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Award/Item2Num").gameObject.SetActive(true);
                    if (vipPlus2 != 0)
                    {
                        int add = Mathf.CeilToInt(vipPlus2 * itemCount2 * 0.0001F);
                        m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Award/Item2Num").GetComponent<UILabel>().text = "[fff7ec]" + (itemCount2 + add) + "（VIP加成" + (vipPlus2 / 100) + "%）";
                    }
                    else
                    {
                        m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Award/Item2Num").GetComponent<UILabel>().text = "[fff7ec]" + itemCount2;
                    }
                    UISprite spr2 = m_goWndRoot.transform.FindChild("ScaleNode/PlayerFightInfo/Award/Sprite2").GetComponent<UISprite>();
                    if (!sdConfDataMgr.Instance().SetCommonAtlas(itemId2, spr2))
                    {
                        sdItemProperty tabItem2 = sdConfDataMgr.Instance().GetItemById(itemId2);
                        spr2.spriteName = tabItem2.IconPath;
                        sdConfDataMgr.Instance().LoadItemAtlas(
                          tabItem2.IconID,
                          new ResLoadDelegate(SetItemAtlas1),
                          null,
                          spr2);
                    }
                }
            }

            // Rows from a previous result are removed before rebuilding. Destroy takes effect at
            // frame end, so the new rows coexist with them briefly.
            if (m_goWndRoot.transform.FindChild("ScaleNode/FightInfoView/PanelGrid").childCount > 0)
            {
                Transform panelGrid = m_goWndRoot.transform.FindChild("ScaleNode/FightInfoView/PanelGrid");
                foreach (Transform comp in panelGrid)
                {
                    UnityEngine.Object.Destroy(comp.gameObject);
                }
                CommonMemmory.ClearResource();
            }

            _roleBtns.Clear();

            int item_idx = 0;
            // One row per dictionary entry, placed in enumeration order; the rank shown comes from
            // the key, not from the row index.
            foreach (KeyValuePair<int, SChaosResultData> res in _otherReuslts)
            {
                GameObject go = CreateItem(item_idx, res.Value);
                go.transform.localScale = new Vector3(1, 1, 1);
                // Rows stack downward 135 units apart: index 0 at y 0, index 2 at y -270.
                go.transform.localPosition = new Vector3(0, item_idx * (-135.0f), 0);
                go.SetActive(true);

                // Both rank visuals are hidden first. Ranks 1 to 3 then show a distinct icon
                // sprite, and any other rank shows the plain background with its number.
                go.transform.FindChild("Sprite_rankicon").gameObject.SetActive(false);
                go.transform.FindChild("NormalRankBg").gameObject.SetActive(false);
                rankDisplay = res.Key+1;

                if (rankDisplay == 1)
                {
                    go.transform.FindChild("Sprite_rankicon").gameObject.SetActive(true);
                    go.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>().spriteName = "boss-h";
                    go.transform.FindChild("Sprite_rankicon/Rank").GetComponent<UILabel>().text = rankDisplay.ToString();
                }
                else if (rankDisplay == 2)
                {
                    go.transform.FindChild("Sprite_rankicon").gameObject.SetActive(true);
                    go.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>().spriteName = "boss-hu";
                    go.transform.FindChild("Sprite_rankicon/Rank").GetComponent<UILabel>().text = rankDisplay.ToString();
                }
                else if (rankDisplay == 3)
                {
                    go.transform.FindChild("Sprite_rankicon").gameObject.SetActive(true);
                    go.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>().spriteName = "boss-l";
                    go.transform.FindChild("Sprite_rankicon/Rank").GetComponent<UILabel>().text = rankDisplay.ToString();
                }
                else
                {
                    go.transform.FindChild("NormalRankBg").gameObject.SetActive(true);
                    go.transform.FindChild("NormalRankBg/Rank").GetComponent<UILabel>().text = rankDisplay.ToString();
                }

                sdConfDataMgr.Instance().SetHeadPic(res.Value.m_Sex, res.Value.m_HairStyle, res.Value.m_HairColor, go.transform.FindChild("rankheadicon").GetComponent<UISprite>());

                // The player's own row gets its level label in yellow through the colour tag;
                // other rows use the default colour.
                if (res.Value.m_RoleId == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
                {
                    go.transform.FindChild("frameLeft/Label_ranklistname").GetComponent<UILabel>().text = Encoding.UTF8.GetString(res.Value.m_Name).Trim('\0');
                    go.transform.FindChild("frameLeft/Label_ranklistlevel").GetComponent<UILabel>().text = "[ffff00]Lv." + res.Value.m_Level.ToString();
                } 
                else
                {
                    go.transform.FindChild("frameLeft/Label_ranklistname").GetComponent<UILabel>().text = Encoding.UTF8.GetString(res.Value.m_Name).Trim('\0');
                    go.transform.FindChild("frameLeft/Label_ranklistlevel").GetComponent<UILabel>().text = "Lv." + res.Value.m_Level.ToString();
                }
                go.transform.FindChild("frameLeft/Label_ranklistname").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetMilitaryColor(res.Value.m_MiliLvl);
                
                go.transform.FindChild("frameRight/Kill").GetComponent<UILabel>().text = "擊殺：" + "[ffffff]" + res.Value.m_Kill.ToString();
                go.transform.FindChild("frameRight/MaxComboKill").GetComponent<UILabel>().text = "連殺：" + "[ffffff]" + res.Value.m_MaxCombolKill.ToString();
                go.transform.FindChild("frameRight/Killed").GetComponent<UILabel>().text = "被殺：" + "[ffffff]" + res.Value.m_Killed.ToString();
                go.transform.FindChild("frameRight/Point").GetComponent<UILabel>().text = "積分：" + "[ffffff]" + res.Value.m_Point.ToString();

                // Each row uses that entry's own VIP level for the bonus, while the self panel
                // uses the local VIP level from the mall manager.
                int vipPlus1 = 0;
                int vipPlus2 = 0;
                GetVipPlus(res.Value.m_VIPLevel, ref vipPlus1, ref vipPlus2);
                tab = sdConfDataMgr.Instance().GetChaosRankConfig(rankDisplay);
                if (tab != null)
                {
                    // Here the config values are parsed from their string form, while the self
                    // panel casts them directly; either way they must hold integers.
                    int itemId1 = int.Parse(tab["RewardItems.i1.ItemID"].ToString());
                    int itemCount1 = int.Parse(tab["RewardItems.i1.Count"].ToString());
                    int itemId2 = int.Parse(tab["RewardItems.i2.ItemID"].ToString());
                    int itemCount2 = int.Parse(tab["RewardItems.i2.Count"].ToString());
                    
                    go.transform.FindChild("frameRight/Award/Item1Num").gameObject.SetActive(false);
                    go.transform.FindChild("frameRight/Award/Item2Num").gameObject.SetActive(false);

                    if (itemId1 != 0)
                    {
                        go.transform.FindChild("frameRight/Award/Item1Num").gameObject.SetActive(true);
                        if (vipPlus1 != 0)
                        {
                            int add = Mathf.CeilToInt(vipPlus1 * itemCount1 * 0.0001F);
                            go.transform.FindChild("frameRight/Award/Item1Num").GetComponent<UILabel>().text = "[fff7ec]" + (itemCount1 + add) + "（VIP加成" + (vipPlus1 / 100) + "%）";
                        }
                        else
                        {
                            go.transform.FindChild("frameRight/Award/Item1Num").GetComponent<UILabel>().text = "[fff7ec]" + itemCount1;
                        }
                        UISprite spr1 = go.transform.FindChild("frameRight/Award/Sprite1").GetComponent<UISprite>();
                        if (!sdConfDataMgr.Instance().SetCommonAtlas(itemId1, spr1))
                        {
                            sdItemProperty tabItem1 = sdConfDataMgr.Instance().GetItemById(itemId1);
                            spr1.spriteName = tabItem1.IconPath;
                            sdConfDataMgr.Instance().LoadItemAtlas(
                              tabItem1.IconID,
                              new ResLoadDelegate(SetItemAtlas1),
                              null,
                              spr1);
                        }
                    }

                    if (itemId2 != 0)
                    {
                        go.transform.FindChild("frameRight/Award/Item2Num").gameObject.SetActive(true);
                        if (vipPlus2 != 0)
                        {
                            int add = Mathf.CeilToInt(vipPlus2 * itemCount2 * 0.0001F);
                            go.transform.FindChild("frameRight/Award/Item2Num").GetComponent<UILabel>().text = "[fff7ec]" + (itemCount2 + add) + "（VIP加成" + (vipPlus2 / 100) + "%）";
                        }
                        else
                        {
                            go.transform.FindChild("frameRight/Award/Item2Num").GetComponent<UILabel>().text = "[fff7ec]" + itemCount2;
                        }

                        UISprite spr2 = go.transform.FindChild("frameRight/Award/Sprite2").GetComponent<UISprite>();
                        if (!sdConfDataMgr.Instance().SetCommonAtlas(itemId2, spr2))
                        {
                            sdItemProperty tabItem2 = sdConfDataMgr.Instance().GetItemById(itemId2);
                            spr2.spriteName = tabItem2.IconPath;
                            sdConfDataMgr.Instance().LoadItemAtlas(
                              tabItem2.IconID,
                              new ResLoadDelegate(SetItemAtlas1),
                              null,
                              spr2);
                        }
                    }
                }

                //set button
                Transform btn = go.transform.FindChild("rankheadicon");
                // Clicking a head icon goes to OnRoleBtn, and the icon is recorded in _roleBtns
                // against the row's role id.
                UIEventListener.Get(btn.gameObject).onClick = OnRoleBtn;
                _roleBtns.Add(btn.gameObject, res.Value.m_RoleId);
                item_idx++;
            }
            // Runs only after the rows exist: the content is revealed with its scale tween
            // restarted, the intro effect is hidden, and the scroll view is reset to its start.
            m_goWndRoot.transform.FindChild("ScaleNode").gameObject.SetActive(true);
            m_goWndRoot.transform.FindChild("ScaleNode").GetComponent<TweenScale>().ResetToBeginning();
            m_goWndRoot.transform.FindChild("ScaleNode").GetComponent<TweenScale>().PlayForward();
            m_goWndRoot.transform.FindChild("Fx_Zhandoujieshu_001").gameObject.SetActive(false);
            m_goWndRoot.transform.FindChild("ScaleNode/FightInfoView").gameObject.GetComponent<UIScrollView>().ResetPosition();
            _refreshResult = false;
        }
    }
    
    //Update is called once per frame
    void Update () {
        if(!_bWndOpen || m_goWndRoot == null)
        {
            return ;
        }

        // Gives the intro effect started in OpenPanel two seconds before the results appear.
        if (Time.unscaledTime >= _beginTime + 2)
        {
            RefreshResult();
        }
	}

    void OnRoleBtn(GameObject go)
    {
    }

    void OnDestory()
    {
    }

    public void Init()
    {
    }

    /// <summary>
    /// Hides the window, stops Update from refreshing, and returns to the chaos entry panel.
    /// </summary>
    void OnCloseBtn(GameObject go)
    {
        ClosePanel();
        _bWndOpen = false;
        Singleton<ChaosEnterPanel>.Instance.OpenPanel();
    }
    
    /// <summary>
    /// Replaces all stored results with the notification's first m_Count entries. Dictionary.Add
    /// throws if two entries share a rank. The refresh flag is set after OpenPanel, so the first
    /// refresh still waits for the delay in Update.
    /// </summary>
    public void OnChaosResultNtf(SC_CHAOS_RESULT_NTF netMsg)
    {
        _otherReuslts.Clear();
        for (int idx = 0; idx < netMsg.m_Count; ++idx)
        {
            SChaosResultData data = netMsg.m_Result[idx];
            if (data.m_RoleId == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
                _selfResult = data;
            _otherReuslts.Add((int)data.m_Rank, data);
        }
        OpenPanel();
        _refreshResult = true;
    }

    void StopBgSound()
    {
        GameObject level = GameObject.Find("@GameLevel");
        if (level != null)
        {
            Transform bgm = level.transform.FindChild("@BGM");
            if (bgm != null)
            {
                Transform levelSound = bgm.FindChild("LevelSound");
                if (levelSound != null)
                {
                    levelSound.GetComponent<AudioSource>().Stop();
                }
            }
        }
    }

    /// <summary>
    /// With the window present: shows it, restarts the intro effect, hides the result content until
    /// the refresh, starts the delay timer, stops level music and plays the win or fail sound.
    /// Without it: shows the loading indicator and requests the prefab, and OnPanelLoaded calls
    /// back here.
    /// </summary>
    public void OpenPanel()
    {
        _bWndOpen = true;
        if (m_goWndRoot != null)
        {
            m_goWndRoot.SetActive(true);
            m_goWndRoot.transform.FindChild("Fx_Zhandoujieshu_001").gameObject.SetActive(true);
            m_goWndRoot.transform.FindChild("Fx_Zhandoujieshu_001").GetComponent<TweenScale>().ResetToBeginning();
            m_goWndRoot.transform.FindChild("Fx_Zhandoujieshu_001").GetComponent<TweenScale>().PlayForward();
            m_goWndRoot.transform.FindChild("ScaleNode").gameObject.SetActive(false);
            _beginTime = Time.unscaledTime;
            StopBgSound();
            if (Singleton<sdGlobalDatabase>.Instance.mainChar)
                Singleton<sdGlobalDatabase>.Instance.mainChar.PlayAudio(!Singleton<sdPTManager>.Instance.mbWin ? "$fail.wav" : "$win.wav");
        }
        else
        {
            sdUILoading.ActiveSmallLoadingUI(true, 60f);
            ResLoadParams param = new ResLoadParams();
            // Tags the request so OnPanelLoaded can ignore callbacks for other resources.
            param.info = "ChaosResultPanel";
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately("UI/AwardCenter/$AwardPrefab/ChaosResultPanel.prefab", new ResLoadDelegate(OnPanelLoaded), param, typeof(GameObject));
        }
    }

    public void OnPanelLoaded(ResLoadParams param, UnityEngine.Object obj)
    {
        // Callbacks for other requests are ignored. For this one the loading indicator is hidden
        // even when the load failed, so a null object leaves no window and no spinner.
        if (param.info != "ChaosResultPanel")
        {
            return;
        }
        sdUILoading.ActiveSmallLoadingUI(false, 60f);
        if (obj == null)
        {
            return;
        }

        m_goWndRoot = GameObject.Instantiate(obj) as GameObject;
        
        //set gui parent to runtime canvas
        m_goWndRoot.transform.parent = Singleton<sdGlobalDatabase>.Instance.UICamera.transform;

        //re scale the ui
        m_goWndRoot.transform.localScale = new Vector3(1, 1, 1);
        m_goWndRoot.transform.localPosition = new Vector3(0f, 0f, 0f);

        Transform closeBtn = m_goWndRoot.transform.FindChild("ScaleNode/Close");
        // The close button is wired once here, since the window is created only once and then
        // reused.
        UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseBtn;

        // Runs the visible branch of OpenPanel now that m_goWndRoot exists.
        OpenPanel();
    }

    /// <summary>
    /// Only deactivates the window; it is kept for reuse, and nothing happens when it was never
    /// created.
    /// </summary>
    public void ClosePanel()
    {
        if (m_goWndRoot == null)
        {
            return;
        }
        m_goWndRoot.SetActive(false);
    }
}
