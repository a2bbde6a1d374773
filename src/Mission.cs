using System;
using System.Security;
using System.Security.Cryptography;

/// <summary>
/// Quest row with three fixed completion conditions (c0 to c2), each taking four parameters, and
/// three reward slots (r0 to r2).
/// </summary>
[Serializable]
public class Mission
{

    /// <summary>
    /// 任务ID
    /// </summary>	
    public int MainTaskID;

	/// <summary>
	/// 任务完成条件0
	/// </summary>
	public int c0_Condtion;
	/// <summary>
	/// 任务完成条件参数0
	/// </summary>
	public int c0_Para0;
	/// <summary>
	/// 任务完成条件参数1
	/// </summary>
	public int c0_Para1;
	/// <summary>
	/// 任务完成条件参数2
	/// </summary>
	public int c0_Para2;
	/// <summary>
	/// 任务完成条件参数3
	/// </summary>
	public int c0_Para3;
	/// <summary>
	/// 任务完成条件1
	/// </summary>
	public int c1_Condtion;
	/// <summary>
	/// 任务完成条件参数0
	/// </summary>
	public int c1_Para0;
	/// <summary>
	/// 任务完成条件参数1
	/// </summary>
	public int c1_Para1;
	/// <summary>
	/// 任务完成条件参数2
	/// </summary>
	public int c1_Para2;
	/// <summary>
	/// 任务完成条件参数3
	/// </summary>
	public int c1_Para3;
	/// <summary>
	/// 任务完成条件2
	/// </summary>
	public int c2_Condtion;
	/// <summary>
	/// 任务完成条件参数0
	/// </summary>
	public int c2_Para0;
	/// <summary>
	/// 任务完成条件参数1
	/// </summary>
	public int c2_Para1;
	/// <summary>
	/// 任务完成条件参数2
	/// </summary>
	public int c2_Para2;
	/// <summary>
	/// 任务完成条件参数3
	/// </summary>
	public int c2_Para3;
	/// <summary>
	/// 奖励物品0
	/// </summary>
	public int r0_ItemID;
	/// <summary>
	/// 奖励物品数量0
	/// </summary>
	public int r0_Count;

	/// <summary>
	/// 奖励物品1
	/// </summary>
	public int r1_ItemID;
	/// <summary>
	/// 奖励物品数量1
	/// </summary>
	public int r1_Count;

	/// <summary>
	/// 奖励物品2
	/// </summary>
	public int r2_ItemID;
	/// <summary>
	/// 奖励物品数量2
	/// </summary>
	public int r2_Count;

	/// <summary>
	/// 后续任务ID
	/// </summary>
	public int NextMainTaskID;

	/// <summary>
	/// 任务名
	/// </summary>
	public string TaskName;

	/// <summary>
	/// 任务描述1
	/// </summary>
	public string TaskDecription0;
	/// <summary>
	/// 任务描述2
	/// </summary>
	public string TaskDecription1;
	/// <summary>
	/// 任务描述3
	/// </summary>
	public string TaskDecription2;

	/// <summary>
	/// 任务图标
	/// </summary>
	public int TaskIcon;
	/// <summary>
	/// 任务类型
	/// </summary>
	public int TaskType;
    /// <summary>
    /// 任务图标
    /// </summary>
    public string TaskPic;
    /// <summary>
    /// 任务脚本配置
    /// </summary>
    public string Taskscript;

    /// <summary>
    /// 是否为BOSS任务
    /// </summary>
    public int IsBOSS;

    /// <summary>
    /// 相关活动ID
    /// </summary>
    public int ActivityID;
    /// <summary>
    /// 任务开始对话ID
    /// </summary>
    public int startDialogue;

	/// <summary>
	/// Dialogue ID played when the quest finishes.
	/// </summary>
	public int finishDialogue;

	public int leadDialogue;//引导对话

	/// <summary>
	/// Exp holds the reward amount directly, while ActualExp holds an ID pointing to the experience
	/// reward.
	/// </summary>
	public int Exp;//任务奖励经验

	public int ActualExp;//任务奖励经验ID

	public int ActType;	//活动类型

	/// <summary>
	/// TaskStartLevel is the level for accepting the quest; TaskGoLevel is the level for heading to
	/// it.
	/// </summary>
	public int TaskStartLevel;	//任务接取等级
	public int TaskGoLevel;	//任务前往等级
}
