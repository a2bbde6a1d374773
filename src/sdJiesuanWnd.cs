/*
 * Fills the settlement window from a treasure chest message and stops the level's background
 * music. ShowResult clears the loot panel, passes it the item and money visibility flags, then
 * adds the money row and one row per item template.
 */
using UnityEngine;

/// <summary>
/// 结算窗口
/// </summary>
public class sdJiesuanWnd : MonoBehaviour
{
	public sdjiesuanIcon m_RoleIcon;	// 主角头像: 获得的经验
	public sdLootPanel m_LootPanel;		// 获得的金钱和物品

	// 显示结算消息(SC_TREASURE_CHEST_NTF): 主角获得的经验, 金钱和物品
	public void ShowResult(CliProto.SC_TREASURE_CHEST_NTF msg)
	{
		m_RoleIcon.SetRole((int)msg.m_Experience);
		m_LootPanel.Clear();
		m_LootPanel.Show(msg.m_Items.m_ItemCount > 0, msg.m_Money > 0);
		// The money row is added even when money is 0; whether it is seen depends on the flags
		// passed to Show.
		m_LootPanel.AddItem(LootType.Money, (int)msg.m_Money);
		for (int i = 0; i < msg.m_Items.m_ItemCount; i++)
			m_LootPanel.AddItem(LootType.Item, (int)msg.m_Items.m_Items[i].m_TID);
	}

	// 停止关卡背景音乐(@GameLevel/@BGM/LevelSound)
	public static void StopBgSound()
	{
		GameObject level = GameObject.Find("@GameLevel");
		if (level == null)
			return;
		Transform levelSound = level.transform.FindChild("@BGM/LevelSound");
		if (levelSound != null)
		{
			AudioSource source = levelSound.GetComponent<AudioSource>();
			if (source != null)
				source.Stop();
		}
	}
}
