/*
 * Plain records for a team challenge mode: a min and max pair, boss entries per scene with three
 * reward ids, open-time rows tied to a pool, rank-range reward rows, purchasable buffs, and a
 * discounted daily-purchase activity window. None has behavior; unassigned strings and the list
 * stay null.
 */
using System;
using System.Collections.Generic;
/// <summary>
/// Bounds pair only; nothing here checks that min is at most max.
/// </summary>
public class skillIDRange
{
	public int min;
	public int max;
};
/// <summary>
/// 无双战场中的BOSS
/// </summary>
public class TeamChallengeBossInfo
{
	public uint SceneID;
	///BOSS排名
	public int BossRank;
	///BOSS的唯一ID
	public uint BossUID;
	//BOSS的模板ID
	public uint BossTID;
	//BOSS名字
	public string BossName;
	/// 奖励物品
	public uint RewardTID1;
	public uint RewardTID2;
	public uint RewardTID3;
	/// 参考等级
	public int Referlevel;
};
public class TeamChallengeOpenTime
{
	public int iID;
	public string ResultTime;
	public int iPoolID;
};

public class TeamChallengeRankInfo
{
	public int iID;
	public UInt32 iSceneID;
	public int iPoolID;
	public int iStartRank;
	public int iEndRank;
	public int iAddItemTID1;
	public int iAddItemNum1;
	public int iAddItemTID2;
	public int iAddItemNum2;
	public int iAddItemTID3;
	public int iAddItemNum3;
};

public class TeamChallengeBuyBuff
{
	public int ID;
	public int SceneID;
	public int BuffID;
	public int Cost;
	public int BuffType;
	public int TargetType;
	public string IconName;
};
//活动每日购买相关
public class ActivityBuyFavorable
{
	public UInt32 ID;					//活动的ID
	public Int32 Type;					//活动类型
	public DateTime BeginTime;			//活动的开始时间
	public DateTime EndTime;			//活动的结束时间
	/// <summary>
	/// Left null by default, unlike lists elsewhere, so check before reading.
	/// </summary>
	public List<int> VaildTimes;		//可以打折的购买次数
	public int CalParaPercent;		    //当前打折的比例(%)
};
