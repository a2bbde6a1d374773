/*
 * Shows a buff's icon by looking its template up in the buff table and setting the sprite name on
 * m_icon, or on this object's own UISprite when m_icon is unassigned.
 */
using UnityEngine;

/// <summary>
/// buff图标：按buff模板id显示图标
/// </summary>
public class sdBuffIcon : MonoBehaviour
{
	public UISprite m_icon;
	public int m_iBuffID = 0;
	public buffIconType m_iconType = buffIconType.buffIcon_Common;

	public void SetBuffId(int iBuffID, buffIconType iconType)
	{
		m_iBuffID = iBuffID;
		m_iconType = iconType;
		SBuffProperty buff = sdConfDataMgr.Instance().m_Buff[iBuffID] as SBuffProperty;
		UISprite icon = m_icon != null ? m_icon : GetComponent<UISprite>();
		if (buff != null && icon != null)
			icon.spriteName = buff.icon;
	}
}
