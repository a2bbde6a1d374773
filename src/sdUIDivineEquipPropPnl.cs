using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fills an item tooltip panel with up to four stacked sections: base stats, special traits, random
/// attributes and enhancement steps. Rows are laid out top-down by lowering a running y value that
/// starts at titleItem0's position. The rows shown are handed to an sdArrowBar. Row objects are
/// cloned from the txtItem templates and kept in the lists below, so later calls reuse them.
/// </summary>
public class sdUIDivineEquipPropPnl : MonoBehaviour
{
    /// <summary>
    /// Section headers: titleItem0 heads base stats, titleItem1 special traits, titleItem2 random
    /// attributes and titleItem3 enhancement steps. Headers 1 to 3 may be null and are then
    /// skipped. titleItem0's y is read before any null test as the layout origin, so it must be
    /// assigned.
    /// </summary>
    public GameObject titleItem0;
    public GameObject titleItem1;
    public GameObject titleItem2;
    public GameObject titleItem3;
    /// <summary>
    /// Both build methods hide txBtn and sjsxBtn at their start, and nothing in this class shows
    /// them again.
    /// </summary>
    public GameObject txBtn;
    public GameObject sjsxBtn;

    /// <summary>
    /// txtItem0 is cloned for two-label rows with txtTitle and txtNum children. txtItem1 only marks
    /// where the second column goes; null means one column. txtItem2 is cloned for description rows
    /// with a txtDesc child. txtItem4 and txtItem5 are cloned for enhancement rows, and a null
    /// txtItem5 forces a single column there.
    /// </summary>
    public GameObject txtItem0;
    public GameObject txtItem1;
    public GameObject txtItem2;
    public GameObject txtItem3;
    public GameObject txtItem4;
    public GameObject txtItem5;
    /// <summary>
    /// When assigned, it receives the built rows through sdArrowBar.SetItems, and its visibility is
    /// set at the end of each build.
    /// </summary>
    public GameObject arrawBar;

    /// <summary>
    /// ulong.MaxValue means no item. Both id-based entry points store the id before testing it, so
    /// the sentinel is remembered even when nothing is drawn.
    /// </summary>
    public ulong m_uuDBID = ulong.MaxValue;
    /// <summary>
    /// Union of the four pools below. It is rebuilt at the end of each full build, and
    /// CreateSimplePropUI uses it to hide every pooled row.
    /// </summary>
    protected List<GameObject> m_TotalObjList = new List<GameObject>();
    /// <summary>
    /// Pools reused across full builds. Base holds two rows; special grows to the largest trait
    /// count seen; concise gets five rows once; advanced gets twelve once. Rows beyond the current
    /// need get their text cleared and are hidden.
    /// </summary>
    protected List<GameObject> m_BaseObjList = new List<GameObject>();
    protected List<GameObject> m_SpecialObjList = new List<GameObject>();
    protected List<GameObject> m_ConciseObjList = new List<GameObject>();
    protected List<GameObject> m_AdvancedObjList = new List<GameObject>();

    /// <summary>
    /// Rows for the template preview. Unlike the pools, these are destroyed and recreated on every
    /// call of either build method.
    /// </summary>
    protected List<GameObject> m_ObjSimpleList = new List<GameObject>();
  

    void Awake()
	{
	}

	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}
		
	void OnClick()
	{
	}

    /// <summary>
    /// Looks up a live item through sdGameItemMgr.getItem and forwards it to the full build. The
    /// sentinel id or a missing item returns without touching the panel.
    /// </summary>
    public void CreatePropUI(ulong uuDBID, bool bShowAdv = true)
    {
        m_uuDBID = uuDBID;

        if (m_uuDBID == ulong.MaxValue)
        {
            return;
        }

		sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);

        if (gameItem == null)
		{
			return;
		}

        CreatePropUI(gameItem, bShowAdv);
    }

	/// <summary>
	/// Same as CreatePropUI(ulong), but resolves the item through GetRoleTipItem and always shows
	/// the enhancement section.
	/// </summary>
	public void CreatePropUIByRankInfo(ulong uuDBID)
	{
		m_uuDBID = uuDBID;
		
		if (m_uuDBID == ulong.MaxValue)
		{
			return;
		}
		
		sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.GetRoleTipItem(uuDBID);
		
		if (gameItem == null)
		{
			return;
		}
		
		CreatePropUI(gameItem, true);
		
	}
    /// <summary>
    /// Builds a preview from a template id alone, when no item instance exists. It shows the
    /// template's base stats, then fixed sentences saying one trait and a quality-based number of
    /// random attributes will appear. Everything shown lives in m_ObjSimpleList. The full-build
    /// pools are only cleared and hidden, so a preview after a full build shows no stale rows.
    /// </summary>
    public void CreateSimplePropUI( int templateID)
    {
        sdItemProperty item = null;
        item = sdConfDataMgr.Instance().GetItemById(templateID);

        if (item == null)
        {
            return;
        }

        if (txBtn != null)
        {
            txBtn.SetActive(false);
        }

        if (sjsxBtn != null)
        {
            sjsxBtn.SetActive(false);
        }

        // 清除动态生成的列表
        foreach (GameObject prop in m_ObjSimpleList)
        {
            Destroy(prop);
        }
        m_ObjSimpleList.Clear();
        CommonMemmory.ClearResource();

        // 清除WIDGET.TEXT
        for (int index = 0; index < m_BaseObjList.Count; index++)
        {
            GameObject obj = null;
            obj = m_BaseObjList[index];
            obj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = string.Empty;
            obj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = string.Empty;
            obj.SetActive(false);
        }

        for (int index = 0; index < m_ConciseObjList.Count; index++)
        {
            GameObject obj = null;
            obj = m_ConciseObjList[index];
            obj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = string.Empty;
            obj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = string.Empty;
            obj.SetActive(false);
        }

        for (int index = 0; index < m_SpecialObjList.Count; index++)
        {
            GameObject obj = null;
            obj = m_SpecialObjList[index];
            obj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = string.Empty;
            obj.SetActive(false);
        }

        // Hides every row collected by the last full build, including the enhancement rows that
        // the loops above do not visit.
        for (int index = 0; index < m_TotalObjList.Count; index++)
        {
            m_TotalObjList[index].SetActive(false);
        }

        // 修改位置
        int EquipTotalHeight = (int)titleItem0.transform.localPosition.y;
        int dim = 45;
        int eachDim = 30;

        GameObject preObj = null;
        Vector3 vec = Vector3.zero;

        #region 1 BaseProps
        int r1 = item.MainType;
        int r2 = item.MainType2;

        // The preview shows base stats only when both main types are positive. The full view hides
        // them only when both are -1.
        if (r1 > 0 && r2 > 0)
        {
            if (titleItem0 != null)
            {
                titleItem0.SetActive(true);
                EquipTotalHeight -= 35;
            }

            // Two fresh rows are cloned on every call because m_ObjSimpleList was just emptied;
            // indices 0 and 1 below address them.
            for (int i = 0; i < 2; i++)
            {
                preObj = Instantiate(txtItem0) as GameObject;
                preObj.transform.parent = txtItem0.transform.parent;
                preObj.transform.localPosition = txtItem0.transform.localPosition;
                preObj.transform.localScale = txtItem0.transform.localScale;
                m_ObjSimpleList.Add(preObj);
            }

			for (int index = 0; index < 2; index++)
			{
                if (index == 0)
                {
                    r1 = item.MainType;
                }
                else
                {
                    r1 = item.MainType2;
                }
				// Raw template value for the stat index; the preview applies no enhancement bonus.
				int statValue = item.Get(r1);
                string showP = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[r1]);

                preObj = m_ObjSimpleList[index];
				vec = preObj.transform.localPosition;

				// With txtItem1 present, the second stat goes to that fixed spot, giving one
				// two-column line and a single 30 step after the loop. Without it, both rows stack
				// and each steps 30. Example from y 200: two columns end at 200-30-10 = 160, while
				// stacking ends at 200-60-10 = 130.
				if (index == 1)
				{
                    if (txtItem1 == null)
                    {
                        vec.x = txtItem0.transform.localPosition.x;
                        vec.y = EquipTotalHeight;
                    }
                    else
                    {
                        vec.x = txtItem1.transform.localPosition.x;
                        vec.y = txtItem1.transform.localPosition.y;
                    }
				}
				else
				{
					vec.y = EquipTotalHeight;
				}
				preObj.transform.localPosition = vec;
				// Title
                preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = "[FFBB6A]" + showP + ": ";
		        preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = statValue.ToString();
				// Value
                preObj.transform.FindChild("txtNum").localPosition = new Vector3(preObj.transform.FindChild("txtTitle").localPosition.x + preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width,
                    preObj.transform.FindChild("txtTitle").localPosition.y, 0.0f);

				preObj.SetActive(true);

                if (txtItem1 == null)
                {
				    EquipTotalHeight -= eachDim;
                }
			}

            if (txtItem1 != null)
            {
                EquipTotalHeight -= eachDim;
			    EquipTotalHeight -= 10;
            }
            else
            {
                EquipTotalHeight -= 10;
            }

        }
        else
        {
            if (titleItem0 != null)
            {
                titleItem0.SetActive(false);
            }
        }
        #endregion

        #region 2 Special

        if (titleItem1 != null)
        {
            titleItem1.transform.localPosition = new Vector3(titleItem1.transform.localPosition.x, EquipTotalHeight, 0);
            titleItem1.SetActive(true);
            EquipTotalHeight -= 35;
        }

        // In the preview the special trait section is a single fixed sentence in a description
        // row, not a list of buff descriptions.
        preObj = Instantiate(txtItem2) as GameObject;
        preObj.transform.parent = txtItem2.transform.parent;
        preObj.transform.localPosition = txtItem2.transform.localPosition;
        preObj.transform.localScale = txtItem2.transform.localScale;

        vec = preObj.transform.localPosition;
        // The description row sits 20 below the running height.
        vec.y = EquipTotalHeight - 20;
        preObj.transform.localPosition = vec;

        int ch = item.Character;

        preObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = "得到該神器時，必定產生一條特性";
        preObj.SetActive(true);
        m_ObjSimpleList.Add(preObj);

        // Lowers the running y by the label's rendered height plus 20 in total. Example: y 160
        // with a 40-high label ends at 160-40-10-10 = 110.
        EquipTotalHeight = (int)(EquipTotalHeight - preObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height) - 10;
        EquipTotalHeight -= 10;
        #endregion

        #region 3 Concise or O_O
        
        if (titleItem2 != null)
        {
            titleItem2.transform.localPosition = new Vector3(titleItem2.transform.localPosition.x, EquipTotalHeight, 0);
            titleItem2.SetActive(true);
            EquipTotalHeight -= 35;
        }

		// This block also uses a description row cloned from txtItem2, not the two-label rows of
		// the full build, and tints it with a fixed color.
		preObj = Instantiate(txtItem2) as GameObject;
		preObj.transform.parent = txtItem2.transform.parent;
		preObj.transform.localPosition = txtItem2.transform.localPosition;
		preObj.transform.localScale = txtItem2.transform.localScale;
		
		vec = preObj.transform.localPosition;
        vec.y = EquipTotalHeight - 20;
		preObj.transform.localPosition = vec;
        // The number comes from GetNumByQuility, so quality 4 reads as four and any unlisted
        // quality reads as three.
        preObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = "得到該神器時，會產生" + GetNumByQuility(item.Quility) + "條隨機屬性";
        preObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().color = new Color(121.0f / 255, 156.0f / 255, 1, 1);
		preObj.SetActive(true);
        m_ObjSimpleList.Add(preObj);

        EquipTotalHeight = (int)(EquipTotalHeight - preObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height) - 10;
        EquipTotalHeight -= 10;

#endregion

        // The rows are copied into an array because SetItems takes one.
        UnityEngine.GameObject[] items = new UnityEngine.GameObject[m_ObjSimpleList.Count];
        for (int i = 0; i < m_ObjSimpleList.Count; i++)
        {
            items[i] = m_ObjSimpleList[i];
        }
        if (arrawBar)
        {
            arrawBar.GetComponent<sdArrowBar>().SetItems(items);
            // The arrow bar shows only when the layout reached y 0 or below. The full build always
            // shows it.
            if (EquipTotalHeight <= 0)
            {
                arrawBar.SetActive(true);
            }
            else
            {
                arrawBar.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Maps item quality 3, 4 or 5 to its Chinese numeral. Any other value, including 0 or a
    /// negative, falls back to three.
    /// </summary>
    public string GetNumByQuility(int quility)
    {
        string result = string.Empty;
        switch (quility)
        {
            case 3:
                result = "三";
                break;
            case 4:
                result = "四";
                break;
            case 5:
                result = "五";
                break;
            default:
                result = "三";
                break;
        }
        return result;
    }
    /// <summary>
    /// Full tooltip for a concrete item. It fills base stats with the enhancement bonus, special
    /// trait buffs from iRDList, random attributes from iRDList2 expanded into PropertyItems, and
    /// optionally the twelve enhancement steps. Each section positions rows against the running
    /// height and hides the pool rows it does not use. A null item or template returns before
    /// anything changes. A missing buff table returns mid-build, leaving later sections as last
    /// drawn.
    /// </summary>
    public void CreatePropUI(sdGameItem gameItem, bool bShowAdv = true)
    {

		sdGameItem item = gameItem;

		if (item == null)
		{
			return;
		}

		sdItemProperty prop = null;
		// The template supplies stat indices, MainBase and the key for the upgrade table. The item
		// supplies upLevel and the rolled id lists.
		prop = sdConfDataMgr.Instance().GetItemById(item.templateID);

		if (prop == null)
		{
			return;
		}

        if (txBtn != null)
        {
            txBtn.SetActive(false);
        }

        if (sjsxBtn != null)
        {
            sjsxBtn.SetActive(false);
        }

        // 清除动态生成的列表
        foreach (GameObject obj in m_ObjSimpleList)
        {
            Destroy(obj);
        }
        m_ObjSimpleList.Clear();
        CommonMemmory.ClearResource();

		// 修改位置
        int EquipTotalHeight = (int)titleItem0.transform.localPosition.y;
		int dim = 45;
		int eachDim = 30;
		
        GameObject preObj = null;
        
        #region 1 BaseProps
        int r1 = prop.MainType;
        int r2 = prop.MainType2;

        // 不显示“基础属性”以及计算
        if ((r1 == -1) && (r2 == -1))
        {
            if (titleItem0 != null)
            {
                titleItem0.SetActive(false);
            }
        }
        else
        {
            if (titleItem0 != null)
            {
                titleItem0.SetActive(true);
                EquipTotalHeight -= 35;
            }
            // 需要动态创建
            if (m_BaseObjList.Count == 0)
            {
                // The two base rows are created only on the first call, and later calls reuse
                // them.
                for (int i = 0; i < 2; i++)
                {
                    preObj = Instantiate(txtItem0) as GameObject;
                    preObj.transform.parent = txtItem0.transform.parent;
                    preObj.transform.localPosition = txtItem0.transform.localPosition;
                    preObj.transform.localScale = txtItem0.transform.localScale;
                    m_BaseObjList.Add(preObj);
                }
            }
			
            for (int index = 0; index < 2; index++)
            {
                if (index == 0)
                {
                    r1 = prop.MainType;
                }
                else
                {
                    r1 = prop.MainType2;
                }

                int value = prop.Get(r1) + item.upLevel * prop.MainBase;
                int baseValue = prop.Get(r1);
                int bonusValue = item.upLevel * prop.MainBase;

                // bonusValue starts as upLevel * MainBase, which is 0 at level 0. For any other
                // level it is replaced by a percentage from the upgrade table. Example: base 200
                // at level 3 with iUpMainTypeCoe 1500 gives (int)(200 * 0.15) = 30 and the label
                // "200 +30", with +30 in green.
                DivineEquipUpItem upItem = null;
                if (prop != null && item.upLevel != 0)
                {
                    upItem = sdConfDataMgr.Instance().GetDivineEquipUpItem(prop, item.upLevel);
                    int coe = upItem.iUpMainTypeCoe;
                    string showCoe = (coe / 100).ToString();
                    // The coefficient is in hundredths of a percent, so 10000 means 100 percent.
                    // The cast truncates the product toward zero.
                    bonusValue = (int)(baseValue * (coe / 10000.0f));
                }
                string showP = sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[r1]);

                preObj = m_BaseObjList[index];
                Vector3 vec = preObj.transform.localPosition;

                if (index == 1)
                {
                    if (txtItem1 == null)
                    {
                        vec.x = txtItem0.transform.localPosition.x;
                        vec.y = EquipTotalHeight;
                    }
                    else
                    {
                        vec.x = txtItem1.transform.localPosition.x;
                        vec.y = txtItem1.transform.localPosition.y;
                    }
                }
                else
                {
                    vec.y = EquipTotalHeight;
                }

                preObj.transform.localPosition = vec;
                preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = "[FFBB6A]" + showP + ": ";

                // The plain base value is shown when the item is unenhanced or the bonus truncated
                // to 0. Example: base 5 with coefficient 1500 gives (int)0.75 = 0.
                if (item.upLevel == 0 || bonusValue == 0)
                {
                    preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = baseValue.ToString();
                }
                else
                {
                    // The bracketed hex from GetColorHex is an NGUI color tag, so only the bonus
                    // after it is drawn green.
                    preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = string.Format("{0}[{1}] +{2}", baseValue, sdConfDataMgr.Instance().GetColorHex(Color.green), bonusValue);
                }
                
                preObj.transform.FindChild("txtNum").localPosition = new Vector3(preObj.transform.FindChild("txtTitle").localPosition.x + preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width, 
                    preObj.transform.FindChild("txtTitle").localPosition.y, preObj.transform.FindChild("txtTitle").localPosition.z);

                preObj.SetActive(true);

                if (txtItem1 == null)
                {
					EquipTotalHeight -= eachDim;
                }
            }

            for (int index = 2; index < m_BaseObjList.Count; index++)
            {
                preObj = m_BaseObjList[index];
                preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = string.Empty;
                preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = string.Empty;
                preObj.SetActive(false);
            }
            if (txtItem1 != null)
            {
                EquipTotalHeight -= eachDim;
            }
			EquipTotalHeight -= 10;
        }
        #endregion
        
        #region 2 Special

        // iRDNum is the count of entries to read from iRDList.
        if (item.iRDNum > 0)
        {			
            if (titleItem1 != null)
            {
                titleItem1.transform.localPosition = new Vector3(titleItem1.transform.localPosition.x, EquipTotalHeight, titleItem1.transform.localPosition.z);
                titleItem1.SetActive(true);
                // This header takes 50 here rather than the 35 used by the other headers.
                EquipTotalHeight -= 50;
            }

			sdHashtable htBuff = sdConfDataMgr.Instance().m_Buff;
			if (htBuff == null)
			{
				return;
			}

            // The pool grows to iRDNum and never shrinks; the loop after the fill hides the extra
            // rows.
            if (m_SpecialObjList.Count < item.iRDNum)
            {
                int diff = item.iRDNum - m_SpecialObjList.Count;
                for (int i = 0; i < diff; i++)
                {
                    preObj = Instantiate(txtItem2) as GameObject;
                    preObj.transform.parent = txtItem2.transform.parent;
                    preObj.transform.localPosition = txtItem2.transform.localPosition;
                    preObj.transform.localScale = txtItem2.transform.localScale;
                    m_SpecialObjList.Add(preObj);
                }
            }

            // Rows map by position: the i-th id uses the i-th pooled row.
            for (int i = 0; i < item.iRDNum; i++)
            {
                int id = item.iRDList[i];
                // Ids of 0 or less, and ids whose buff is missing from the table, take no height,
                // so the next trait moves up into their space.
                if (id > 0)
                {
					SBuffProperty buff = htBuff[id] as SBuffProperty;

                    if (buff == null)
                    {
                        continue;
                    }

                    preObj = m_SpecialObjList[i];
                    Vector3 vec = preObj.transform.localPosition;
                    vec.y = EquipTotalHeight;
                    preObj.transform.localPosition = vec;

                    preObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = buff.szDescription_DESCRIPTION_LEN_;
                    preObj.SetActive(true);
                    // Each description lowers y by its own rendered height, so multi-line buff
                    // texts push later rows down. No extra gap is added between traits.
                    EquipTotalHeight -= (int)(preObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().height);                    
                }
            }

            for (int index = item.iRDNum; index < m_SpecialObjList.Count; index++)
            {
                preObj = m_SpecialObjList[index];
                preObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = string.Empty;
                preObj.SetActive(false);
            }
        }
        else
        {
            if (titleItem1 != null)
            {
                titleItem1.SetActive(false);
            }
            for (int index = 0; index < m_SpecialObjList.Count; index++)
            {
                preObj = m_SpecialObjList[index];
                preObj.transform.FindChild("txtDesc").gameObject.GetComponent<UILabel>().text = string.Empty;
                preObj.SetActive(false);
            }
        }
        #endregion
        
        #region 3 Concise

        if (item.iRDNum2 > 0)
        {
			if (titleItem2 != null)
			{
				titleItem2.transform.localPosition = new Vector3(titleItem2.transform.localPosition.x, EquipTotalHeight, titleItem2.transform.localPosition.z);
				titleItem2.SetActive(true);
				EquipTotalHeight -= 35;
			}
			
			sdHashtable htBuff = sdConfDataMgr.Instance().m_Buff;
			if (htBuff == null)
			{
				return;
			}

            // GetBuffProperty can expand one buff id into several PropertyItems, so props.Count
            // can exceed iRDNum2.
            List<PropertyItem> props = new List<PropertyItem>();
            for (int i = 0; i < item.iRDNum2; i++)
            {
                int id = item.iRDList2[i];
                if (id > 0)
                {
                    List<PropertyItem> temp = sdConfDataMgr.Instance().GetBuffProperty(id);
                    for (int j = 0; j < temp.Count; j++)
                    {
                        props.Add(temp[j]);
                    }
                }
            }

            int index = 0;
            // Five concise rows are cloned on first use. Each PropertyItem takes the row at its
            // own position in props.
            if (m_ConciseObjList.Count == 0)
			{
                for (; index < 5; index++)
				{
					preObj = Instantiate(txtItem0) as GameObject;
					preObj.transform.parent = txtItem0.transform.parent;
					preObj.transform.localPosition = txtItem0.transform.localPosition;
					preObj.transform.localScale = txtItem0.transform.localScale;
					m_ConciseObjList.Add(preObj);
				}
            }
			
			index = 0;
            foreach (PropertyItem cur in props)
            {
                // Even indices start a new line in the txtItem0 column, and odd ones share it in
                // the txtItem1 column. With no txtItem1, every entry starts a new line. y drops by
                // 30 before each new line after the first. Example: three props in two columns sit
                // at y, y and y-30, and the section ends at y-30-30-10.
                int mod = index % 2;
                if (txtItem1 == null)
                {
                    mod = 0;
                }

                if (mod == 0)
                {
                    if (index > 0)
                    {
                        EquipTotalHeight -= eachDim;
                    }
                    preObj = m_ConciseObjList[index];
					Vector3 vec = preObj.transform.localPosition;
					vec.x = txtItem0.transform.localPosition.x;
					vec.y = EquipTotalHeight;
					preObj.transform.localPosition = vec;

                    int ablity = cur.iLevel;
                    // Maps iLevel to a color tier two levels wide: levels 1-2 give tier 1, 3-4
                    // give tier 2, and 5-6 give tier 3.
                    string color = sdConfDataMgr.Instance().GetColorTxtByAbility((ablity - 1) / 2 + 1);
                    preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = color + sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[cur.propIndex]) + " ";
                    // iIntOrPercent 1 marks a value in hundredths of a percent, shown after
                    // integer division, so 250 shows as +2%. Any other flag shows the raw value.
                    if (cur.iIntOrPercent == 1)
                    {
                        int value = cur.iValue / 100;
                        preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = color + "+" + value + "%";
                    }
                    else
                    {
                        preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = color + "+" + cur.iValue;
                    }

					// Value
					preObj.transform.FindChild("txtNum").localPosition = new Vector3(preObj.transform.FindChild("txtTitle").localPosition.x + preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width,
                        preObj.transform.FindChild("txtTitle").localPosition.y, 0.0f);
                    // Concise rows are left inactive here; the final loop over m_TotalObjList sets
                    // each pooled row active again.
                    preObj.SetActive(false);
				}
				else
				{
                    preObj = m_ConciseObjList[index];
					Vector3 vec = preObj.transform.localPosition;
					vec.x = txtItem1.transform.localPosition.x;
					vec.y = EquipTotalHeight;
					preObj.transform.localPosition = vec;

                    int ablity = cur.iLevel;
                    string color = sdConfDataMgr.Instance().GetColorTxtByAbility((ablity - 1) / 2 + 1);
                    preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = color + sdConfDataMgr.Instance().GetShowStr(sdActorInterface.BasePropertyName[cur.propIndex]) + " ";
                    if (cur.iIntOrPercent == 1)
                    {
                        int value = cur.iValue / 100;
                        preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = color + "+" + value + "%";
                    }
                    else
                    {
                        preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = color + "+" + cur.iValue;
                    }


					// Value
					preObj.transform.FindChild("txtNum").localPosition = new Vector3(preObj.transform.FindChild("txtTitle").localPosition.x + preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().width,
                        preObj.transform.FindChild("txtTitle").localPosition.y, 0.0f);
                    preObj.SetActive(false);
				}

                index++;
            }

            // Rows past the props count are blanked and hidden.
            for (int i = props.Count; i < m_ConciseObjList.Count; i++)
            {
                preObj = m_ConciseObjList[i];
                preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = string.Empty;
                preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = string.Empty;
                preObj.SetActive(false);
            }

            // After the last line the section steps down one more line and adds the 10 gap.
            EquipTotalHeight -= eachDim;
			EquipTotalHeight -= 10;
        }
        else
        {
            if (titleItem2 != null)
            {
                titleItem2.SetActive(false);
            }
            for (int index = 0; index < m_ConciseObjList.Count; index++)
            {
                preObj = m_ConciseObjList[index];
                preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = string.Empty;
                preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = string.Empty;
                preObj.SetActive(false);
            }
        }
        #endregion

        #region 4 Advanced

        // When bShowAdv is false, every enhancement row is blanked and hidden.
        if (bShowAdv)
        {	
            // upLevel 0 passes this test, so unenhanced items still list every step, with the
            // unreached ones in gray.
            if (item.upLevel >= 0) // 显示强化
            {
                if (titleItem3 != null)
                {
                    titleItem3.transform.localPosition = new Vector3(titleItem3.transform.localPosition.x, EquipTotalHeight, titleItem3.transform.localPosition.z);
                    titleItem3.SetActive(true);
                    EquipTotalHeight -= 35;
                }

                // Twelve rows are created once. Odd i clones txtItem4 and even i clones txtItem5,
                // or txtItem4 for all when txtItem5 is null.
                if (m_AdvancedObjList.Count == 0)
                {
                    for (int i = 1; i <= 12; i++)
                    {
                        int mod = i % 2;
                        if (txtItem5 == null)
                        {
                            mod = 1;
                        }
                        if (mod == 1)
                        {
                            preObj = Instantiate(txtItem4) as GameObject;
                            preObj.transform.parent = txtItem4.transform.parent;
                            preObj.transform.localPosition = txtItem4.transform.localPosition;
                            preObj.transform.localScale = txtItem4.transform.localScale;
                        }
                        else
                        {
                            preObj = Instantiate(txtItem5) as GameObject;
                            preObj.transform.parent = txtItem5.transform.parent;
                            preObj.transform.localPosition = txtItem5.transform.localPosition;
                            preObj.transform.localScale = txtItem5.transform.localScale;
                        }

                        m_AdvancedObjList.Add(preObj);
                    }
                }

                // This section works on a copy of the running height, and nothing after it reads
                // that copy.
                int tempRecord = EquipTotalHeight;
                for (int i = 1; i <= 12; i++)
                {
                    // Odd i starts a new line, 30 lower after the first, and even i shares it, so
                    // two columns give six lines. Without txtItem5, all twelve rows stack.
                    int mod = i % 2;
                    if (txtItem5 == null)
                    {
                        mod = 1;
                    }
                    if (mod == 1)
                    {
                        if (i > 1)
                        {
                            tempRecord -= eachDim;
                        }

                        preObj = m_AdvancedObjList[i - 1];
                        Vector3 vec = preObj.transform.localPosition;
                        vec.y = tempRecord;
                        preObj.transform.localPosition = vec;
                    }
                    else
                    {
                        preObj = m_AdvancedObjList[i - 1];
                        Vector3 vec = preObj.transform.localPosition;
                        vec.y = tempRecord;
                        preObj.transform.localPosition = vec;
                    }
                    DivineEquipUpItem cur = null;
                    if (prop != null)
                    {
                        // Step data for level i comes from the same upgrade table, keyed by the
                        // template, that supplied the bonus in the base section.
                        cur = sdConfDataMgr.Instance().GetDivineEquipUpItem(prop, i);
                    }

                    int coe = cur.iUpMainTypeCoe;
                    int lastValue = 0;
                    DivineEquipUpItem prevUpItem = null;
                    if (i > 1 && prop != null)
                    {
                        prevUpItem = sdConfDataMgr.Instance().GetDivineEquipUpItem(prop, i - 1);
                        if (prevUpItem != null)
                        {
                            lastValue = prevUpItem.iUpMainTypeCoe;
                        }
                    }
                    // Each row shows the increase over the previous step. Both coefficients are
                    // truncated to whole percent before subtracting: level 3 at 1550 and level 2
                    // at 1049 show 15 - 10 = +5%. Step 1 subtracts 0.
                    string showCoe = (coe / 100 - lastValue / 100).ToString();
                    // Steps up to the item's upLevel are green and the rest gray; both branches
                    // turn both labels on.
                    if (i <= item.upLevel)
                    {
                        preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.green), GetStarTypeNameById(i));
                        preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = string.Format("[{0}]+{1}%", sdConfDataMgr.Instance().GetColorHex(Color.green), showCoe);
                        preObj.transform.FindChild("txtTitle").gameObject.SetActive(true);
                        preObj.transform.FindChild("txtNum").gameObject.SetActive(true);
                    }
                    else
                    {
                        preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = string.Format("[{0}]{1}", sdConfDataMgr.Instance().GetColorHex(Color.gray), GetStarTypeNameById(i));
                        preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = string.Format("[{0}]+{1}%", sdConfDataMgr.Instance().GetColorHex(Color.gray), showCoe);
                        preObj.transform.FindChild("txtTitle").gameObject.SetActive(true);
                        preObj.transform.FindChild("txtNum").gameObject.SetActive(true);
                    }
                    preObj.SetActive(true);
                }
            }
            else
            {
                if (titleItem3 != null)
                {
                    titleItem3.SetActive(false);
                }
            }
        }
        else
        {
            if (titleItem3 != null)
            {
                titleItem3.SetActive(false);
            }

            for (int index = 0; index < m_AdvancedObjList.Count; index++)
            {
                preObj = m_AdvancedObjList[index];
                preObj.transform.FindChild("txtTitle").gameObject.GetComponent<UILabel>().text = string.Empty;
                preObj.transform.FindChild("txtNum").gameObject.GetComponent<UILabel>().text = string.Empty;
                preObj.SetActive(false);
            }
        }
        #endregion

        // The combined list is rebuilt from all four pools after every full build. Each collected
        // row is activated before being passed to the arrow bar, which is then shown.
        m_TotalObjList.Clear();
        m_TotalObjList.AddRange(m_BaseObjList);
        m_TotalObjList.AddRange(m_SpecialObjList);
        m_TotalObjList.AddRange(m_ConciseObjList);
        m_TotalObjList.AddRange(m_AdvancedObjList);

        UnityEngine.GameObject[] items = new UnityEngine.GameObject[m_TotalObjList.Count];
        for (int i = 0; i < m_TotalObjList.Count; i++)
        {
            items[i] = m_TotalObjList[i];
            items[i].SetActive(true);
        }
        if (arrawBar)
        {
            arrawBar.GetComponent<sdArrowBar>().SetItems(items);
            arrawBar.SetActive(true);
        }
    }

    /// <summary>
    /// Builds zero, one or two ids from the player's base job, the template's IntExtra1 and its
    /// Character value. Character 25-32 gives one id, with Character set to 25 and IntExtra1
    /// snapped to the start of its band (≤2 → 1, 4-5 → 4, 6-8 → 6; other values unchanged).
    /// Character 21-24 gives two ids that differ in the hundreds digit. Any other Character gives
    /// an empty list, and a null template gives null.
    /// </summary>
    public static List<int> GetDivineEquipSapIDByGameItem(sdItemProperty item)
    {
        if (item == null)
        {
            return null;
        }

        int job = Singleton<sdGlobalDatabase>.Instance.mainChar.BaseJob;
        int fIndex = item.IntExtra1;
        int ch = item.Character;
        int jobType = 0;
        if (ch >= 25 && ch <= 32)
        {
            jobType = 1; // 战魔
        }
        else if (ch >= 21 && ch <= 24)
        {
            jobType = 2; // 战士
        }
        if (ch >= 25 && ch <= 32)
        {
            ch = 25;
        }

        if (ch >= 25 && ch <= 32 && fIndex <= 2)
        {
            fIndex = 1;
        }
        else if (ch >= 25 && ch <= 32 && fIndex >= 4 && fIndex <= 5)
        {
            fIndex = 4;
        }
        else if (ch >= 25 && ch <= 32 && fIndex >= 6 && fIndex <= 8)
        {
            fIndex = 6;
        }

        List<int> sapIDList = new List<int>();
        for (int i = 0; i < jobType; i++)
        {
            // type * 100,000+ front * 1,000 + index * 100 + ch
            int sapID = job * 100000 + fIndex * 1000 + (i + 1) * 100 + ch;
            sapIDList.Add(sapID);
        }

        return sapIDList;
    }

    /// <summary>
    /// Reads the id directly from SapFront_RDDrop2; a null template gives 0.
    /// </summary>
    public static int GetDivineEquipSapID2ByGameItem(sdItemProperty item)
    {
        if (item == null)
        {
            return 0;
        }

        int sapID2 = item.SapFront_RDDrop2;

        return sapID2;
    }

    /// <summary>
    /// Takes a 1-based step number and returns a label from three tier names, covering steps 1-4,
    /// 5-8 and 9-12. Each label carries its step within the tier and the base-stat text. Numbers
    /// outside 1-12 give an empty string.
    /// </summary>
    private string GetStarTypeNameById(int index)
    {
        index--;
        string result = string.Empty;
        switch (index)
        {
            case 0:
                result = "刻星+1: 基礎屬性 ";
                break;
            case 1:
                result = "刻星+2: 基礎屬性 ";
                break;
            case 2:
                result = "刻星+3: 基礎屬性 ";
                break;
            case 3:
                result = "刻星+4: 基礎屬性 ";
                break;
            case 4:
                result = "影月+1: 基礎屬性 ";
                break;
            case 5:
                result = "影月+2: 基礎屬性 ";
                break;
            case 6:
                result = "影月+3: 基礎屬性 ";
                break;
            case 7:
                result = "影月+4: 基礎屬性 ";
                break;
            case 8:
                result = "噬日+1: 基礎屬性 ";
                break;
            case 9:
                result = "噬日+2: 基礎屬性 ";
                break;
            case 10:
                result = "噬日+3: 基礎屬性 ";
                break;
            case 11:
                result = "噬日+4: 基礎屬性 ";
                break;
            default:
                result = string.Empty;
                break;
        }
        return result;
    }
}
