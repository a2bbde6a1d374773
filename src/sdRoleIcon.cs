/*
 * Fills a role portrait. SetInfo sets the head picture, plus a border sprite and name colour
 * chosen by mLevel, and a profession icon that Awake looks up once under the child "professsion".
 */
using UnityEngine;

public class sdRoleIcon : MonoBehaviour
{
	private void Awake()
	{
		Transform transform = base.gameObject.transform.FindChild("professsion");
		if (transform != null)
		{
			this.job = transform.GetComponent<UISprite>();
		}
	}

	public void SetInfo(int gender, int hairStyle, int color, int mLevel, int profession, string name = "")
	{
		sdConfDataMgr.Instance().SetHeadPic(gender, hairStyle, color, this.icon);
		this.qLv.spriteName = sdConfDataMgr.Instance().GetRoleQuilityBorder(mLevel);
		if (this.job != null)
		{
			// int.MaxValue hides the profession icon; if Awake found no child, job stays null and
			// this step is skipped.
			if (profession == 2147483647)
			{
				this.job.gameObject.SetActive(false);
			}
			else
			{
				this.job.gameObject.SetActive(true);
				sdConfDataMgr.Instance().LoadJobAtlas(profession, this.job);
			}
		}
		if (this.strName != null)
		{
			this.strName.color = sdConfDataMgr.Instance().GetMilitaryColor(mLevel);
			this.strName.text = name;
		}
	}

	public UISprite icon;

	public UISprite qLv;

	private UISprite job;

	public UILabel strName;

	private float time;
}
