/*
 * Holds one buff on an actor, created with its template, duration and caster; the start time is
 * taken from Time.time when the buff is constructed.
 */
using UnityEngine;

/// <summary>
/// 角色身上的一个 Buff
/// </summary>
public class sdBuff
{
	// 是否把 Buff 造成的伤害发给服务器 (转职/机器人初始化时关闭)
	public static bool EnableSendDamage = true;

	protected int m_TemplateID = 0;
	protected int m_Life = 0;		// 持续时间(毫秒), 0 为永久
	protected float m_StartTime = 0.0f;
	protected sdActorInterface m_Caster = null;

	public sdBuff(int templateID, int life, sdActorInterface caster)
	{
		m_TemplateID = templateID;
		m_Life = life;
		m_Caster = caster;
		// Time.time is in seconds while m_Life is in milliseconds, so comparisons need a factor of
		// 1000.
		m_StartTime = Time.time;
	}

	public int GetTemplateID()
	{
		return m_TemplateID;
	}
}
