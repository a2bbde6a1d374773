/*
 * Counts the cooldown down each frame while maxCd is positive and sets both values to zero when it
 * runs out. When display is enabled, the label shows the integer part of the time left plus one.
 */
using UnityEngine;

/// <summary>
/// 战斗界面快捷图标基类（物品、技能、宠物等），负责冷却倒计时的显示
/// </summary>
public class sdShortCutIcon : MonoBehaviour
{
	public ShortCutType type = ShortCutType.Type_Item;
	public float cooldown = 0.0f;			//剩余冷却时间(秒)
	public float maxCd = 0.0f;				//总冷却时间(秒)
	public bool bIsShowCd = false;			//是否显示冷却数字
	public UILabel cdLabel;
	public sdCopyItem cdEffect;				//冷却结束特效

	public void SetCoolDown(float fCooldown, float fMaxCd, bool bShowCd)
	{
		cooldown = fCooldown;
		maxCd = fMaxCd;
		bIsShowCd = bShowCd;
	}

	protected virtual void Update()
	{
		if (maxCd <= 0.0f)
			return;
		cooldown -= Time.deltaTime;
		if (cooldown <= 0.0f)
		{
			cooldown = 0.0f;
			maxCd = 0.0f;
		}
		if (cdLabel != null)
			cdLabel.text = (bIsShowCd && cooldown > 0.0f) ? ((int)cooldown + 1).ToString() : string.Empty;
	}

	protected virtual void OnPress(bool isDown)
	{
	}
}
