using UnityEngine;

/// <summary>
/// 关卡中的一个区域: 区域下的怪物 (子物体上的 sdGameMonster).
/// </summary>
public class sdLevelArea : MonoBehaviour
{
	/// <summary>
	/// Puts (bAdd) or takes off the given states on every monster of the area, e.g. to freeze
	/// them during a cutscene.
	/// </summary>
	public void SetMonsterStatus(HeaderProto.ECreatureActionState[] states, bool bAdd)
	{
		sdGameMonster[] monsters = GetComponentsInChildren<sdGameMonster>();
		for (int i = 0; i < monsters.Length; ++i)
		{
			for (int j = 0; j < states.Length; ++j)
			{
				if (bAdd)
				{
					monsters[i].AddDebuffState(states[j], false);
				}
				else
				{
					monsters[i].RemoveDebuffState(states[j]);
				}
			}
		}
	}
}
