using System;
using System.Security;
using System.Security.Cryptography;

/// <summary>
/// 创角职业信息
/// </summary>
[Serializable]
public class JobInfo
{
	/// <summary>
	/// 职业ID
	/// </summary>
	public int JobID;

	/// <summary>
	/// 难易程度
	/// </summary>
	public int Hard;

	/// <summary>
	/// 攻击程度
	/// </summary>
	public int Atk;

	/// <summary>
	/// 防御程度
	/// </summary>
	public int Def;

	/// <summary>
	/// 职业属性描述
	/// </summary>
	public string Attri;

	/// <summary>
	/// 职业描述
	/// </summary>
	public string Des;

	/// <summary>
	/// 职业名
	/// </summary>
	public string Name;

	/// <summary>
	/// 模型显示路径
	/// </summary>
	public string beginShowPath;

	/// <summary>
	/// 特效显示路径
	/// </summary>
	public string effectPath;

	/// <summary>
	/// 第二特效显示路径
	/// </summary>
	public string effectPath2;

	/// <summary>
	/// 音效路径
	/// </summary>
	public string audioPath;

	/// <summary>
	/// 牵引音效路径
	/// </summary>
	public string audioPlayerPath;

	/// <summary>
	/// 待机动作路径
	/// </summary>
	public string idlePath;

	/// <summary>
	/// 待机动作名字
	/// </summary>
	public string idleName;
}
