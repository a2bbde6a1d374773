using System.Collections;
using UnityEngine;

/// <summary>
/// 全局数据: 平台账号信息和全局开关.
/// </summary>
public class SDGlobal
{
	public static string userid = string.Empty;			// 平台用户ID
	public static string ptUserName = string.Empty;		// 平台账号名
	public static string ptUserDigitID = string.Empty;	// 平台账号数字ID
	public static bool apple512 = false;				// 512M内存的苹果设备
	public static Hashtable msMonsterDropTable = new Hashtable();	// 怪物掉落表

	public static void Log(string str)
	{
		Debug.Log(str);
	}
}
