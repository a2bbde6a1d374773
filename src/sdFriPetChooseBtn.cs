/*
 * One row of the support-pet friend list. The static ms_ChooseFriend is the single choice shared
 * by all rows, and a click toggles it and refreshes the highlight on sibling rows.
 */
using UnityEngine;

/// <summary>
/// 选择好友支援宠物的列表项：显示好友和他支援的宠物；SetInfo(null)隐藏
/// </summary>
public class sdFriPetChooseBtn : MonoBehaviour
{
	public UILabel m_lbName;
	public UILabel m_lbPower;
	public UISprite m_petIcon;
	public GameObject m_select;

	public sdFriend m_Friend = null;

	// 选中的好友，进入关卡时带上他的支援宠物
	public static sdFriend ms_ChooseFriend = null;

	public void SetInfo(sdFriend friend)
	{
		m_Friend = friend;
		if (friend == null)
		{
			gameObject.SetActive(false);
			return;
		}
		if (m_lbName != null)
			m_lbName.text = friend.name;
		if (m_lbPower != null)
			m_lbPower.text = friend.power;
		if (m_petIcon != null)
			m_petIcon.spriteName = friend.petInfo != null ? friend.petInfo.Icon : string.Empty;
		if (m_select != null)
			m_select.SetActive(ms_ChooseFriend == friend);
	}

	void OnClick()
	{
		if (m_Friend == null)
			return;
		// Clicking the chosen friend again clears the choice; clicking another row replaces it.
		ms_ChooseFriend = (ms_ChooseFriend == m_Friend) ? null : m_Friend;
		// Only active rows under the same parent are found here; hidden rows get their highlight
		// from SetInfo.
		foreach (sdFriPetChooseBtn btn in transform.parent.GetComponentsInChildren<sdFriPetChooseBtn>())
		{
			if (btn.m_select != null)
				btn.m_select.SetActive(ms_ChooseFriend != null && btn.m_Friend == ms_ChooseFriend);
		}
	}
}
