/*
 * One slot in the chat-link window that holds either an item or a pet; setting one clears the
 * other, and a null argument hides the slot. OnClick writes the chosen link's type and
 * comma-joined data into the chat manager's shared linkTempData and passes the bracketed name to
 * the big chat panel. The two static methods rebuild an item or a pet from such a string on the
 * receiving side.
 */
using UnityEngine;

/// <summary>
/// 聊天链接窗口中的一格(装备/符文或宠物)。点击后把链接放进聊天输入框，
/// 发送的数据(m_ChatUserData)是逗号分隔的字符串，收到的一方用GetEquipLinkGameItem/GetPetLinkProperty还原：
/// 装备/符文 = 名称,模板id,唯一id,强化等级,数量,等级,宝石数,真符文,品质(颜色)
/// 宠物 = 名称,模板id,品质(星级,颜色),等级,唯一id
/// </summary>
public class sdChatLinkItem_1 : MonoBehaviour
{
	public sdItemIcon_1 m_ItemIcon;
	public UISprite m_PetIcon;
	public UILabel m_lbName;

	public sdGameItem m_GameItem = null;
	public sdPetProperty m_PetProp = null;

	public void SetLinkItemGameItem(sdGameItem item)
	{
		m_GameItem = item;
		m_PetProp = null;
		gameObject.SetActive(item != null);
		if (item == null)
			return;
		if (m_ItemIcon != null)
			m_ItemIcon.SetInfo(item.instanceID);
		if (m_lbName != null)
			m_lbName.text = GetItemName(item.templateID);
	}

	public void SetLinkItemPet(sdPetProperty petProp)
	{
		m_PetProp = petProp;
		m_GameItem = null;
		gameObject.SetActive(petProp != null);
		if (petProp == null)
			return;
		if (m_PetIcon != null)
			m_PetIcon.spriteName = petProp.Icon;
		if (m_lbName != null)
			m_lbName.text = petProp.Name;
	}

	void OnClick()
	{
		string strName = string.Empty;
		sdChatLinkTempData data = Singleton<sdChatMgr>.Instance.linkTempData;
		if (m_GameItem != null)
		{
			strName = "[" + GetItemName(m_GameItem.templateID) + "]";
			// An item with either spell value nonzero is sent as a rune (type 3); any other item
			// is sent as equipment (type 1).
			data.m_ChatDataType = (byte)(m_GameItem.iRealSpell != 0 || m_GameItem.iSpellGrow != 0 ? 3 : 1);	//1 装备 3 符文
			data.m_ChatUserData = string.Join(",", new string[] {
				strName, m_GameItem.templateID.ToString(), m_GameItem.instanceID.ToString(), m_GameItem.upLevel.ToString(),
				m_GameItem.count.ToString(), m_GameItem.level.ToString(), m_GameItem.gemNum.ToString(),
				m_GameItem.iRealSpell.ToString(), m_GameItem.quility.ToString() });
		}
		else if (m_PetProp != null)
		{
			strName = "[" + m_PetProp.Name + "]";
			data.m_ChatDataType = 2;	//宠物
			// The pet string has five fields; the third is Ability, which GetPetLinkProperty
			// writes back into Ability.
			data.m_ChatUserData = string.Join(",", new string[] {
				strName, m_PetProp.TemplateID.ToString(), m_PetProp.Ability.ToString(), m_PetProp.Level.ToString(), m_PetProp.DBID.ToString() });
		}
		else
		{
			// With neither an item nor a pet set, a click leaves linkTempData untouched and does
			// nothing.
			return;
		}
		if (sdChatControl.m_ChatBigPanel != null)
		{
			sdChatBigPanel panel = sdChatControl.m_ChatBigPanel.GetComponent<sdChatBigPanel>();
			if (panel != null)
				panel.OnClickChatLinkItem(strName);
		}
	}

	static string GetItemName(int iTemplateID)
	{
		sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(iTemplateID);
		return prop != null ? prop.ShowName : string.Empty;
	}

	// 由装备/符文链接数据还原物品(只有模板和链接里带的属性)；数据不对返回null
	public static sdGameItem GetEquipLinkGameItem(string linkInfo)
	{
		// Field 0, the bracketed name, is skipped; fields 1 to 8 are parsed in the order OnClick
		// wrote them.
		string[] parts = linkInfo.Split(',');
		if (parts.Length < 9)
			return null;
		int iTemplateID;
		if (!int.TryParse(parts[1], out iTemplateID))
			return null;
		sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(iTemplateID);
		if (prop == null)
			return null;
		sdGameItem item = new sdGameItem();
		item.templateID = iTemplateID;
		item.itemClass = prop.Class;
		item.subClass = prop.SubClass;
		item.equipPos = prop.Character;
		item.suitId = prop.SetID;
		item.maxUpLevel = prop.MaxUp;
		// Numeric fields that fail to parse are not rejected: TryParse leaves that field at 0 and
		// the item is still returned.
		ulong.TryParse(parts[2], out item.instanceID);
		int.TryParse(parts[3], out item.upLevel);
		int.TryParse(parts[4], out item.count);
		int.TryParse(parts[5], out item.level);
		int.TryParse(parts[6], out item.gemNum);
		int.TryParse(parts[7], out item.iRealSpell);
		int.TryParse(parts[8], out item.quility);
		return item;
	}

	// 由宠物链接数据还原宠物属性(模板属性加上等级和品质)；数据不对返回null
	public static sdPetProperty GetPetLinkProperty(string linkInfo)
	{
		string[] parts = linkInfo.Split(',');
		// Only four fields are required; the DBID in field 4 is read only when it is present.
		if (parts.Length < 4)
			return null;
		uint uTemplateID;
		if (!uint.TryParse(parts[1], out uTemplateID))
			return null;
		sdPetProperty template = sdConfDataMgr.Instance().GetPetTemplate(uTemplateID);
		if (template == null)
			return null;
		sdPetProperty pet = (sdPetProperty)template.Clone();
		int.TryParse(parts[2], out pet.Ability);
		int.TryParse(parts[3], out pet.Level);
		if (parts.Length > 4)
			ulong.TryParse(parts[4], out pet.DBID);
		return pet;
	}
}
