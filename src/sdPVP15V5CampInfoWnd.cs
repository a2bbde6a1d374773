/*
 * Builds two lists of player rows, one for the own side and one for the enemy side, from the match
 * notice held by sdTeamMgr. Awake wires the Close child to ask sdUICharacter to hide the window,
 * and Start hides both row templates so only clones show. Each Refresh call reuses rows already
 * named by index or clones a template, then fills in the name, level, military-level colour and
 * job icon. Rows beyond the current member count are hidden. Refresh returns without changes while
 * the match notice is null.
 */
using System;
using UnityEngine;

public class sdPVP15V5CampInfoWnd : MonoBehaviour
{
	public GameObject ourNameTemp;

	public GameObject enemyNameTemp;

	public GameObject ourCampPanel;

	public GameObject enemyCampPanel;

	/// <summary>
	/// Vertical gap in local units between cloned rows: row i is placed i * templength below its
	/// template, so with 70 the third row sits 140 below.
	/// </summary>
	public int templength = 70;

	private void Awake()
	{
		GameObject gameObject = base.transform.FindChild("Close").gameObject;
		UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.CloseWnd);
	}

	private void Start()
	{
		// The templates stay inactive so that only the activated clones built by Refresh are
		// visible.
		this.ourNameTemp.SetActive(false);
		this.enemyNameTemp.SetActive(false);
	}

	private void CloseWnd(GameObject go)
	{
		Singleton<sdUICharacter>.Instance.ShowPVP15V15CampInfoWnd(false);
	}

	public void Refresh()
	{
		CliProto.SC_CAMP_MATCH_NTF pvpInfo = Singleton<sdTeamMgr>.Instance.pvpInfo;
		if (pvpInfo == null)
		{
			return;
		}
		// Running y offset for new rows; it is reset to zero before the enemy list so both columns
		// start at their own template.
		float rowY = 0f;
		for (int i = 0; i < pvpInfo.m_OurCount; i++)
		{
			// Rows are looked up by the name "ourCamp" + index, so a later Refresh reuses them
			// instead of cloning again; reused rows keep the position they were given when
			// created.
			Transform ourRowNode = this.ourCampPanel.transform.FindChild("ourCamp" + i);
			GameObject ourRow = null;
			if (ourRowNode != null)
			{
				ourRow = this.ourCampPanel.transform.FindChild("ourCamp" + i).gameObject;
				ourRow.gameObject.SetActive(true);
			}
			else
			{
				// The clone shares the template's parent and takes its local position plus the
				// running offset, with rotation and scale reset.
				GameObject ourItem = UnityEngine.Object.Instantiate(this.ourNameTemp, Vector3.zero, Quaternion.identity) as GameObject;
				ourItem.transform.parent = this.ourNameTemp.transform.parent;
				ourItem.name = "ourCamp" + i;
				ourItem.transform.rotation = Quaternion.identity;
				ourItem.transform.localScale = new Vector3(1f, 1f, 1f);
				ourItem.transform.localPosition = this.ourNameTemp.transform.localPosition + new Vector3(0f, rowY, 0f);
				ourItem.SetActive(true);
				ourRow = ourItem;
			}
			ourRow.transform.FindChild("label").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetMilitaryColor((int)pvpInfo.m_OurCamps[i].m_BaseInfo.m_MilitaryLevel);
			// The name bytes are decoded as UTF-8 and Trim(new char[1]) strips '\0' characters,
			// which removes the zero padding of a fixed-size name buffer.
			ourRow.transform.FindChild("label").GetComponent<UILabel>().text = System.Text.Encoding.UTF8.GetString(pvpInfo.m_OurCamps[i].m_BaseInfo.m_Name).Trim(new char[1]) + " Lv." + pvpInfo.m_OurCamps[i].m_BaseInfo.m_Level;
			int job = (int)pvpInfo.m_OurCamps[i].m_BaseInfo.m_Job;
			UISprite jobIcon = ourRow.transform.FindChild("job").GetComponent<UISprite>();
			// The job atlas is loaded into the sprite before the sprite name is set, so the name
			// is resolved in that atlas.
			sdConfDataMgr.Instance().LoadJobAtlas(job, jobIcon);
			jobIcon.spriteName = sdConfDataMgr.Instance().GetJobIcon(job, false);
			rowY -= (float)this.templength;
		}
		// One panel child is left out of the row count; for example, 5 children with 2 members
		// hides ourCamp2 and ourCamp3.
		if (this.ourCampPanel.transform.childCount - 1 > pvpInfo.m_OurCount)
		{
			for (int j = pvpInfo.m_OurCount; j < this.ourCampPanel.transform.childCount - 1; j++)
			{
				GameObject spareRow = this.ourCampPanel.transform.FindChild("ourCamp" + j).gameObject;
				if (spareRow != null)
				{
					spareRow.SetActive(false);
				}
			}
		}
		rowY = 0f;
		// Same steps as the own-side list, using the enemy panel, template and "enemyCamp" names.
		for (int k = 0; k < pvpInfo.m_EnemyCount; k++)
		{
			Transform enemyRowNode = this.enemyCampPanel.transform.FindChild("enemyCamp" + k);
			GameObject enemyRow = null;
			if (enemyRowNode != null)
			{
				enemyRow = this.enemyCampPanel.transform.FindChild("enemyCamp" + k).gameObject;
				enemyRow.gameObject.SetActive(true);
			}
			else
			{
				GameObject enemyItem = UnityEngine.Object.Instantiate(this.enemyNameTemp, Vector3.zero, Quaternion.identity) as GameObject;
				enemyItem.transform.parent = this.enemyNameTemp.transform.parent;
				enemyItem.name = "enemyCamp" + k;
				enemyItem.transform.rotation = Quaternion.identity;
				enemyItem.transform.localScale = new Vector3(1f, 1f, 1f);
				enemyItem.transform.localPosition = this.enemyNameTemp.transform.localPosition + new Vector3(0f, rowY, 0f);
				enemyItem.SetActive(true);
				enemyRow = enemyItem;
			}
			enemyRow.transform.FindChild("label").GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetMilitaryColor((int)pvpInfo.m_EnemyCamps[k].m_BaseInfo.m_MilitaryLevel);
			enemyRow.transform.FindChild("label").GetComponent<UILabel>().text = System.Text.Encoding.UTF8.GetString(pvpInfo.m_EnemyCamps[k].m_BaseInfo.m_Name).Trim(new char[1]) + " Lv." + pvpInfo.m_EnemyCamps[k].m_BaseInfo.m_Level;
			int job = (int)pvpInfo.m_EnemyCamps[k].m_BaseInfo.m_Job;
			UISprite jobIcon = enemyRow.transform.FindChild("job").GetComponent<UISprite>();
			sdConfDataMgr.Instance().LoadJobAtlas(job, jobIcon);
			jobIcon.spriteName = sdConfDataMgr.Instance().GetJobIcon(job, false);
			rowY -= (float)this.templength;
		}
		if (this.enemyCampPanel.transform.childCount - 1 > pvpInfo.m_EnemyCount)
		{
			for (int l = pvpInfo.m_EnemyCount; l < this.enemyCampPanel.transform.childCount - 1; l++)
			{
				GameObject spareRow = this.enemyCampPanel.transform.FindChild("enemyCamp" + l).gameObject;
				if (spareRow != null)
				{
					spareRow.SetActive(false);
				}
			}
		}
	}
}
