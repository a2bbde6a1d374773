/*
 * Shows one guild's damage ranking for the current world boss. ActiveGuildWorldBossDetailWnd
 * stores the guild id, hides existing rows and sends the attack-list request. ReflashRankListUI
 * then fills rows from sdGuildWorldBossMgr.m_AtkInfoList, cloning the row template as needed and
 * hiding rows left over from longer lists. Rows are kept in a pool, so later refreshes reuse them.
 */
using System;
using System.Collections;
using UnityEngine;

public class sdGuildWorldBossDetailWnd : MonoBehaviour
{
	private bool m_bInitGUI;

	public GameObject m_preWnd;

	private GameObject rankItem;

	private GameObject ArrowBar;

	/// <summary>
	/// Starts at ulong.MaxValue until a guild id is passed in.
	/// </summary>
	public ulong m_uuGuildID = 18446744073709551615uL;

	/// <summary>
	/// Pool of cloned rows keyed 0, 1, 2 … in creation order; the template row itself is not
	/// stored.
	/// </summary>
	private Hashtable rankItemList = new Hashtable();

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnClick()
	{
	}

	public void InitGUI()
	{
		this.rankItem = this.gameObject.transform.FindChild("itempanel/lbItem").gameObject;
		this.ArrowBar = this.gameObject.transform.FindChild("ArrowBar").gameObject;
		this.m_bInitGUI = true;
	}

	public void ActiveGuildWorldBossDetailWnd(GameObject PreWnd, ulong uuDBID)
	{
		// Lazily caches the template row and arrow bar the first time, or again if the template is
		// gone.
		if (!this.m_bInitGUI || this.rankItem == null)
		{
			this.InitGUI();
		}
		this.m_preWnd = PreWnd;
		this.m_uuGuildID = uuDBID;
		this.UnShowAllRankItem();
		// The request uses the current boss DB id from sdGuildWorldBossMgr plus this guild id.
		sdGuildWorldBossMsg.Send_CS_GUILD_WB_GUILD_ATKLIST_REQ(Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_WBDBID, this.m_uuGuildID);
	}

	public void UnShowAllRankItem()
	{
		IDictionaryEnumerator enumerator = this.rankItemList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			DictionaryEntry dictionaryEntry = (DictionaryEntry)enumerator.Current;
			sdGuildWorldBossDetailRankItem sdGuildWorldBossDetailRankItem = dictionaryEntry.Value as sdGuildWorldBossDetailRankItem;
			sdGuildWorldBossDetailRankItem.gameObject.SetActive(false);
		}
	}

	public void ReflashRankListUI()
	{
		// Does nothing while the window is inactive.
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		int count = Singleton<sdGuildWorldBossMgr>.Instance.m_AtkInfoList.Count;
		int count2 = this.rankItemList.Count;
		// Adds only the missing rows: with 2 pooled rows and 5 entries it clones 3, placed 160,
		// 240 and 320 units below the template and keyed 2, 3 and 4.
		if (count > count2)
		{
			count -= count2;
			for (int i = 0; i < count; i++)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(this.rankItem) as GameObject;
				gameObject.transform.parent = this.rankItem.transform.parent;
				gameObject.transform.localPosition = this.rankItem.transform.localPosition;
				gameObject.transform.localScale = this.rankItem.transform.localScale;
				Vector3 localPosition = gameObject.transform.localPosition;
				localPosition.y -= (float)(80 * count2);
				gameObject.transform.localPosition = localPosition;
				this.rankItemList.Add(this.rankItemList.Count, gameObject.GetComponent<sdGuildWorldBossDetailRankItem>());
				count2++;
			}
		}
		int num = 0;
		// Rows are looked up by key, so the row placed j rows below the template gets rank j + 1.
		for (int j = 0; j < Singleton<sdGuildWorldBossMgr>.Instance.m_AtkInfoList.Count; j++)
		{
			if (j < this.rankItemList.Count)
			{
				int iRank = j + 1;
				int job = Singleton<sdGuildWorldBossMgr>.Instance.m_AtkInfoList[j].m_Job;
				int mlv = Singleton<sdGuildWorldBossMgr>.Instance.m_AtkInfoList[j].m_Mlv;
				string nm = Singleton<sdGuildWorldBossMgr>.Instance.m_AtkInfoList[j].m_strNm;
				int dmg = Singleton<sdGuildWorldBossMgr>.Instance.m_AtkInfoList[j].m_Dmg;
				sdGuildWorldBossDetailRankItem sdGuildWorldBossDetailRankItem = this.rankItemList[j] as sdGuildWorldBossDetailRankItem;
				sdGuildWorldBossDetailRankItem.SetIdAndReflashUI(iRank, job, mlv, nm, dmg);
				num++;
			}
		}
		// Rows past the end of the list get rank 0, which hides them.
		for (int k = Singleton<sdGuildWorldBossMgr>.Instance.m_AtkInfoList.Count; k < this.rankItemList.Count; k++)
		{
			sdGuildWorldBossDetailRankItem sdGuildWorldBossDetailRankItem2 = this.rankItemList[k] as sdGuildWorldBossDetailRankItem;
			sdGuildWorldBossDetailRankItem2.SetIdAndReflashUI(0, 0, 0, string.Empty, 0);
		}
		// The arrow bar appears once six or more rows are filled.
		if (num >= 6)
		{
			if (this.ArrowBar)
			{
				this.ArrowBar.SetActive(true);
			}
		}
		else if (this.ArrowBar)
		{
			this.ArrowBar.SetActive(false);
		}
		if (this.rankItem != null)
		{
			// Resets the scroll view that holds the rows back to its start after the rows change.
			this.rankItem.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		}
	}
}
