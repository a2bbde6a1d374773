/*
 * Drives the smelting window: it gathers the player's smeltable entries for the active kind, shows
 * them sorted in a padded four-column icon grid, tracks which units the player has picked, and
 * draws a progress bar with four box thresholds. The static meltingKind is set by Start from the
 * opening mask or by SetMeltingKind. It selects the data source, the sort rule in MeltingBagSort
 * and the box thresholds, so it must be set before Init runs. Init rebuilds everything and ends in
 * ReflashSoulList, which pulls its data from GetFinalSmeltTable. Picks go through
 * AddOrDeleteSelectIconInSoul into m_SelectUUIDListInSoul; ShowBar previews their smelt value and
 * ShowBarCountNum applies it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static HeaderProto;
using System;

/// <summary>
/// Orders smelt entries for ArrayList.Sort by the static sdSmeltWnd.meltingKind, so the list must
/// hold the element type of that kind; the as casts give null for any other type.
/// </summary>
public class MeltingBagSort : IComparer
{
    
    public MeltingBagSort()
    {
    }
    public int Compare(object item1, object item2)
    {
        // Kind 1 sorts gather items by ascending m_ID only.
        if (sdSmeltWnd.meltingKind == 1)
        {
            CliProto.SC_GATHER_ITEM x = item1 as CliProto.SC_GATHER_ITEM;
            CliProto.SC_GATHER_ITEM y = item2 as CliProto.SC_GATHER_ITEM;
            if (x.m_ID > y.m_ID)
            {
                return 1;
            }
            else if (x.m_ID < y.m_ID)
            {
                return -1;
            }
            return 0;
        }
        else if (sdSmeltWnd.meltingKind == 2 || sdSmeltWnd.meltingKind == 3)
        {
            // Each tier compares y against x, so higher quility, upLevel, iSpellGrow and score
            // come first, while equipPos runs the other way: equal-quality items with equipPos 3
            // and 1 put the 1 first.
            sdGameItem x = item1 as sdGameItem;
            sdGameItem y = item2 as sdGameItem;
            if (y.quility > x.quility)
            {
                return 1;
            }
            else if (y.quility < x.quility)
            {
                return -1;
            }
            if (y.equipPos < x.equipPos)
            {
                return 1;
            }
            else if (y.equipPos > x.equipPos)
            {
                return -1;
            }
            if (y.upLevel > x.upLevel)
            {
                return 1;
            }
            else if (y.upLevel < x.upLevel)
            {
                return -1;
            }
            if (y.iSpellGrow > x.iSpellGrow)
            {
                return 1;
            }
            else if (y.iSpellGrow < x.iSpellGrow)
            {
                return -1;
            }
            if (y.score > x.score)
            {
                return 1;
            }
            else if (y.score < x.score)
            {
                return -1;
            }
            return 0;
        }
        else if (sdSmeltWnd.meltingKind == 4)
        {
            // Kind 4 is ascending, the reverse of kinds 2 and 3: lower quility first, then lower
            // templateID.
            sdGamePetItem x = item1 as sdGamePetItem;
            sdGamePetItem y = item2 as sdGamePetItem;
            if (x.quility > y.quility)
            {
                return 1;
            }
            else if (x.quility < y.quility)
            {
                return -1;
            }
            if (x.templateID > y.templateID)
            {
                return 1;
            }
            else if (x.templateID < y.templateID)
            {
                return -1;
            }
            return 0;
        }
        // Any other kind makes every pair equal, so the order is whatever ArrayList.Sort, which is
        // not stable, leaves.
        return 0;
    }

}

public class sdSmeltWnd : MonoBehaviour {
    /// <summary>
    /// Template cloned for each grid slot; ReflashSoulList does nothing while it is null.
    /// </summary>
    public GameObject itemPerfab;

    /// <summary>
    /// allCountNum is the summed stack count of all listed entries, added up by GetFinalSmeltTable;
    /// chooseCountNum counts single units currently picked and moves by one per AddSelect or
    /// successful RemoveSelect.
    /// </summary>
    public int allCountNum = 0;
    public int chooseCountNum = 0;

    //容器
    public Transform itemPanel;
    /// <summary>
    /// Slot index (0, 1, 2, ...) to the sdItemIcon_1 of each created clone. It survives refreshes
    /// so existing clones are reused; Init clears it after destroying the panel children.
    /// </summary>
    private Hashtable SoulList = new Hashtable();
    public GameObject m_lbBagNum;
    public GameObject m_ArrawBar;

    //启动熔炼请求
    public CliProto.CS_SMELT_ROLE_RPT2 m_SelectUUIDListInSoul = new CliProto.CS_SMELT_ROLE_RPT2();
    /// <summary>
    /// instanceID to templateID of every entry listed for kinds 2 to 4. Hashtable.Add throws on a
    /// repeated key, so it must be cleared before a refill, as Init does.
    /// </summary>
    public Hashtable UidList = new Hashtable();

    /// <summary>
    /// Tab layout: all tabs share btnPosy, the first sits at firstBtnPosX and each next one
    /// btnBetweenDistance further right.
    /// </summary>
    public float btnPosy = 214f;
    public float firstBtnPosX = -250f;
    public float btnBetweenDistance = 150f;


    /// <summary>
    /// Valid values are 1 to 4; any other value makes Init build no list and the comparer treat all
    /// entries as equal.
    /// </summary>
    public static int meltingKind = 1;
    public static void SetMeltingKind(int kind) {
        meltingKind = kind;
    }

    public UILabel rightSmeltBarNum;
    public UILabel rightSmeltBarNextNum;
 
    public UILabel box1NumLabel;
    public UILabel box2NumLabel;
    public UILabel box3NumLabel;
    public UILabel box4NumLabel;

    /// <summary>
    /// Currency value shown on the bar; Init reloads it from configuration. The box defaults below
    /// are replaced by InitBoxCostNum whenever a spend list exists for the kind.
    /// </summary>
    public int smeltNum = 15;
    public int smeltNumMax = 2000;
    public int box1Num = 100;
    public int box2Num = 500;
    public int box3Num = 1000;
    public int box4Num = 2000;

    public UISlider smeltNowBar;
    public UISlider smeltNextBar;

    public UISprite dot1;
    public UISprite dot2;
    public UISprite dot3;
    public UISprite dot4;
    public UISprite dot5;

    public GameObject boxEffect1;
    public GameObject boxEffect2;
    public GameObject boxEffect3;
    public GameObject boxEffect4;

    public GameObject progressBarEffect;
    public ParticleSystem campEffect;

    /// <summary>
    /// Angular speed of the pulse in Update; at 5.0 one full fade cycle takes about 2π/5 ≈ 1.26
    /// seconds.
    /// </summary>
    public float rightLabelShowRate = 5.0f;
    private float rightLabelShowTime;
    public UIScrollView itemsPanel;
    /// <summary>
    /// Wires the drag callbacks and lays out only the tabs the configuration opens, choosing the
    /// starting kind from the first of them.
    /// </summary>
    void Start()
    {
        itemsPanel = this.transform.Find("leftFrame/itempanel").GetComponent<UIScrollView>();
        // A drag start disables every item button and the drag end calls OnDisable to re-enable
        // them, so releasing a drag over an icon does not count as a click.
        itemsPanel.onDragStarted += new UIScrollView.OnDragNotification(this.OnDragStart);
        itemsPanel.onDragFinished += new UIScrollView.OnDragNotification(this.OnDisable);

        // If the mask list is empty the tabs keep their scene state and meltingKind keeps its
        // current value.
        List<int> bagType = sdConfDataMgr.Instance().GetOpeningSmeltMask();
        if (bagType.Count > 0)
        { 
            GameObject tab_soul = GameObject.Find("tab_soul");
            GameObject tab_stone = GameObject.Find("tab_stone");
            GameObject tab_material = GameObject.Find("tab_materal");
            GameObject tab_soulequip = GameObject.Find("tab_soulequip");

            // All four are hidden first so any kind missing from the mask stays hidden.
            tab_soul.SetActive(false);
            tab_stone.SetActive(false);
            tab_material.SetActive(false);
            tab_soulequip.SetActive(false);

            float x = this.firstBtnPosX;

            for (int i = 0; i < bagType.Count; ++i)
            {
                if (bagType[i] == 1)
                {
                    tab_soul.SetActive(true);
                    tab_soul.transform.localPosition = new Vector3(x, this.btnPosy, 0.0f);
                    // x equals firstBtnPosX only on the first pass, so the first listed kind
                    // becomes the active one: for a mask of 2 and 4, the stone tab sits at -250,
                    // the pet-equip tab at -100, and meltingKind becomes 2.
                    if (x == this.firstBtnPosX)
                        meltingKind = 1;
                }
                else if (bagType[i] == 2)
                {
                    tab_stone.SetActive(true);
                    tab_stone.transform.localPosition = new Vector3(x, this.btnPosy, 0.0f);
                    if (x == this.firstBtnPosX)
                        meltingKind = 2;
                }
                else if (bagType[i] == 3)
                {
                    tab_material.SetActive(true);
                    tab_material.transform.localPosition = new Vector3(x, this.btnPosy, 0.0f);
                    if (x == this.firstBtnPosX)
                        meltingKind = 3;
                }
                else if (bagType[i] == 4)
                {
                    tab_soulequip.SetActive(true);
                    tab_soulequip.transform.localPosition = new Vector3(x, this.btnPosy, 0.0f);
                    if (x == this.firstBtnPosX)
                        meltingKind = 4;
                }
                // x advances even for a value outside 1 to 4, so such an entry leaves a gap; as
                // the first entry it also leaves meltingKind unchanged.
                x += this.btnBetweenDistance;
            }
        }
    }

    /// <summary>
    /// Disables the sdUISmeltEvent of every icon while the scroll view is dragged.
    /// </summary>
    void OnDragStart()
    {
        sdUISmeltEvent[] childrenBtn = itemsPanel.GetComponentsInChildren<sdUISmeltEvent>();
        for (int i = 0; i < childrenBtn.Length; ++i)
        {
            childrenBtn[i].enabled = false;
        }
    }
    /// <summary>
    /// Re-enables the icon buttons; it is both the drag-finished callback and Unity's disable
    /// message.
    /// </summary>
    void OnDisable() {
        sdUISmeltEvent[] childrenBtn = itemsPanel.GetComponentsInChildren<sdUISmeltEvent>();
        for (int i = 0; i < childrenBtn.Length; ++i)
        {
            childrenBtn[i].enabled = true;
        }
    }

	void Update () {
		// While the preview label is shown, its alpha follows 0.5 + 0.5·sin(t·rate), pulsing
		// between 0 and 1; the time keeps accumulating across showings.
		if(rightSmeltBarNextNum.enabled == true){
			rightLabelShowTime += Time.deltaTime;
			rightSmeltBarNextNum.alpha = 0.5f + 0.5f * (float)Math.Sin(rightLabelShowTime * rightLabelShowRate);
		}	
	}
	
    /// <summary>
    /// Full rebuild for the current meltingKind: looks up the UI parts, reloads box thresholds,
    /// drops old icons and the pending selection, resets the bar and fills the grid. Pass true to
    /// scroll the list back to its start.
    /// </summary>
    public void Init(bool bResetpos = false)
    {
		itemPanel = this.gameObject.transform.FindChild("leftFrame/itempanel");
		if (bResetpos)
		{
			itemPanel.GetComponent<UIScrollView>().ResetPosition();
		}
        rightSmeltBarNum = GameObject.Find("rightFrame/camp/smeltnumhad").GetComponent<UILabel>();
        rightSmeltBarNextNum = GameObject.Find("rightFrame/camp/smeltnumnext").GetComponent<UILabel>();

        smeltNowBar = GameObject.Find("rightFrame/progressbar/nowbar").GetComponent<UISlider>();
        smeltNextBar = GameObject.Find("rightFrame/progressbar/nextbar").GetComponent<UISlider>();
        
        dot1 = GameObject.Find("rightFrame/progressbar/dot1/full").GetComponent<UISprite>();
        dot2 = GameObject.Find("rightFrame/progressbar/dot2/full").GetComponent<UISprite>();
        dot3 = GameObject.Find("rightFrame/progressbar/dot3/full").GetComponent<UISprite>();
        dot4 = GameObject.Find("rightFrame/progressbar/dot4/full").GetComponent<UISprite>();
        dot5 = GameObject.Find("rightFrame/progressbar/dot5/full").GetComponent<UISprite>();

        box1NumLabel = GameObject.Find("rightFrame/boxes/box1/needcount").GetComponent<UILabel>();
        box2NumLabel = GameObject.Find("rightFrame/boxes/box2/needcount").GetComponent<UILabel>();
        box3NumLabel = GameObject.Find("rightFrame/boxes/box3/needcount").GetComponent<UILabel>();
        box4NumLabel = GameObject.Find("rightFrame/boxes/box4/needcount").GetComponent<UILabel>();

        // Thresholds depend on meltingKind and must be set before the bar values below are
        // computed from them.
        InitBoxCostNum();

        if (itemPanel.childCount > 0)
        {
            // Destroy takes effect at the end of the frame, so childCount stays constant and every
            // old child is reached by this loop.
            for (int i = 0; i < itemPanel.childCount; ++i)
            {
                GameObject it = itemPanel.GetChild(i).gameObject;
                GameObject.Destroy(it);
            }
        }
            
        // Emptied so ReflashSoulList creates fresh clones instead of reusing the destroyed ones.
        SoulList.Clear();

        // GetFinalSmeltTable adds onto allCountNum, so it is zeroed here before the refill.
        allCountNum = 0;
        chooseCountNum = 0;

        CleanSendMessageReq();
        UidList.Clear();
		rightSmeltBarNextNum.enabled = false;

        // The bar restarts from the configured value; with the selection just cleared,
        // ShowBarCountNum adds the smelt value of an empty selection and redraws.
        smeltNum = sdConfDataMgr.Instance().GetBeginSmeltCurrencyNumFromConf();
        ShowBarCountNum(false);

        if (meltingKind == 1)
        {
            InitSoul();
            
        }
        else if (meltingKind == 2)
        {
            InitStone();
        }
        else if (meltingKind == 3)
        {
            InitMateral();
        }
        else if (meltingKind == 4)
        {
            InitPetEquip();
        }
        
    }
    /// <summary>
    /// All four kind-specific init helpers only rebuild the grid; the data-source differences live
    /// in GetFinalSmeltTable.
    /// </summary>
    void InitPetEquip()
    {
        ReflashSoulList();
    }
    void InitMateral()
    {
        ReflashSoulList();
    }

    void InitStone()
    {
        ReflashSoulList();
    }

    void InitSoul()
    {
        ReflashSoulList();
    }

    //清理临时发包请求保存的数据
    public void CleanSendMessageReq()
    {
        // Nulls only the used slots and resets the count; the m_Smelt array itself is kept for
        // reuse.
        for (int i = 0; i < this.m_SelectUUIDListInSoul.m_Count; ++i)
        {
            this.m_SelectUUIDListInSoul.m_Smelt[i] = null;
        }
        this.m_SelectUUIDListInSoul.m_Count = 0 ;
    }

    /// <summary>
    /// Applies the smelt value of the current selection to smeltNum, adding it when false and
    /// subtracting it when true, then sets both sliders to the same value so no preview gap
    /// remains.
    /// </summary>
    public void ShowBarCountNum(bool isOpenBox)
    {
        int num = sdConfDataMgr.Instance().GetSmeltNum(m_SelectUUIDListInSoul);
		if (isOpenBox == false)
		{
			this.smeltNum += num;
		}
        else 
		{
			this.smeltNum -= num;
		}

        
        this.rightSmeltBarNum.text = this.smeltNum + string.Empty;
        // Both bars go through FixShowBarNum, so their positions follow the uneven box segments
        // rather than a straight ratio.
        this.smeltNowBar.value = FixShowBarNum(smeltNum);
        this.smeltNextBar.value = FixShowBarNum(smeltNum);

		DotsInBar();
    }

    //一个熔炼物掉在bar上坠落时调用
    public void ShowBar()
    {
        // Previews a pending smelt: the now bar keeps smeltNum while the next bar shows smeltNum
        // plus the selection's value, e.g. 120 plus 50 places the next bar at the 170 position.
        this.smeltNowBar.value = FixShowBarNum(this.smeltNum);
        int num = sdConfDataMgr.Instance().GetSmeltNum(m_SelectUUIDListInSoul);
        this.smeltNextBar.value = FixShowBarNum(this.smeltNum + num);
        // A positive gain shows a "+num" label that Update then pulses; otherwise the label is
        // hidden and cleared.
        if (num > 0)//大于零渐变闪现
        {
            rightSmeltBarNextNum.enabled = true;
            rightSmeltBarNextNum.text = "+" + num;

            rightSmeltBarNextNum.color = new Color(0, 255, 0);
        }
        else
        {
            rightSmeltBarNextNum.enabled = false;
			rightSmeltBarNextNum.text = string.Empty;
        }
    }


    /// <summary>
    /// Maps a currency amount to a slider value in four linear segments matching the box marks at
    /// 0.173, 0.441, 0.716 and 1.0. With thresholds 100/500/1000/2000, 300 gives 0.173 +
    /// 0.268·200/400 = 0.307. Negative amounts give 0 and amounts above box4Num give 1.
    /// </summary>
    public float FixShowBarNum(int num)
    {
        float fixnum = 0.0f;

        if (num >= 0 && num < box1Num)
        {
            // The float literal comes first in each product, so the divisions are done in float
            // and not truncated as integers.
            fixnum = (0.063f + 0.11f) * num / box1Num;
        }
        else if (num >= box1Num && num < box2Num)
        {
            fixnum = (0.063f + 0.11f) + 0.268f * (num - box1Num) / (box2Num - box1Num);
        }
        else if (num >= box2Num && num < box3Num)
        {
            fixnum = 0.441f + 0.275f * (num - box2Num) / (box3Num - box2Num);
        }
        else if (num >= box3Num && num <= box4Num)
        {
            // box4Num itself falls in this segment and maps to exactly 0.716 + 0.284 = 1.0.
            fixnum = 0.716f + 0.284f * (num - box3Num) / (box4Num - box3Num);
        }
        else if (num > box4Num)
        {
            fixnum = 1.0f;
        }
        else if (num < 0)
        {
            fixnum = 0.0f;
        }       

        return fixnum;
    }

    /// <summary>
    /// Lights the marks reached by smeltNum: dot1 above zero, then dotN+1 and boxEffectN once box
    /// N's threshold is met. With defaults, 600 lights dot1 to dot3 and box effects 1 and 2.
    /// </summary>
    public void DotsInBar()
    {
        dot1.enabled = false;
        dot2.enabled = false;
        dot3.enabled = false;
        dot4.enabled = false;
        dot5.enabled = false;

        boxEffect1.SetActive(false);
        boxEffect2.SetActive(false);
        boxEffect3.SetActive(false);
        boxEffect4.SetActive(false);

        progressBarEffect.SetActive(false);

        // boxEffect1 is switched off in both branches here; it turns on only when the first
        // threshold is met below.
        if (smeltNum > 0)
        {
            dot1.enabled = true;
            boxEffect1.SetActive(false);
        }
        else
        {
            dot1.enabled = false;
            boxEffect1.SetActive(false);
        }

        if (smeltNum >= box1Num)
        {
            dot2.enabled = true;
            boxEffect1.SetActive(true);
        }
        else
        {
            dot2.enabled = false;
            boxEffect1.SetActive(false);

        }
        if (smeltNum >= box2Num)
        {
            dot3.enabled = true;
            boxEffect2.SetActive(true);
        }
        else
        {
            dot3.enabled = false;
            boxEffect2.SetActive(false);
        }

        if (smeltNum >= box3Num)
        {
            dot4.enabled = true;
            boxEffect3.SetActive(true);
        }
        else
        {
            dot4.enabled = false;
            boxEffect3.SetActive(false);
        }

        // progressBarEffect shows only when the last threshold is reached; the reset above hides
        // it otherwise.
        if (smeltNum >= box4Num)
        {
            dot5.enabled = true;
            boxEffect4.SetActive(true);
            progressBarEffect.SetActive(true);
            
        }
        else
        {
            dot5.enabled = false;
            boxEffect4.SetActive(false);
        }
    }

    /// <summary>
    /// Loads the four box thresholds for meltingKind and writes them to the box labels. A null list
    /// keeps the previous values; a list must hold at least four entries.
    /// </summary>
    public void InitBoxCostNum()
    {
		List<int> spendList = sdConfDataMgr.Instance().GetBoxSpend(meltingKind);
		if (null != spendList)
		{      
			this.box1Num = spendList[0];
			this.box2Num = spendList[1];
			this.box3Num = spendList[2];
			this.box4Num = spendList[3];
		}
        this.box1NumLabel.text = this.box1Num + string.Empty;
        this.box2NumLabel.text = this.box2Num + string.Empty;
        this.box3NumLabel.text = this.box3Num + string.Empty;
        this.box4NumLabel.text = this.box4Num + string.Empty;
    }

    /// <summary>
    /// Fills the grid from GetFinalSmeltTable: pads the slot count, creates only the clones still
    /// missing, sorts the entries with MeltingBagSort and writes them into the slots in key order,
    /// then activates padding slots and hides the rest.
    /// </summary>
    public void ReflashSoulList()
    {
        if (this.itemPerfab == null)
        {
            return;
        }

        Hashtable retList = new Hashtable();
        // allCountNum is passed by reference and accumulates, so callers zero it first.
        retList = GetFinalSmeltTable(meltingKind, ref allCountNum);

        int count = retList.Count;

		int extraItem = 0;
		// The grid shows at least 16 slots and always whole rows of four: 5 entries give 16 slots
		// with 11 padding, 18 give 20 with 2 padding, 20 give 20 with none.
		if (count < 16)
		{
			extraItem = 16 - retList.Count;
			count = 16;
		} 
		else
		{
			int modVal = count % 4;
			if (modVal > 0)
			{
				extraItem = 4 - modVal;
			}

			count = count + extraItem;
		}

        int itemCount = SoulList.Count;
        // Only the shortfall is instantiated; itemCount continues from the existing slots so names
        // and positions carry on from there.
        if (count > itemCount)
        {
            count -= itemCount;
            for (int i = 0; i < count; ++i)
            {
                GameObject clone = Instantiate(itemPerfab) as GameObject;
                clone.name = "Item" + itemCount;
                clone.transform.parent = itemPanel.transform;
                clone.transform.localPosition = itemPerfab.transform.localPosition;
                clone.transform.localScale = itemPerfab.transform.localScale;

                Vector3 clonePos = clone.transform.localPosition;
                // Row is index / 4 and column index % 4, placed 110 apart horizontally and 115
                // downward per row: slot 6 sits one row down at +220.
                clonePos.y -=115 * (itemCount / 4);
                int x = itemCount % 4 * 110;
                clonePos.x += x;
                clone.transform.localPosition = clonePos;

                // Keys are 0, 1, 2 ... in insertion order. The fill loops below enumerate them
                // through a SortedList, so slots are visited in key order.
                SoulList.Add(SoulList.Count, clone.GetComponent<sdItemIcon_1>());
                itemCount++;
            }

        }


        //数据赋值
        IDictionaryEnumerator enumerator = new SortedList(SoulList).GetEnumerator();
        // The slot enumerator is advanced once per sorted entry; it never runs out because the
        // slot count is at least the entry count.
        ArrayList sortList = new ArrayList(retList.Values);

        if (null == sortList)
        {
            return;
        }
        // Sorting reads the static meltingKind, which must match the element type in retList.
        sortList.Sort(new MeltingBagSort());
        if (meltingKind == 1)
        {
            foreach (CliProto.SC_GATHER_ITEM i in sortList) 
            {

                enumerator.MoveNext();
                if (null == enumerator)
                {
                    break;
                }

                sdItemIcon_1 item = (sdItemIcon_1)enumerator.Value;
                // Gather items fill a slot from m_ID and their count m_CT; they add nothing to
                // UidList.
                item.SetInfo((ulong)i.m_ID, i.m_CT);
                item.panelType = PanelType.Panel_NoTips;
                item.GetComponent<sdUISmeltEvent>().m_bIsMeltingItemBtn = true;
                item.transform.Find("sub").GetComponent<sdUISmeltEvent>().m_bIsMeltingItemBtn = true;

                item.GetComponent<sdUISmeltEvent>().itemTid = i.m_ID;

                item.GetComponent<sdUISmeltEvent>().RefreshLabel();
                item.gameObject.SetActive(true);
            }

        }
        else if (meltingKind == 2 || meltingKind == 3)
        {
            foreach (sdGameItem i in sortList)
            {
                enumerator.MoveNext();

                if (null == enumerator)
                {
                    break;
                }

                sdItemIcon_1 item = (sdItemIcon_1)enumerator.Value;
                item.SetInfo(i.instanceID, i.count);

                if (meltingKind == 2)
                {
                    // Stones (kind 2) also show their level; materials (kind 3) keep the default
                    // text.
                    item.up.text = "Lv" + i.level;
                }

                // Add throws if the same instanceID was listed earlier without UidList being
                // cleared in between.
                UidList.Add(i.instanceID, i.templateID);
                item.panelType = PanelType.Panel_NoTips;
                item.GetComponent<sdUISmeltEvent>().m_bIsMeltingItemBtn = true;
                item.transform.Find("sub").GetComponent<sdUISmeltEvent>().m_bIsMeltingItemBtn = true;

                item.GetComponent<sdUISmeltEvent>().itemTid = i.templateID;
                item.GetComponent<sdUISmeltEvent>().itemUid = i.instanceID;

                item.GetComponent<sdUISmeltEvent>().RefreshLabel();
                item.gameObject.SetActive(true);
            }
        }
        else if (meltingKind == 4)
        {
            foreach (sdGamePetItem i in sortList)
            {
                enumerator.MoveNext();

                if (null == enumerator)
                {
                    break;
                }

                sdItemIcon_1 item = (sdItemIcon_1)enumerator.Value;
                // Pet equipment is set from the instance ID alone, with no count.
                item.SetInfo(i.instanceID);
                UidList.Add(i.instanceID, i.templateID);
                item.panelType = PanelType.Panel_NoTips;
                item.GetComponent<sdUISmeltEvent>().m_bIsMeltingItemBtn = true;
                item.transform.Find("sub").GetComponent<sdUISmeltEvent>().m_bIsMeltingItemBtn = true;

                item.GetComponent<sdUISmeltEvent>().itemTid = i.templateID;
                item.GetComponent<sdUISmeltEvent>().itemUid = i.instanceID;

                item.GetComponent<sdUISmeltEvent>().RefreshLabel();
                item.gameObject.SetActive(true);
            }
        }
        else 
        { 
            print("meltingkind is not available");
        }

        // Padding slots are activated to fill the last row but get no SetInfo call here.
        for (int i = 0; i < extraItem; ++i)
        {
            enumerator.MoveNext();
            if (null == enumerator)
            {
                break;
            }

            sdItemIcon_1 item = (sdItemIcon_1)enumerator.Value;
           
            item.panelType = PanelType.Panel_NoTips;
            item.gameObject.SetActive(true);
        }

        // Any slots left over from an earlier, longer list are hidden when their index lies beyond
        // the padded count.
        while(enumerator.MoveNext())
        {
            if (null != enumerator)
            {
                sdItemIcon_1 item = enumerator.Value as sdItemIcon_1;
                if (item.index >= count)
                {
                    item.gameObject.SetActive(false);
               }
               else
               {
                  item.gameObject.SetActive(true);
               }
                item.panelType = PanelType.Panel_NoTips;
            }
           
        }
        // Collects the first count slot objects in key order.
        GameObject[] itemList = new GameObject[count];
        enumerator = new SortedList(SoulList).GetEnumerator();
        for (int i = 0; i < count; ++i)
        {
            enumerator.MoveNext();
            
            itemList[i] = ((enumerator.Value as sdItemIcon_1) as Component).gameObject;
        }

        if (m_ArrawBar)
        {
            // The arrow bar is enabled only when the entries exceed the 16 slots of the minimum
            // grid.
            if (sortList.Count > 16)
            {
                m_ArrawBar.GetComponent<UIPanel>().enabled = (true);
            }
            else
            {
                m_ArrawBar.GetComponent<UIPanel>().enabled = (false);
            }

        }

        // Refreshes the chosen/total label with the new allCountNum.
        ReflashSoulBagNum();
    }
   
    //数量变化

    public void ReflashSoulBagNum()
    {
        // Shows chooseCountNum over allCountNum; nothing happens without the label object.
        if ( this.m_lbBagNum!=null)
        this.m_lbBagNum.GetComponent<UILabel>().text = "已选数量：" + (chooseCountNum.ToString() + " / " + allCountNum.ToString());
    }

    /// <summary>
    /// Adds one unit to the pending smelt request. Entries with m_UID 0 are matched by template ID
    /// and others by instance ID; a match raises its count, otherwise a new entry with count 1 is
    /// appended at index m_Count.
    /// </summary>
    private SmeltData AddSelect(int SmeltMask, ulong uid, int tid, int count)
    {
        //先判定是否存在，如果已存在则不加
        int downLimit = this.m_SelectUUIDListInSoul.m_Count;
        SmeltData curSD = null;
        for (int i = 0; i < downLimit; ++i)
        {
            curSD = this.m_SelectUUIDListInSoul.m_Smelt[i];

            bool bCurKuaiding = false;
            // A zero UID marks an entry keyed by template, so all units of that template share one
            // entry.
            if (curSD.m_UID == 0)//精魄判定
            {
                if (curSD.m_TID == tid)
                {
                    bCurKuaiding = true;
                }
            }
            else if (curSD.m_UID == uid)
            {
                bCurKuaiding = true;
            }

            if (bCurKuaiding == true)
            {             
                curSD.m_Count += 1;
                chooseCountNum += 1;
                return curSD;
            }
        }
        
        {
            // SmeltMask is recorded only when the entry is created; later matches keep the first
            // mask.
            this.m_SelectUUIDListInSoul.m_Count += 1;
            curSD = new SmeltData();
            this.m_SelectUUIDListInSoul.m_Smelt[downLimit] = curSD;
            curSD.m_UID = uid;
            curSD.m_TID = tid;
            curSD.m_Count = 1;
			curSD.m_SmeltMask = SmeltMask;
            chooseCountNum += 1;
            return curSD;
        }
    }

    /// <summary>
    /// Takes one unit off the matching entry, using the same matching as AddSelect, and returns
    /// that entry, or null when nothing matches and no count changes.
    /// </summary>
    private SmeltData RemoveSelect(int SmeltMask, ulong uid, int tid, int count)
    {
        int downLimit = this.m_SelectUUIDListInSoul.m_Count;
        SmeltData curSD = null;
        for (int i = 0; i < downLimit; ++i)
        {
            curSD = this.m_SelectUUIDListInSoul.m_Smelt[i];

            bool bCurKuaiding = false;
            if (curSD.m_UID == 0)//精魄判定
            {
                if (curSD.m_TID == tid)
                {
                    bCurKuaiding = true;
                }
            }
            else if (curSD.m_UID == uid)
            {
                bCurKuaiding = true;
            }

            if (bCurKuaiding == true)
            {
                curSD.m_Count -= 1;
                chooseCountNum -= 1;
                // An entry that reaches zero is removed by shifting later entries left: removing B
                // from A, B, C leaves A, C, null with m_Count 2.
                if (curSD.m_Count == 0)
                {
                    if (i < downLimit - 1)
                    {
                        for (int j = i; j < downLimit - 1; ++j)
                        {
                            this.m_SelectUUIDListInSoul.m_Smelt[j] = this.m_SelectUUIDListInSoul.m_Smelt[j + 1];
                        }
                    }
                    this.m_SelectUUIDListInSoul.m_Smelt[downLimit - 1] = null;
                    this.m_SelectUUIDListInSoul.m_Count -= 1;
                }
                return curSD;
            }
        }
        return null;
    }

    /// <summary>
    /// Single entry point for icon clicks: adds or removes one unit, then updates the chosen/total
    /// label. It does not touch the bar; ShowBar or ShowBarCountNum redraw it.
    /// </summary>
    public void AddOrDeleteSelectIconInSoul(bool bAdd, int SmeltMask, ulong uid, int tid, int count)
    {
        if(bAdd)
            AddSelect(SmeltMask, uid, tid, count);
        else
            RemoveSelect(SmeltMask, uid, tid, count);

        ReflashSoulBagNum();
     }

    /// <summary>
    /// Builds the smeltable entries for a kind, keyed by their keys in the source store, and adds
    /// their stack counts onto allCountNum. Only entries with a positive count whose ID is in the
    /// configured smelt list for the kind are taken; other kinds return null.
    /// </summary>
    public Hashtable GetFinalSmeltTable(int SmeltMask, ref int allCountNum)
    {
        Hashtable retList = new Hashtable();

        List<int> smeltList = sdConfDataMgr.Instance().GetTableSmeltList(SmeltMask);

        //精魄
        if (SmeltMask == 1)
        {
            // Kind 1 reads gather items from the pet manager's gather store.
            foreach (DictionaryEntry curSoul in Singleton<sdNewPetMgr>.Instance.petGatherItemDB)
            {
                
                CliProto.SC_GATHER_ITEM gatherItem = (CliProto.SC_GATHER_ITEM)curSoul.Value;
                if (gatherItem.m_CT > 0 && smeltList.Contains(gatherItem.m_ID))    //将精魄表中（包含:精魄，精金，银露，黄金露）数量!=0的加入retlist
                {

                    retList[curSoul.Key] = gatherItem;
                    allCountNum += gatherItem.m_CT;

                    {
                        List<SPetSmallClass> thList = Singleton<sdNewPetMgr>.Instance.m_petBagList;                    
                        sdItemProperty dItemProperty = sdConfDataMgr.Instance().GetItemById(gatherItem.m_ID);

                        for (int i = 0; i <thList.Count ; ++i)
                        {                           
                            sdItemProperty dItemProperty2 = sdConfDataMgr.Instance().GetItemById(thList[i].iGatherID);
                            // Pets whose gather item shares this item's Expend value decide
                            // whether it may be smelted: an uncalled pet, or a called one with
                            // iTupo below 10, removes it and takes its count back off allCountNum.
                            if (dItemProperty2.Expend == dItemProperty.Expend) //同一个精魄
                            {
                                if(thList[i].bIsCalled)
                                {
                                    if (thList[i].iTupo < 10) 
                                    {
                                        retList[curSoul.Key] = null;
                                        retList.Remove(curSoul.Key);
                                        allCountNum -= gatherItem.m_CT;
                                    }
                                }
                                else
                                {
                                    retList[curSoul.Key] = null;
                                    retList.Remove(curSoul.Key);
                                    allCountNum -= gatherItem.m_CT;
                                }
                                
                            }
                        }
                    }
                }
            }
        }
        else if (SmeltMask == 2 || SmeltMask == 3)
        {
            // Kinds 2 and 3 share the general item store; only the configured smelt list tells
            // stones from materials.
            foreach (DictionaryEntry curItem in Singleton<sdGameItemMgr>.Instance.itemDB)
            {
                sdGameItem item = (sdGameItem)curItem.Value;
                if (item.count > 0)
                {
                    int upLimit = item.templateID;
                    if (smeltList.Contains(upLimit))
                    {

                        retList[curItem.Key] = item;
                        allCountNum += item.count;
                    }
                }
            }
        }
            //宠物装备
        else if (SmeltMask == 4)
        {
            // Kind 4 reads the pet manager's equipment store and applies no pet-related checks.
            foreach (DictionaryEntry curSoulEquip in Singleton<sdNewPetMgr>.Instance.petItemDB)
            {
                sdGamePetItem item = (sdGamePetItem)curSoulEquip.Value;
                if (item.count > 0 && smeltList.Contains(item.templateID))   //不适用精魄(因为她是特殊装备),支持以后可以有精魄丢进里面(根据策划的配置)
                {
                   
                    retList[curSoulEquip.Key] = item;
                    
                    allCountNum += item.count;
                }
            }
        }
        else
        {
            return null;
        }
        return retList;
    }
}
