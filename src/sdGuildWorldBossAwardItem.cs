/*
 * Drives one row of the guild world boss reward table. SetIdAndReflashUI takes a config index and,
 * for a nonzero index, activates the row. It reads that entry's rank range, guild points and two
 * item rewards from sdConfDataMgr and shows them as a rank badge and label, a points label and two
 * item icons. Index 0 resets the stored values and hides the row. InitGUI caches the child objects
 * and is run lazily on first use.
 */
using UnityEngine;

public class sdGuildWorldBossAwardItem : MonoBehaviour
{
	private bool m_bInitGUI;

	private int m_iGuildPoint;

	private int m_iItem0;

	private int m_iItemCount0;

	private int m_iItem1;

	private int m_iItemCount1;

	private GameObject bg;

	private GameObject picRank;

	private GameObject lbRank;

	private GameObject lbPoint;

	public GameObject item0;

	public GameObject item1;

	/// <summary>
	/// Inclusive rank range this reward covers; a start equal to the end means a single rank.
	/// </summary>
	private int m_iStart = 1;

	private int m_iEnd = 1;

	private void Update()
	{
	}

	private void OnClick()
	{
	}

	public void InitGUI()
	{
		this.bg = this.gameObject.transform.FindChild("bg").gameObject;
		this.picRank = this.gameObject.transform.FindChild("picRank").gameObject;
		this.lbRank = this.gameObject.transform.FindChild("lbRank").gameObject;
		this.lbPoint = this.gameObject.transform.FindChild("lbPoint").gameObject;
		this.item0 = this.gameObject.transform.FindChild("item0").gameObject;
		this.item1 = this.gameObject.transform.FindChild("item1").gameObject;
		this.m_bInitGUI = true;
	}

	public void SetIdAndReflashUI(int iIndex)
	{
		// Re-caches children if InitGUI never ran or the cached bg object is gone.
		if (!this.m_bInitGUI || this.bg == null)
		{
			this.InitGUI();
		}
		if (iIndex == 0)
		{
			this.m_iStart = 1;
			this.m_iEnd = 1;
			this.m_iGuildPoint = 0;
			this.m_iItem0 = 0;
			this.m_iItemCount0 = 0;
			this.m_iItem1 = 0;
			this.m_iItemCount1 = 0;
			base.gameObject.SetActive(false);
		}
		else
		{
			base.gameObject.SetActive(true);
			GuildWorldBossAwardItem guildWorldBossAwardItem = sdConfDataMgr.Instance().GetGuildWorldBossAwardItem(iIndex);
			if (guildWorldBossAwardItem == null)
			{
				// With no config entry the row stays active but keeps whatever it showed before.
				return;
			}
			this.m_iStart = guildWorldBossAwardItem.iStartRank;
			this.m_iEnd = guildWorldBossAwardItem.iEndRank;
			this.m_iGuildPoint = guildWorldBossAwardItem.iGuildActivity;
			this.m_iItem0 = guildWorldBossAwardItem.iAddItemTID1;
			this.m_iItemCount0 = guildWorldBossAwardItem.iAddItemNum1;
			this.m_iItem1 = guildWorldBossAwardItem.iAddItemTID2;
			this.m_iItemCount1 = guildWorldBossAwardItem.iAddItemNum2;
			// A single rank uses badge sprites if-n1 to if-n3 for ranks 1-3 and hides the label;
			// rank 4 or above uses if-n4 plus a text label, so start = end = 5 shows the label
			// with 5.
			if (this.m_iStart == this.m_iEnd)
			{
				if (this.lbRank)
				{
					this.lbRank.SetActive(false);
				}
				if (this.m_iStart == 1)
				{
					if (this.picRank)
					{
						this.picRank.GetComponent<UISprite>().spriteName = "if-n1";
					}
				}
				else if (this.m_iStart == 2)
				{
					if (this.picRank)
					{
						this.picRank.GetComponent<UISprite>().spriteName = "if-n2";
					}
				}
				else if (this.m_iStart == 3)
				{
					if (this.picRank)
					{
						this.picRank.GetComponent<UISprite>().spriteName = "if-n3";
					}
				}
				else
				{
					if (this.picRank)
					{
						this.picRank.GetComponent<UISprite>().spriteName = "if-n4";
					}
					if (this.lbRank)
					{
						this.lbRank.SetActive(true);
						this.lbRank.GetComponent<UILabel>().text = "第" + this.m_iStart.ToString() + "名";
					}
				}
			}
			else
			{
				if (this.picRank)
				{
					this.picRank.GetComponent<UISprite>().spriteName = "if-n5";
				}
				if (this.lbRank)
				{
					string text;
					// An end of 999999 is treated as open-ended and labelled by the rank before
					// the start, so start 51 shows 50 with the trailing suffix; other ranges show
					// both ends, for example 4-10.
					if (this.m_iEnd == 999999)
					{
						this.lbRank.SetActive(true);
						text = "第" + (this.m_iStart - 1).ToString() + "名以後";
					}
					else
					{
						this.lbRank.SetActive(true);
						text = "第" + this.m_iStart.ToString() + "-" + this.m_iEnd.ToString() + "名";
					}
					this.lbRank.GetComponent<UILabel>().text = text;
				}
			}
			if (this.lbPoint)
			{
				this.lbPoint.GetComponent<UILabel>().text = this.m_iGuildPoint.ToString();
			}
			if (this.item0)
			{
				// Item ids are stored as int and cast to ulong for the icon.
				this.item0.GetComponent<sdItemIcon_1>().SetInfo((ulong)this.m_iItem0, this.m_iItemCount0);
			}
			if (this.item1)
			{
				this.item1.GetComponent<sdItemIcon_1>().SetInfo((ulong)this.m_iItem1, this.m_iItemCount1);
			}
		}
	}
}
