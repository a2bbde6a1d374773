/*
 * Drives a rune smelting window. It fills a grid of rune cells from the player's unlocked runes
 * and lets the player pick runes one at a time, by quality button or all at once. It shows how
 * much essence the picks would give and sends them to the server. ActiveSpellSelectWnd rebuilds
 * the grid, preselects every rune whose iRealSpell is 0 and refreshes both texts. The selected
 * database IDs live in m_ListSelectDBID, which the quality buttons, the per-cell callback and the
 * sale button all edit. After a sale, OnPlaySaleAnm starts a half-second timer, and Update then
 * rebuilds the grid and texts.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System.Timers;

public class sdUISpellSelectWnd : MonoBehaviour {

	public GameObject m_preWnd;//上一个窗口
	
	/// <summary>
	/// Template cell. ReflashSpellBag clones it for every grid slot and uses its parent, position
	/// and scale as the grid origin; if it is unset the grid is never built.
	/// </summary>
	public GameObject m_SpellBagItem;
	
	public GameObject m_ArrawBar;

	public GameObject m_btnWhite;
	public GameObject m_btnGreen;
	public GameObject m_btnBlue;
	
	public GameObject m_txtNow;
	public GameObject m_txtNum;
	public GameObject m_txtGet;
	public GameObject icon1;
	public GameObject icon2;
	/// <summary>
	/// Effect template cloned by OnPlaySaleAnm; only the clone held in spellSaleAnmCopy is shown
	/// and later destroyed.
	/// </summary>
	public GameObject spellSaleAnm;
	private GameObject spellSaleAnmCopy;
	
	 
	/// <summary>
	/// Button states for quality 1, 2 and 3. The toggle handlers flip them before
	/// SelectAllSpellByQuility reads them, and OnOneSpellItemClick sets them from single picks.
	/// </summary>
	public bool m_bWhiteEnabled = false;
	public bool m_bGreenEnabled = false;
	public bool m_bBlueEnabled = false;
	
	/// <summary>
	/// Post-sale timer: set by OnPlaySaleAnm, advanced in Update, and cleared when the window is
	/// reopened or when the refresh fires.
	/// </summary>
	private bool bBeginSaleAnm = false;
	private float fBeginSaleAnm = 0;

	/// <summary>
	/// Grid cells keyed by int index 0..n-1 in creation order, so spellBagList[i] reads them back
	/// by position. Cells are only ever added, never removed; surplus cells are blanked instead.
	/// </summary>
	private Hashtable spellBagList = new Hashtable();
	
	/// <summary>
	/// Database IDs of the runes picked for smelting; every add site in this class checks Contains
	/// first, so an ID appears once.
	/// </summary>
	public List<ulong> m_ListSelectDBID = new List<ulong>();


	void Awake()
	{

	}

	void Start()
	{

	}

	void Update()
	{
		if (gameObject.activeSelf && bBeginSaleAnm)
		{
			// Unscaled time keeps the timer running while the game's time scale is paused. It only
			// advances while the window is active, so hiding the window holds the refresh back.
			fBeginSaleAnm += Time.unscaledDeltaTime;
			// After 0.5 s the grid is rebuilt from the item manager's current runes and the texts
			// are redrawn; this rebuild does not reselect any rune.
			if (fBeginSaleAnm >= 0.5f)
			{
				Singleton<sdGameItemMgr>.Instance.ShowOrClearSpellRedPoint();
				ResetSpellSelectUI();
				UpdateCoinTxt();
				UpdateCountTxt();
				bBeginSaleAnm = false;
				fBeginSaleAnm = 0;
			}
		}
	}

	void OnClick()
	{

	}
	
	public void ActiveSpellSelectWnd(GameObject PreWnd)
	{
		// A leftover effect clone from an earlier sale is destroyed and the pending refresh is
		// cancelled, so reopening starts with no effect and no timer running.
		if (spellSaleAnmCopy)
		{
			Destroy(spellSaleAnmCopy);
			CommonMemmory.ClearResource();
		}
		
		spellSaleAnmCopy = null;
		
		m_preWnd = PreWnd;
		bBeginSaleAnm = false;
		fBeginSaleAnm = 0;


		//重置界面
		ResetSpellSelectUI();
		
		//全选金符
		SelectAllSpellJinhua(true);
		
		//符文精华文字
		UpdateCoinTxt();
		
		//已放入符文数量文字
		UpdateCountTxt();
	}
	
	
	public void ResetSpellSelectUI()
	{
		// Picks and all three quality buttons are cleared before the grid is rebuilt, so no cell
		// stays marked for an ID that may now sit in another cell.
		m_ListSelectDBID.Clear();
		
		m_bWhiteEnabled = false;
		m_bGreenEnabled = false;
		m_bBlueEnabled = false;
		
		if (m_btnWhite)
		{
			m_btnWhite.transform.FindChild("select").gameObject.SetActive(m_bWhiteEnabled);
			m_btnWhite.transform.FindChild("effected").gameObject.SetActive(m_bWhiteEnabled);
		}
		
		if (m_btnGreen)
		{
			m_btnGreen.transform.FindChild("select").gameObject.SetActive(m_bGreenEnabled);
			m_btnGreen.transform.FindChild("effected").gameObject.SetActive(m_bGreenEnabled);
		}
		
		if (m_btnBlue)
		{
			m_btnBlue.transform.FindChild("select").gameObject.SetActive(m_bBlueEnabled);
			m_btnBlue.transform.FindChild("effected").gameObject.SetActive(m_bBlueEnabled);
		}
		
		
		//刷新背包
		ReflashSpellBag();
	}
	
	public void UpdateCoinTxt()
	{
		if (m_txtNow)
		{
			sdGameLevel instance = sdGameLevel.instance;
			if (instance != null && Singleton<sdGlobalDatabase>.Instance.mainChar != null)
			{

				sdPlayerProperty property = (sdPlayerProperty)(Singleton<sdGlobalDatabase>.Instance.mainChar.Property);
				// The balance shown is the main character's NewCoin2 value; the label is left
				// unchanged when no level or main character exists.
				UInt64 uuByJinhua = (UInt64)property.NewCoin2;
				m_txtNow.GetComponent<UILabel>().text = "當前符文精華      :" + uuByJinhua.ToString();
		
			}
			
			//调整符文精华图标位置，让数字文字和图标组合位置居中
			if (icon1)
			{
				// Places the icon against the label text: x = 167 minus half the label width. For
				// example, a 120-wide label puts the icon at 107.
				int pos =  167 - m_txtNow.GetComponent<UILabel>().width / 2;
				icon1.transform.localPosition = new Vector3(pos, 0, 0);	
			}
		}
		
		
	}
	
	
	public void UpdateCountTxt()
	{
		
		if (m_txtNum)
		{
			int center = m_ListSelectDBID.Count;
			m_txtNum.GetComponent<UILabel>().text = "已放入符文數量:" + center.ToString();
		}
		
		if (m_txtGet)
		{
			// Sums GetSpellSaleExp over the picks. IDs of 0 or ulong.MaxValue, and IDs the item
			// manager returns null for, add nothing, though they still count in the number text
			// above.
			UInt64 uuCount = 0;

			foreach (UInt64 uuDBID in m_ListSelectDBID)
			{
				if(uuDBID != ulong.MaxValue && uuDBID != 0)
				{
					sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);
					if (gameItem != null)
					{
						uuCount += Singleton<sdGameItemMgr>.Instance.GetSpellSaleExp(gameItem.templateID,gameItem.upLevel);
					}
				}

			}
			
			m_txtGet.GetComponent<UILabel>().text = "可獲得符文精華      :" + uuCount.ToString();
			
		}
		
		//调整符文精华图标位置，让数字文字和图标组合位置居中
		if (icon2)
		{
			// Same placement as icon1 with base 191, so a width of 120 gives 131; y is fixed at
			// -17.
			int pos =  191 - m_txtGet.GetComponent<UILabel>().width / 2;
			icon2.transform.localPosition = new Vector3(pos, -17, 0);	
		}
	}
	
	
	public void ReflashSpellBag()
	{
		if (m_SpellBagItem == null)
		{
			return;
		}
		
		// Fetches the rune items from the manager with argument 1 and copies the values into a
		// list that can be filtered and sorted.
		Hashtable hashTable = Singleton<sdGameItemMgr>.Instance.GetAllSpellItem(1);
		
		ArrayList spellList = new ArrayList(hashTable.Values);
		
		//从背包列表里面把锁上的符文图标去掉
		for(int i = 0;i < spellList.Count;)
		{
			sdGameItem goods = spellList[i] as sdGameItem;
			if (goods.isLock)
			{
				spellList.RemoveAt(i);
			}
			else
			{
				i++;
			}
			
		}
		
		//调整背包符文的数量补全为4的倍数
		int iItemCount = hashTable.Count;
		// The slot count comes from the whole table, locked runes included: under 20 it is raised
		// to 20, otherwise it is rounded up to a multiple of 4. For example, 13 runes give 7
		// padding cells and 20 slots, while 22 give 2 padding cells and 24 slots.
		int iDelNum = 0;
		if (iItemCount < 20)
		{
			iDelNum = 20 - hashTable.Count;
			iItemCount = 20;
		}
		else
		{
			int center = iItemCount % 4;
			if (center > 0)
			{
				iDelNum = 4 - center;
			}
			iItemCount += iDelNum;
		}

		int iBagCount = spellBagList.Count;
		// Only the shortfall is created; existing cells are reused across refreshes.
		if (iItemCount > iBagCount)
		{
			int iAddNum = iItemCount - iBagCount;
			for(int i=0;i<iAddNum;i++)
			{
				GameObject go = Instantiate(m_SpellBagItem) as GameObject;
				go.name = "SpellSaleItem" + iBagCount.ToString();
				go.GetComponent<sdUISpellIcon>().m_iIndex = iBagCount;
				go.transform.parent = m_SpellBagItem.transform.parent;
				go.transform.localPosition = m_SpellBagItem.transform.localPosition;
				go.transform.localScale = m_SpellBagItem.transform.localScale;

				//根据序号设置坐标
				Vector3 pos = go.transform.localPosition;
				// Cells sit four to a row, 110 units apart horizontally and 95 units apart
				// vertically. Index 5, for example, lands one row down and one column right of the
				// template.
				pos.y = pos.y - 95 *(iBagCount / 4);
				int center = (int)(iBagCount % 4) * 110;
				pos.x = pos.x + center;

				go.transform.localPosition = pos;
				
				// The key equals iBagCount at this point, which keeps the keys contiguous and
				// matching the m_iIndex and name set above.
				spellBagList.Add(spellBagList.Count, go.GetComponent<sdUISpellIcon>());
				iBagCount++;
			}
		}
		
		//刷新背包符文显示
		int iCell = 0;

		//先排序一下
		if (spellList != null)
		{
			// Cell order follows the saleSpellSort comparer rather than the table order.
			spellList.Sort(new saleSpellSort());
			
            foreach (sdGameItem spell in spellList)
			{
				// Cells are taken by index in order. The grid is
				// assumed to have at least as many cells as runes plus padding.
				sdUISpellIcon spellCopy = (sdUISpellIcon)spellBagList[iCell++];
				spellCopy.SetInfo(spell.instanceID, 5);
				spellCopy.SetSelected(false);
			}
		}
		
		// Padding cells get the empty ID with second argument 5, the same call used for cells
		// emptied by a sale.
		for (int i = 0; i < iDelNum; i++)
		{
			sdUISpellIcon spellCopy = (sdUISpellIcon)spellBagList[iCell++];
			spellCopy.SetInfo(ulong.MaxValue, 5);
			spellCopy.SetSelected(false);
		}
		
		//设置下多余的无内容方块的图标
		
		for (; iCell < spellBagList.Count; iCell++)
		{
			// Cells past the padding get second argument 0 instead. These are cells left over from
			// a larger earlier grid, or slots reserved for locked runes by the count above.
			if (null != spellBagList[iCell])
			{
				sdUISpellIcon m_icon = (spellBagList[iCell]) as sdUISpellIcon;
				m_icon.SetInfo(ulong.MaxValue, 0);
				m_icon.SetSelected(false);
			}
		}
		
		
		// Scrolls the grid back to its start after the contents change.
		m_SpellBagItem.transform.parent.gameObject.GetComponent<UIScrollView>().ResetPosition();
		
		
		//设置滚动栏显示
		
		GameObject[] goArray = new GameObject[iItemCount];
		// Only the first iItemCount cells go to the arrow bar, so surplus blank cells from a
		// larger earlier grid are left out.
		for (int i = 0;i < iItemCount;i++)
		{
			goArray[i] = (spellBagList[i] as sdUISpellIcon).gameObject;
		}
		
		if (m_ArrawBar)
		{
			m_ArrawBar.GetComponent<sdArrowBar>().SetItems(goArray);
		}
	}
	
	//全选符文/全不选金符
	public void SelectAllSpellJinhua(bool bSelect)
	{
		// Hashtable order is unspecified, but the final button states do not depend on it: a
		// quality button lights only once every cell of that quality is marked.
		IDictionaryEnumerator e = spellBagList.GetEnumerator();
		while (e.MoveNext())
		{
			if (null != e)
			{
				sdUISpellIcon m_icon = e.Value as sdUISpellIcon;
				if (m_icon.m_uuDBID != ulong.MaxValue && m_icon.m_uuDBID != 0)
				{
					sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.getItem(m_icon.m_uuDBID);
					// Only runes with iRealSpell 0 are touched. Other runes keep their current
					// mark, so on select their quality's button stays unlit.
					if (gameItem != null && gameItem.iRealSpell == 0)
					{
						m_icon.SetSelected(bSelect);
						// The cell is marked before the callback runs, so when the last rune of a
						// quality is marked the callback sees the whole quality selected.
						OnOneSpellItemClick(gameItem.quility, bSelect);

						if (bSelect)
						{
							if (!m_ListSelectDBID.Contains(m_icon.m_uuDBID))
							{
								m_ListSelectDBID.Add(m_icon.m_uuDBID);
							}
						}
						else
						{
							if (m_ListSelectDBID.Contains(m_icon.m_uuDBID))
							{
								m_ListSelectDBID.Remove(m_icon.m_uuDBID);
							}
						}
					}
				}


			}
		}
		
	}
	
	public void OnBtnWhiteClick()
	{
		// The flag is flipped before SelectAllSpellByQuility, which reads it to decide between
		// picking and clearing every quality 1 rune.
		m_bWhiteEnabled = !m_bWhiteEnabled;
		if (m_btnWhite)
		{
			m_btnWhite.transform.FindChild("select").gameObject.SetActive(m_bWhiteEnabled);
			m_btnWhite.transform.FindChild("effected").gameObject.SetActive(m_bWhiteEnabled);
		}
		
		//全选符文白符
		SelectAllSpellByQuility(1);
		
		//已放入符文数量
		UpdateCountTxt();
	}
	
	public void OnBtnGreenClick()
	{
		// Same sequence as the white button, for quality 2.
		m_bGreenEnabled = !m_bGreenEnabled;
		if (m_btnGreen)
		{
			m_btnGreen.transform.FindChild("select").gameObject.SetActive(m_bGreenEnabled);
			m_btnGreen.transform.FindChild("effected").gameObject.SetActive(m_bGreenEnabled);
		}
		
		//全选符文绿符
		SelectAllSpellByQuility(2);
		
		//已放入符文数量
		UpdateCountTxt();
	}
	
	public void OnBtnBlueClick()
	{
		// Same sequence as the white button, for quality 3.
		m_bBlueEnabled = !m_bBlueEnabled;
		if (m_btnBlue)
		{
			m_btnBlue.transform.FindChild("select").gameObject.SetActive(m_bBlueEnabled);
			m_btnBlue.transform.FindChild("effected").gameObject.SetActive(m_bBlueEnabled);
		}
		
		//全选符文蓝符
		SelectAllSpellByQuility(3);
		
		//已放入符文数量
		UpdateCountTxt();
		
	}
	
	
	public void SelectAllSpellByQuility(int iQuility)
	{
		UInt64 uuDBID = UInt64.MaxValue;
		
		bool bSelect = false;
		// Quality 1, 2 and 3 map to the white, green and blue flags. Any other value leaves
		// bSelect false and clears that quality.
		if (iQuility == 1)
		{
			bSelect = m_bWhiteEnabled;
		}
		else if (iQuility == 2)
		{
			bSelect = m_bGreenEnabled;
		}else if (iQuility == 3)
		{
			bSelect = m_bBlueEnabled;
		}
		
		
		if (bSelect)
		{
			IDictionaryEnumerator e = spellBagList.GetEnumerator();
			while (e.MoveNext())
			{
				if (null != e)
				{
					sdUISpellIcon m_icon = e.Value as sdUISpellIcon;		
					uuDBID = m_icon.m_uuDBID;
					// Empty cells are skipped. Quality comes from the item manager here, and
					// unlike SelectAllSpellJinhua there is no iRealSpell check, so every rune of
					// the quality is picked.
					if (uuDBID != UInt64.MaxValue)
					{
						sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);
						if (gameItem != null)
						{
							if (gameItem.quility == iQuility)
							{
								if (!m_ListSelectDBID.Contains(uuDBID))
								{
									m_ListSelectDBID.Add(uuDBID);
								}
								m_icon.SetSelected(true);
							}
						}
						
					}
				}
			}
		}
		else
		{
			IDictionaryEnumerator e = spellBagList.GetEnumerator();
			while (e.MoveNext())
			{
				if (null != e)
				{
					sdUISpellIcon m_icon = e.Value as sdUISpellIcon;

					uuDBID = m_icon.m_uuDBID;
					if (uuDBID != UInt64.MaxValue)
					{
						sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.getItem(uuDBID);
						if (gameItem != null)
						{
							if (gameItem.quility == iQuility)
							{
								if (m_ListSelectDBID.Contains(uuDBID))
								{
									m_ListSelectDBID.Remove(uuDBID);
								}
								
								m_icon.SetSelected(false);
							}
						}
					}
				}
			}
		}
		
	}
	
	
	//点击了单个符文之后的操作
	public void OnOneSpellItemClick(int iQuility, bool bSelect)
	{
		// Selecting lights a quality button only when the whole quality is selected, while
		// deselecting one rune always turns the button off. m_ListSelectDBID is not changed here.
		if (bSelect)
		{
			//如果某个品质符文被全部选择之后，对应的按键也给按下去
			if (IsAllSpellSelected(iQuility))
			{
				if (iQuility == 1)
				{
					m_bWhiteEnabled = true;
					if (m_btnWhite)
					{
						m_btnWhite.transform.FindChild("select").gameObject.SetActive(true);
						m_btnWhite.transform.FindChild("effected").gameObject.SetActive(true);
					}
				}
				else if (iQuility == 2)
				{
					m_bGreenEnabled = true;
					if (m_btnGreen)
					{
						m_btnGreen.transform.FindChild("select").gameObject.SetActive(true);
						m_btnGreen.transform.FindChild("effected").gameObject.SetActive(true);
					}
				}
				else if (iQuility == 3)
				{
					m_bBlueEnabled = true;
					if (m_btnBlue)
					{
						m_btnBlue.transform.FindChild("select").gameObject.SetActive(true);
						m_btnBlue.transform.FindChild("effected").gameObject.SetActive(true);
					}
				}
			}
		}
		else
		{
			//如果某个品质没有被选中的话，对应的按键取消按压
			if (iQuility == 1)
			{
				m_bWhiteEnabled = false;
				if (m_btnWhite)
				{
					m_btnWhite.transform.FindChild("select").gameObject.SetActive(false);
					m_btnWhite.transform.FindChild("effected").gameObject.SetActive(false);
				}
			}
			else if (iQuility == 2)
			{
				m_bGreenEnabled = false;
				if (m_btnGreen)
				{
					m_btnGreen.transform.FindChild("select").gameObject.SetActive(false);
					m_btnGreen.transform.FindChild("effected").gameObject.SetActive(false);
				}
			}
			else if (iQuility == 3)
			{
				m_bBlueEnabled = false;
				if (m_btnBlue)
				{
					m_btnBlue.transform.FindChild("select").gameObject.SetActive(false);
					m_btnBlue.transform.FindChild("effected").gameObject.SetActive(false);
				}
			}
		}
	}
	
	public bool IsAllSpellSelected(int iQuility)
	{
		// Reads quality and selection from the cell itself and skips empty cells. When the grid
		// holds no rune of that quality the result is true.
		IDictionaryEnumerator e = spellBagList.GetEnumerator();
		while (e.MoveNext())
		{
			if (null != e)
			{
				sdUISpellIcon m_icon = e.Value as sdUISpellIcon;
				UInt64 uuDBID = m_icon.m_uuDBID;
			
				if (uuDBID != UInt64.MaxValue)
				{
					if (m_icon.m_iQuility == iQuility)
					{
						if (!m_icon.m_bSelected)
						{
							return false;
						}
					}
				}
			}	
		}
		
		return true;
	}
	
	//spell sale button click
	public void OnBtnSaleClick()
	{
		// With nothing picked, a yellow message is shown and no request is sent.
		if (m_ListSelectDBID.Count == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("請選擇要熔煉的符文！", MSGCOLOR.Yellow);

			return;
		}
		
		// The sdItemMsg counters are reset, and m_iSaleSpellNum is set to the number of requests
		// before any of them is sent.
		sdItemMsg.m_bBeginSaleSpell = true;
		sdItemMsg.m_iSaleSpellNum = 0;
		sdItemMsg.m_iSaleSpellReceiveNum = 0;
		
		//把符文精华数量给记录下来
		foreach (UInt64 uuDBID in m_ListSelectDBID)
		{
			if(uuDBID != UInt64.MaxValue)
			{
				sdItemMsg.m_iSaleSpellNum ++;

			}
			
		}
		 
		
		//把符文给出售发送到服务器
		foreach (UInt64 uuDBID in m_ListSelectDBID)
		{
			// One request per picked rune, each with second argument 0.
			if(uuDBID != UInt64.MaxValue)
			{
				//通知服务器出售道具
				sdItemMsg.notifyProcessItem(uuDBID, 0);

			}
			
		}
		// Picks are cleared at once; the grid keeps its layout until the refresh that follows the
		// effect.
		m_ListSelectDBID.Clear();
	
		//空白处理
		IDictionaryEnumerator e = spellBagList.GetEnumerator();
		while (e.MoveNext())
		{
			if (null != e)
			{
				sdUISpellIcon m_icon = e.Value as sdUISpellIcon;
				UInt64 uuDBID = m_icon.m_uuDBID;
	
				if (uuDBID != UInt64.MaxValue)
				{
					// Sold cells are unmarked and turned into empty cells in place, so the
					// selection loops skip them until the grid is rebuilt.
					if (m_icon.m_bSelected)
					{
						//取消选择
						m_icon.SetSelected(false);
						//变为空符文
						m_icon.SetInfo(ulong.MaxValue, 5);
					}
				}
			}	
		}
		
	}
	
	
	public void OnPlaySaleAnm()
	{
		// Only one effect clone exists at a time; any earlier one is destroyed first.
		if (spellSaleAnmCopy)
		{
			Destroy(spellSaleAnmCopy);
			CommonMemmory.ClearResource();
		}
		
		spellSaleAnmCopy = null;
		
		if (spellSaleAnm)
		{
			spellSaleAnmCopy = Instantiate(spellSaleAnm) as GameObject;
			spellSaleAnmCopy.transform.parent = spellSaleAnm.transform.parent.transform;
			// The clone sits under the template's parent at x -152 with unit scale.
			spellSaleAnmCopy.transform.localPosition = new Vector3(-152,0,0);
			spellSaleAnmCopy.transform.localScale = new Vector3(1,1,1);
			spellSaleAnmCopy.SetActive(true);
			Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/fengjie.wav",1f);
		}
		
		// Starts the timer that makes Update refresh the window 0.5 s later; it starts even when
		// no effect template is set.
		bBeginSaleAnm = true;
		fBeginSaleAnm = 0;
	}
}
