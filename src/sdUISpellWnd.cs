/*
 * Keeps the twelve rune slots of the rune window: activating it records the previous window,
 * clears the selection of each slot icon and shows the rune effect, while equipping plays one copy
 * of the equip animation over the equipped position's slot, with a sound.
 */
using UnityEngine;

/// <summary>
/// 符文总览窗口：BigSpell0-3(部位21-24)、Spell0-7(部位25-32)共12个符文栏
/// </summary>
public class sdUISpellWnd : MonoBehaviour
{
	public const int FIRST_SPELL_POS = 21;

	public GameObject m_preWnd;				//上一个界面，关闭时恢复
	public GameObject m_FuwenEffect;		//符文特效
	public GameObject[] m_SpellIcons = new GameObject[12];	//符文栏(sdUISpellIcon)，下标 = 部位 - 21
	public GameObject equipSpellAnm;		//穿戴符文特效模板

	/// <summary>
	/// The single live copy of the equip animation; each new play destroys the previous one first.
	/// </summary>
	GameObject m_equipSpellAnmCopy = null;

	public void ActiveSpellWnd(GameObject PreWnd)
	{
		m_preWnd = PreWnd;
		SetAllEquipUnSelected();
		if (m_FuwenEffect != null)
			m_FuwenEffect.SetActive(true);
	}

	// 把所有符文栏都设为非选择状态
	public void SetAllEquipUnSelected()
	{
		foreach (GameObject icon in m_SpellIcons)
		{
			if (icon == null)
				continue;
			sdUISpellIcon spellIcon = icon.GetComponent<sdUISpellIcon>();
			if (spellIcon != null)
				spellIcon.SetSelected(false);
		}
	}

	// 在穿戴的部位上播放穿戴符文的特效
	public void OnPlaySpellEquipAnm(int iEquipPos)
	{
		if (m_equipSpellAnmCopy != null)
			GameObject.Destroy(m_equipSpellAnmCopy);
		m_equipSpellAnmCopy = null;
		if (equipSpellAnm == null)
			return;

		m_equipSpellAnmCopy = GameObject.Instantiate(equipSpellAnm) as GameObject;
		m_equipSpellAnmCopy.transform.parent = equipSpellAnm.transform.parent;
		// Positions start at 21, so position 25 maps to index 4; out-of-range positions or empty
		// slots place the copy at the origin.
		int idx = iEquipPos - FIRST_SPELL_POS;
		if (idx >= 0 && idx < m_SpellIcons.Length && m_SpellIcons[idx] != null)
			m_equipSpellAnmCopy.transform.localPosition = m_SpellIcons[idx].transform.localPosition;
		else
			m_equipSpellAnmCopy.transform.localPosition = Vector3.zero;
		m_equipSpellAnmCopy.transform.localScale = equipSpellAnm.transform.localScale;
		m_equipSpellAnmCopy.SetActive(true);
		Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/xiangqian.wav", 1.0f, 0);
	}
}
