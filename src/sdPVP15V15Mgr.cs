/*
 * Holds 15v15 arena state that message handlers and scene objects write into: the player's record
 * and reward flags, bought buffs, live fight info, and up to five contention points. CheckInRound
 * maps the player's position to a point index. The buff helpers convert between a row index in the
 * buff table and a buff id, and IsPVP15V15Open compares the server time with the configured daily
 * windows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 15v15 竞技场管理: 战绩和奖励领取标记(sdPVP15V15Msg 填写), 已购买的增益, 战斗中的资源信息,
/// 场景里的争夺点和主角所在的争夺点.
/// </summary>
public class sdPVP15V15Mgr : Singleton<sdPVP15V15Mgr>
{
	//增益配置表: 每行一个增益 (BuffID, Cost)
	public const string BUFF_TABLE = "dmdscreatureconfig.pvp15v15buff";

	//15v15 场景
	public int m_15V15SceneID = 0;

	//战绩
	public int rank = 0;
	/// <summary>
	/// Rank, score and the win, tie, loss and kill counts are stored exactly as received.
	/// </summary>
	public int score = 0;
	public int numWin = 0;
	public int numTie = 0;
	public int numLose = 0;
	public int numKill = 0;
	//奖励领取标记: 1 胜1场, 2 胜5场, 4 参加10场, 8 击杀100
	public int rewardFlag = 0;

	//收到战斗结果
	public bool m_bReceiveResult = false;

	//已购买的增益TID
	public List<int> buyBuffs = new List<int>();

	//战斗中的资源和击杀信息
	public CliProto.SC_15V15_RESOURCE_INFO_NTF fightInfo = null;

	//排行榜
	public CliProto.SC_ROLE_RANK_ACK rankList = null;

	//场景里的争夺点(sdPVP15V15Point 自己登记)和主角所在的争夺点(-1 不在)
	public GameObject[] contentionPoint = new GameObject[5];
	public int m_iInRoundIndex = -1;

	//争夺点已创建
	public bool isCreateObj
	{
		get
		{
			for (int i = 0; i < contentionPoint.Length; i++)
			{
				if (contentionPoint[i] != null)
					return true;
			}
			return false;
		}
	}

	//主角移动时检查是否进入某个争夺点的范围
	public void CheckInRound(sdGameActor actor)
	{
		// The index is reset first, so standing outside every radius reports -1. When radii
		// overlap, the lowest index in range wins.
		m_iInRoundIndex = -1;
		for (int i = 0; i < contentionPoint.Length; i++)
		{
			GameObject point = contentionPoint[i];
			if (point == null)
				continue;
			sdPVP15V15Point comp = point.GetComponent<sdPVP15V15Point>();
			// Points without the component fall back to a radius of 5 units.
			float radius = comp != null ? comp.explosionRadius : 5.0f;
			Vector3 d = actor.transform.position - point.transform.position;
			// Height is ignored, so only horizontal distance counts.
			d.y = 0;
			if (d.magnitude <= radius)
			{
				m_iInRoundIndex = i;
				return;
			}
		}
	}

	//第 index 个增益的TID和价格
	public int GetBuffTid(int index, ref int cost)
	{
		sdHashtable table = sdConfDataMgr.Instance().GetTable(BUFF_TABLE);
		if (table == null || index < 0 || index >= table.Count)
			return 0;
		sdHashtable row = table.ValueByIndex(index) as sdHashtable;
		// A row index out of range returns 0 and leaves cost unchanged.
		cost = int.Parse(row["Cost"].ToString());
		return int.Parse(row["BuffID"].ToString());
	}

	//增益TID对应的序号和价格, 找不到返回 -1
	public int GetBuffIndex(int tid, ref int cost)
	{
		sdHashtable table = sdConfDataMgr.Instance().GetTable(BUFF_TABLE);
		if (table == null)
			return -1;
		for (int i = 0; i < table.Count; i++)
		{
			sdHashtable row = table.ValueByIndex(i) as sdHashtable;
			if (int.Parse(row["BuffID"].ToString()) == tid)
			{
				cost = int.Parse(row["Cost"].ToString());
				return i;
			}
		}
		return -1;
	}

	//当前服务器时间是否在某个开放时间段内 (Start/Stop 为 "HH:MM:SS")
	public bool IsPVP15V15Open()
	{
		DateTime date = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
		// Time of day in seconds, so 14:30:05 becomes 52205.
		int now = date.Hour * 3600 + date.Minute * 60 + date.Second;
		int count = sdConfDataMgr.Instance().GetPVP15V15Count();
		// Time rows are numbered from 1, and both ends of each window are inclusive.
		for (int i = 1; i <= count; i++)
		{
			sdHashtable time = sdConfDataMgr.Instance().GetPVP15V15Time(i);
			if (time == null)
				continue;
			if (now >= ToSeconds(time["Start"].ToString()) && now <= ToSeconds(time["Stop"].ToString()))
				return true;
		}
		return false;
	}

	static int ToSeconds(string t)
	{
		string[] s = t.Split(':');
		int v = int.Parse(s[0]) * 3600 + int.Parse(s[1]) * 60;
		// Seconds are optional, so "20:00" parses as 72000.
		if (s.Length > 2)
			v += int.Parse(s[2]);
		return v;
	}
}
