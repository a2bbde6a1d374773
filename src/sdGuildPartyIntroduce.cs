/*
 * Fills the introduction window once, in Start, with one label per row of the
 * "guildpartyintroduce" table, showing each row's "info" text. The close button hides the window
 * through sdUICharacter.
 */
using UnityEngine;

public class sdGuildPartyIntroduce : MonoBehaviour
{
	Transform scrollView;

	void Awake()
	{
		GameObject wnd = GameObject.Find ("GuildPartyIntroduce(Clone)");
		scrollView = wnd.transform.FindChild ("Scroll View");

		GameObject sprite_bg = wnd.transform.FindChild("FullscreenFrame").FindChild("Sprite_close").gameObject;
		UIEventListener.Get (sprite_bg).onClick = Close_Click;
	}

	void Close_Click(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowGuildPartyIntroduce (false);
	}

	void Start()
	{
		GameObject itemTemplate = scrollView.FindChild ("item0").gameObject;
		sdHashtable tableAtt = sdConfDataMgr.Instance ().GetTable ("guildpartyintroduce");
		// Rows are taken in the table's index order. item0 is reused for row 0, and the others are
		// cloned 45 units lower each, so row 2 sits at item0's y minus 90.
		for(int i=0; i<tableAtt.Count; i++)
		{
			sdHashtable tableSub = tableAtt.ValueByIndex(i) as sdHashtable;

			GameObject go = null;
			Transform tr = scrollView.FindChild("item" + i.ToString());
			if(tr!=null)
			{
				go = tr.gameObject;
			}
			else
			{
				go = GameObject.Instantiate(itemTemplate) as GameObject;	
				go.transform.parent = scrollView;
				go.transform.localPosition = new Vector3(itemTemplate.transform.localPosition.x, itemTemplate.transform.localPosition.y - 45*i, itemTemplate.transform.localPosition.z);
				go.transform.localScale = Vector3.one;
				go.transform.localRotation = Quaternion.identity;
			}
			go.name = "item" + i.ToString();

			UILabel lb = go.transform.FindChild("Label_name").GetComponent<UILabel>();
			lb.text = tableSub["info"].ToString();
		}
	}
}
