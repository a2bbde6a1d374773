/*
 * Shows a grid of pet drugs and a detail panel for the selected one. The grid lists owned drug
 * items first, then a greyed placeholder for each "petdrug" config row the player owns no item of.
 * Slot index k covers both lists: 0..m_lst.Count-1 are owned items, and later slots map to
 * m_nogetlst[k - m_lst.Count]. RefreshBag(true) fills both lists and must run before SelectItem,
 * Equip_Click or BreakHelp_Click, which all index into them through m_selectIndex. Awake hooks
 * _RefreshBag to sdUICharacter's pet drug equip notification so the equip marks can be redrawn
 * without rebuilding the lists.
 */
using System;

internal class sdPetDrugWnd : UnityEngine.MonoBehaviour
{
    private UnityEngine.Transform panel;

    private UnityEngine.GameObject template;

    private UILabel lb_skillname;

    private UILabel lb_desc1;

    private UILabel lb_desc2;

    private UILabel lb_desc3;

    private UILabel lb_desc4;

    private UILabel lb_desc5;

    /// <summary>
    /// Owned pet drug items in display order, so entry k is drawn in slot "itemk". It is only
    /// rebuilt by RefreshBag(true).
    /// </summary>
    private System.Collections.Generic.List<sdGameItem> m_lst;

    /// <summary>
    /// Selected slot index across both lists. RefreshBag(true) resets it to 0, and _SelectItem only
    /// changes it to an index that is in range.
    /// </summary>
    public int m_selectIndex;

    private UnityEngine.GameObject btn_equip;

    /// <summary>
    /// Template ids from the "petdrug" table that match no owned item. They are drawn greyed after
    /// the owned slots.
    /// </summary>
    private System.Collections.Generic.List<int> m_nogetlst = new System.Collections.Generic.List<int>();

    private void Awake()
    {
        UnityEngine.GameObject gameObject = base.gameObject.transform.FindChild("PopwndFrame/Closebtn").gameObject;
        UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.Close_Click);
        UnityEngine.GameObject gameObject2 = base.gameObject.transform.FindChild("bg_grey/bg_grey").gameObject;
        UIEventListener.Get(gameObject2).onClick = new UIEventListener.VoidDelegate(this.Close_Click);
        UnityEngine.GameObject gameObject3 = base.gameObject.transform.FindChild("PopwndFrame/ButtonDesc").gameObject;
        UIEventListener.Get(gameObject3).onClick = new UIEventListener.VoidDelegate(this.Help_Click);
        this.btn_equip = base.gameObject.transform.FindChild("Sprite_rightbg/Sprite_bottom/Sprite_equip").gameObject;
        UIEventListener.Get(this.btn_equip).onClick = new UIEventListener.VoidDelegate(this.Equip_Click);
        UnityEngine.GameObject gameObject4 = base.gameObject.transform.FindChild("Sprite_rightbg/Sprite_bottombg/question").gameObject;
        UIEventListener.Get(gameObject4).onClick = new UIEventListener.VoidDelegate(this.BreakHelp_Click);
        this.panel = base.gameObject.transform.FindChild("drugBagPanel");
        // item0 is both the first slot and the prototype that SetItem clones for any slot not yet
        // in the panel.
        this.template = this.panel.FindChild("item0").gameObject;
        this.lb_skillname = base.gameObject.transform.FindChild("Sprite_rightbg/Sprite_top/Label_skillname").GetComponent<UILabel>();
        this.lb_desc1 = base.gameObject.transform.FindChild("Sprite_rightbg/Sprite_bottombg/Label_1").GetComponent<UILabel>();
        this.lb_desc2 = base.gameObject.transform.FindChild("Sprite_rightbg/Sprite_bottombg/Label_2").GetComponent<UILabel>();
        this.lb_desc3 = base.gameObject.transform.FindChild("Sprite_rightbg/Sprite_bottombg/Label_3").GetComponent<UILabel>();
        this.lb_desc4 = base.gameObject.transform.FindChild("Sprite_rightbg/Sprite_bottombg/Label_4").GetComponent<UILabel>();
        this.lb_desc5 = base.gameObject.transform.FindChild("Sprite_rightbg/Sprite_bottombg/Label_5").GetComponent<UILabel>();
        // The singleton keeps this delegate, which is why _RefreshBag checks whether the window
        // still exists.
        Singleton<sdUICharacter>.Instance.mNotifyPetDrugEquip += new sdUICharacter.NotifyPetDrugEquipDelegate(this._RefreshBag);
    }

    private void _RefreshBag()
    {
        // Unity's overloaded equality reports a destroyed component as null, so a notification
        // that arrives after the window is destroyed does nothing.
        if (this == null)
        {
            return;
        }
        if (!base.enabled)
        {
            return;
        }
        // Passing false keeps the lists and the selection and only redraws counts, equip marks and
        // highlights.
        this.RefreshBag(false);
    }

    /// <summary>
    /// Draws one slot: it reuses the child named "item"+index or clones the template, then places
    /// it, fills the icon, and sets the equip mark and grey tint.
    /// </summary>
    private void SetItem(int index, ulong instanceID, int count, bool bGrey, ulong euqipInstanceID)
    {
        UnityEngine.Transform transform = this.panel.FindChild("item" + index.ToString());
        UnityEngine.GameObject gameObject = null;
        if (transform != null)
        {
            gameObject = transform.gameObject;
        }
        else
        {
            gameObject = (UnityEngine.Object.Instantiate(this.template) as UnityEngine.GameObject);
            gameObject.transform.parent = this.panel;
            gameObject.transform.localRotation = UnityEngine.Quaternion.identity;
            gameObject.transform.localScale = UnityEngine.Vector3.one;
        }
        gameObject.name = "item" + index.ToString();
        // Three columns spaced 120 apart from (-100, 40). For example, index 4 gives column 1 and
        // row 1, so x = -100 + 120 = 20 and y = 40 - 120 = -80.
        gameObject.transform.localPosition = new UnityEngine.Vector3((float)(-100 + index % 3 * 120), (float)(40 - index / 3 * 120), 0f);
        sdItemIcon_1 component = gameObject.GetComponent<sdItemIcon_1>();
        component.SetInfo(instanceID, count);
        UnityEngine.Transform transform2 = gameObject.transform.FindChild("equip");
        // The equip mark shows only when this slot's id equals the id passed for the equipped
        // drug, which is 0 when nothing is equipped.
        transform2.gameObject.SetActive(euqipInstanceID == instanceID);
        gameObject.transform.FindChild("icon").GetComponent<UISprite>().color = ((!bGrey) ? UnityEngine.Color.white : UnityEngine.Color.grey);
        // Every redraw clears the highlight, and _SelectItem turns it back on for the selected
        // slot afterwards.
        gameObject.transform.FindChild("select").gameObject.SetActive(false);
    }

    public void RefreshBag(bool bFrist = false)
    {
        // A first refresh resets the selection and rebuilds both lists from the item manager and
        // the config table.
        if (bFrist)
        {
            this.m_selectIndex = 0;
        }
        // This may be null when no drug is equipped. The calls below then pass 0 as the equipped
        // id.
        sdGameItem equipPetDrugItem = Singleton<sdGameItemMgr>.Instance.GetEquipPetDrugItem();
        if (bFrist)
        {
            this.m_lst = Singleton<sdGameItemMgr>.Instance.GetAllPetDrug();
            this.m_nogetlst.Clear();
            sdHashtable table = sdConfDataMgr.Instance().GetTable("petdrug");
            // For each config row, the nested scan adds the row's id to m_nogetlst only when no
            // owned item has that templateID.
            for (int i = 0; i < table.Count; i = i + 1)
            {
                sdHashtable sdHashtable = table.ValueByIndex(i) as sdHashtable;
                int num = (int)sdHashtable["id"];
                bool flag = false;
                for (int j = 0; j < this.m_lst.Count; j = j + 1)
                {
                    sdGameItem sdGameItem = this.m_lst[j];
                    if (num == sdGameItem.templateID)
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    this.m_nogetlst.Add(num);
                }
            }
        }
        int k = 0;
        k = 0;
        // Owned items take slots 0..m_lst.Count-1, and k ends at m_lst.Count so the placeholders
        // continue from there.
        while (k < this.m_lst.Count)
        {
            this.SetItem(k, this.m_lst[k].instanceID, this.m_lst[k].count, false, equipPetDrugItem != null ? ((ulong)equipPetDrugItem.instanceID) : 0uL);
            k = k + 1;
        }
        for (int l = 0; l < this.m_nogetlst.Count; l = l + 1)
        {
            // A placeholder passes its template id in place of an instance id, with count 1 and
            // grey tint on.
            this.SetItem(k, (ulong)((long)this.m_nogetlst[l]), 1, true, equipPetDrugItem != null ? ((ulong)equipPetDrugItem.instanceID) : 0uL);
            k++;
        }
        // Children left over from a longer earlier list are blanked rather than destroyed. For
        // example, with 7 children and 5 entries, item5 and item6 get SetInfo(0) and lose their
        // marks.
        while (k < this.panel.childCount)
        {
            UnityEngine.Transform transform = this.panel.FindChild("item" + k.ToString());
            if (transform != null)
            {
                transform.GetComponent<sdItemIcon_1>().SetInfo(0uL);
                transform.FindChild("equip").gameObject.SetActive(false);
                transform.FindChild("select").gameObject.SetActive(false);
            }
            k++;
        }
        // Re-applies the stored selection. If the lists shrank and the index is now out of range,
        // _SelectItem leaves everything unchanged.
        this._SelectItem(this.m_selectIndex);
        if (bFrist)
        {
            // The scroll view goes back to its start only on the first fill, so a refresh after an
            // equip keeps the scroll position.
            this.panel.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    public void SelectItem(int index)
    {
        // Indices outside both lists are ignored, so a click on a blanked leftover slot changes
        // nothing.
        if (index < 0 || index >= this.m_lst.Count + this.m_nogetlst.Count)
        {
            return;
        }
        this._SelectItem(index);
    }

    /// <summary>
    /// Moves the highlight from the old slot to the new one and fills the detail panel. It looks up
    /// the template id in m_lst or in m_nogetlst depending on which range the index falls in.
    /// </summary>
    private void _SelectItem(int index)
    {
        if (index >= 0 && index < this.m_lst.Count)
        {
            this.panel.transform.FindChild("item" + this.m_selectIndex.ToString() + "/select").gameObject.SetActive(false);
            this.panel.transform.FindChild("item" + index.ToString() + "/select").gameObject.SetActive(true);
            this.m_selectIndex = index;
            this.Refresh_Select(this.m_lst[index].templateID);
        }
        else if (index >= this.m_lst.Count && index < this.m_lst.Count + this.m_nogetlst.Count)
        {
            this.panel.transform.FindChild("item" + this.m_selectIndex.ToString() + "/select").gameObject.SetActive(false);
            this.panel.transform.FindChild("item" + index.ToString() + "/select").gameObject.SetActive(true);
            this.m_selectIndex = index;
            // For example, with 3 owned and 2 missing drugs, index 4 reads m_nogetlst[1].
            this.Refresh_Select(this.m_nogetlst[index - this.m_lst.Count]);
        }
    }

    private void Refresh_Select(int templateID)
    {
        sdHashtable table = sdConfDataMgr.Instance().GetTable("petdrug");
        sdHashtable sdHashtable = null;
        // If the template has no config row, the method returns and the panel keeps showing the
        // previous drug.
        if (table.ContainsKey(templateID))
        {
            sdHashtable = (table[templateID] as sdHashtable);
        }
        if (sdHashtable == null)
        {
            return;
        }
        // flag is true when the player owns any item of this drug template.
        bool flag = Singleton<sdGameItemMgr>.Instance.GetItemByTid(templateID) != null;
        sdItemProperty itemById = sdConfDataMgr.Instance().GetItemById(templateID);
        int num = int.Parse(sdHashtable["petid"].ToString());
        sdPetProperty petTemplate = sdConfDataMgr.Instance().GetPetTemplate((uint)num);
        this.lb_skillname.text = itemById.ShowName;
        // This is null when the player does not have the matching pet, which changes the label
        // colours and which buff entry is read.
        sdPetProperty petByTemplateID = Singleton<sdNewPetMgr>.Instance.GetPetByTemplateID(num);
        if (petByTemplateID != null)
        {
            this.lb_desc1.text = "[ffbb6a]對應戰魂：" + Singleton<sdNewPetMgr>.Instance.GetColorStringByAbility(petByTemplateID.Ability) + petTemplate.Name;
        }
        else
        {
            this.lb_desc1.text = "[ffbb6a]對應戰魂：[ffffff]" + petTemplate.Name;
        }
        // buffid is a ';' separated list indexed by the pet's Tupo value, or 0 without the pet.
        // For example, "11;12;13" with Tupo 2 reads buff 13.
        string[] array = sdHashtable["buffid"].ToString().Split(new char[]
        {
            ';'
        });
        // The red "not obtained" note is added only when the drug is owned but the pet is not.
        if (petByTemplateID == null && flag)
        {
            this.lb_desc1.text += "[ffffff]（[ff0000]未獲得該戰魂[ffffff]）";
        }
        this.lb_desc2.text = string.Concat(new object[]
        {
            "[ffbb6a]冷卻時間：[ff8c00]",
            itemById.CoolDownTime,
            "[ffffff]秒  (單場戰鬥最多使用[ff8c00]",
            sdConfDataMgr.Instance().GetPetDrugMaxTimes(templateID).ToString(),
            "[ffffff]次)"
        });
        SBuffProperty sBuffProperty = sdConfDataMgr.Instance().m_Buff[int.Parse(array[(petByTemplateID == null) ? 0 : petByTemplateID.Tupo])] as SBuffProperty;
        string text = "[ff8c00]立即生效";
        // nTotalTime is divided by 1000 and shown as seconds with integer division, so 5500 shows
        // "5". Values up to 1000 keep the immediate-effect text.
        if (sBuffProperty.nTotalTime > 1000)
        {
            text = "[ff8c00]" + (sBuffProperty.nTotalTime / 1000).ToString() + "[ffffff]秒";
        }
        this.lb_desc4.text = "[ffbb6a]持續時間：" + text;
        this.lb_desc3.text = "　　[ffbb6a]效果：[ffffff]" + sdHashtable["desc"].ToString();
        UISprite component = this.btn_equip.transform.FindChild("Sprite_word").GetComponent<UISprite>();
        // The button gets its active background only when both the drug and its pet are owned. The
        // word sprite then tells apart the drug that is currently equipped.
        if (flag && Singleton<sdNewPetMgr>.Instance.hasPet(int.Parse(sdHashtable["petid"].ToString())))
        {
            if (templateID == Singleton<sdGameItemMgr>.Instance.m_equipPetDrugID)
            {
                component.spriteName = "xxz";
            }
            else
            {
                component.spriteName = "qy";
            }
            this.btn_equip.GetComponent<UISprite>().spriteName = "btn_shop";
        }
        else
        {
            this.btn_equip.GetComponent<UISprite>().spriteName = "btn_shop_dis";
            component.spriteName = "qy";
        }
        // Resizes the word sprite to match the image just assigned.
        component.MakePixelPerfect();
        if (petByTemplateID != null && petByTemplateID.Tupo > 0)
        {
            this.lb_desc5.text = "突破" + petByTemplateID.Tupo.ToString() + "：" + sBuffProperty.szDescription_DESCRIPTION_LEN_;
        }
        else
        {
            this.lb_desc5.text = "未突破：" + sBuffProperty.szDescription_DESCRIPTION_LEN_;
        }
        // The breakthrough text is green only when both the drug and the pet are owned, and grey
        // otherwise.
        if (flag && petByTemplateID != null)
        {
            this.lb_desc5.color = UnityEngine.Color.green;
        }
        else
        {
            this.lb_desc5.color = UnityEngine.Color.gray;
        }
        // Places desc5 2 units below the bottom of desc3, using desc3's current height, because
        // the effect text length changes that height.
        this.lb_desc5.transform.localPosition = new UnityEngine.Vector3(-203f, this.lb_desc3.gameObject.transform.localPosition.y - this.lb_desc3.height - 2f, 0f);
    }

    private void BreakHelp_Click(UnityEngine.GameObject obj)
    {
        // The template id stays 0 when the selection is outside both lists.
        int tid = 0;
        if (this.m_selectIndex >= 0 && this.m_selectIndex < this.m_lst.Count)
        {
            tid = this.m_lst[this.m_selectIndex].templateID;
        }
        else if (this.m_selectIndex >= this.m_lst.Count && this.m_selectIndex < this.m_lst.Count + this.m_nogetlst.Count)
        {
            tid = this.m_nogetlst[this.m_selectIndex - this.m_lst.Count];
        }
        Singleton<sdUICharacter>.Instance.showPetDrugEffectWnd(true, tid);
    }

    private void Help_Click(UnityEngine.GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowGuildActivityIntroduce(true, 4, -810);
    }

    private void Close_Click(UnityEngine.GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowPetDrugWnd(false);
    }

    private void Equip_Click(UnityEngine.GameObject obj)
    {
        // An owned drug can be equipped only if its pet is owned. A drug with no config row also
        // leaves flag false and gets the same message.
        if (this.m_selectIndex >= 0 && this.m_selectIndex < this.m_lst.Count)
        {
            bool flag = false;
            sdHashtable table = sdConfDataMgr.Instance().GetTable("petdrug");
            if (table.ContainsKey(this.m_lst[this.m_selectIndex].templateID))
            {
                int peiId = (int)((sdHashtable)table[this.m_lst[this.m_selectIndex].templateID])["petid"];
                if (Singleton<sdNewPetMgr>.Instance.hasPet(peiId))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            if (!flag)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine("未獲得該戰魂！", MSGCOLOR.Red);
                return;
            }
        }
        else if (this.m_selectIndex >= this.m_lst.Count && this.m_selectIndex < this.m_lst.Count + this.m_nogetlst.Count)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("未獲得該戰魂藥劑！", MSGCOLOR.Red);
            return;
        }
        // This toggles: sending 0 unequips the drug that is already equipped, and otherwise the
        // selected template id is sent. The grid is redrawn later through _RefreshBag when the
        // equip notification fires.
        if (this.m_lst[this.m_selectIndex].templateID == Singleton<sdGameItemMgr>.Instance.m_equipPetDrugID)
        {
            sdItemMsg.Send_CS_SET_PETDRUG_REQ(0);
        }
        else
        {
            sdItemMsg.Send_CS_SET_PETDRUG_REQ(this.m_lst[this.m_selectIndex].templateID);
        }
    }
}
