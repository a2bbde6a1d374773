/*
 * Only a static load callback, which logs that the fight UI was preloaded.
 */
using UnityEngine;

/// <summary>
/// 世界BOSS窗口的按钮
/// </summary>
public class sdUIWorldBossWndBtn : MonoBehaviour
{
	// 进入BOSS关卡前预加载战斗界面
	public static void OnLoadFightUI(ResLoadParams param, UnityEngine.Object obj)
	{
		SDGlobal.Log("PreLoad FightUI!");
	}
}
