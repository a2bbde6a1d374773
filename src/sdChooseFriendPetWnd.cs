/*
 * Fills the friend pet choice list from the friend manager's fight list when the window starts.
 * Existing child buttons are reused first; if there are fewer than 15, copies of copyItem are
 * added under dragPanel, 120 units apart, up to one per fight-list entry. Each valid friend is
 * then handed to the next button in order, and the leftover buttons are cleared with null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

internal class sdChooseFriendPetWnd : MonoBehaviour
{
	public GameObject copyItem;

	public GameObject dragPanel;

	private void Refresh()
	{
		Hashtable fightList = Singleton<sdFriendMgr>.Instance.GetFightList();
		int count = fightList.Count;
		List<sdFriPetChooseBtn> list = new List<sdFriPetChooseBtn>();
		sdFriPetChooseBtn[] componentsInChildren = base.GetComponentsInChildren<sdFriPetChooseBtn>();
		sdFriPetChooseBtn[] array = componentsInChildren;
		for (int i = 0; i < array.Length; i++)
		{
			sdFriPetChooseBtn item = array[i];
			list.Add(item);
		}
		if (componentsInChildren.Length < 15)
		{
			// E.g. 3 existing buttons and 5 entries clone j = 3 and 4, placed 360 and 480 below
			// copyItem.
			for (int j = componentsInChildren.Length; j < count; j++)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(this.copyItem) as GameObject;
				gameObject.transform.parent = this.dragPanel.transform;
				gameObject.transform.localPosition = this.copyItem.transform.localPosition;
				gameObject.transform.localScale = this.copyItem.transform.localScale;
				Vector3 localPosition = gameObject.transform.localPosition;
				localPosition.y -= (float)(120 * j);
				gameObject.transform.localPosition = localPosition;
				list.Add(gameObject.GetComponent<sdFriPetChooseBtn>());
			}
		}
		// Buttons are taken in list order, existing children before clones; Hashtable enumeration
		// order decides which friend gets which button.
		IEnumerator enumerator = list.GetEnumerator();
		foreach (DictionaryEntry dictionaryEntry in fightList)
		{
			// Null or non-friend entries are skipped without using up a button.
			if (dictionaryEntry.Value == null)
			{
				continue;
			}
			if (!(dictionaryEntry.Value is sdFriend))
			{
				continue;
			}
			sdFriend sdFriend = dictionaryEntry.Value as sdFriend;
			if (sdFriend == null)
			{
				continue;
			}
			// When friends outnumber buttons, the extra friends get none.
			if (enumerator.MoveNext())
			{
				sdFriPetChooseBtn sdFriPetChooseBtn;
				sdFriPetChooseBtn = (sdFriPetChooseBtn)enumerator.Current;
				sdFriPetChooseBtn.SetInfo(sdFriend);
				sdFriPetChooseBtn.gameObject.SetActive(true);
			}
		}
		// Leftover buttons get SetInfo(null) but are not deactivated here.
		while (enumerator.MoveNext())
		{
			sdFriPetChooseBtn sdFriPetChooseBtn2;
			sdFriPetChooseBtn2 = (sdFriPetChooseBtn)enumerator.Current;
			sdFriPetChooseBtn2.SetInfo(null);
		}
	}

	private void Start()
	{
		this.Refresh();
	}
}
