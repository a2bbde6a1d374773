/*
 * Shows one row of the guild world boss damage ranking: rank number, a badge for the top three
 * ranks, job icon, coloured name and damage. Rank 0 hides the row, which is how the detail window
 * clears rows it does not need.
 */
using UnityEngine;

public class sdGuildWorldBossDetailRankItem : MonoBehaviour
{
	private bool m_bInitGUI;

	private GameObject bg;

	private GameObject rank;

	private GameObject lbRank;

	private GameObject type;

	private GameObject lbName;

	private GameObject lbDamage;

	private void Update()
	{
	}

	private void OnClick()
	{
	}

	private void InitGUI()
	{
		this.bg = this.gameObject.transform.FindChild("bg").gameObject;
		this.rank = this.gameObject.transform.FindChild("rank").gameObject;
		this.lbRank = this.gameObject.transform.FindChild("lbRank").gameObject;
		this.type = this.gameObject.transform.FindChild("type").gameObject;
		this.lbName = this.gameObject.transform.FindChild("lbName").gameObject;
		this.lbDamage = this.gameObject.transform.FindChild("lbDamage").gameObject;
		this.m_bInitGUI = true;
	}

	public void SetIdAndReflashUI(int iRank, int iType, int iJunjie, string strName, int iDamage)
	{
		if (!this.m_bInitGUI || this.bg == null)
		{
			this.InitGUI();
		}
		if (iRank == 0)
		{
			this.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		if (this.rank)
		{
			// The badge is hidden first so any rank other than 1-3 ends up without one; ranks 1, 2
			// and 3 then show their own sprite.
			this.rank.SetActive(false);
		}
		if (iRank == 1)
		{
			if (this.rank)
			{
				this.rank.SetActive(true);
				this.rank.GetComponent<UISprite>().spriteName = "boss-h";
			}
		}
		else if (iRank == 2)
		{
			if (this.rank)
			{
				this.rank.SetActive(true);
				this.rank.GetComponent<UISprite>().spriteName = "boss-hu";
			}
		}
		else if (iRank == 3 && this.rank)
		{
			this.rank.SetActive(true);
			this.rank.GetComponent<UISprite>().spriteName = "boss-l";
		}
		if (this.lbRank)
		{
			this.lbRank.GetComponent<UILabel>().text = iRank.ToString();
		}
		if (this.type)
		{
			this.type.SetActive(true);
			sdConfDataMgr.Instance().LoadJobAtlas(iType, this.type.GetComponent<UISprite>());
		}
		if (this.lbName)
		{
			// The name is prefixed with the military-level colour as hex in square brackets, the
			// form NGUI labels read as a colour tag.
			string text = "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor(iJunjie)) + "]";
			this.lbName.GetComponent<UILabel>().text = text + strName;
		}
		if (this.lbDamage)
		{
			this.lbDamage.GetComponent<UILabel>().text = iDamage.ToString();
		}
	}
}
