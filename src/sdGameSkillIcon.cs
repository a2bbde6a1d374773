/*
 * Registers with sdIconMgr on Awake, and on destroy removes itself only while the manager instance
 * still exists.
 */
using UnityEngine;

/// <summary>
/// 技能图标：创建时登记到所在面板(sdIconMgr)，销毁时移除
/// </summary>
public class sdGameSkillIcon : MonoBehaviour
{
	public PanelType panel = PanelType.Panel_Skill_Active;
	public int index = 0;					//在面板中的序号，由sdIconMgr分配

	void Awake()
	{
		Singleton<sdIconMgr>.Instance.Register(this);
	}

	void OnDestroy()
	{
		if (Singleton<sdIconMgr>.Instance)
		{
			Singleton<sdIconMgr>.Instance.Remove(this);
		}
	}
}
