/*
 * Caches, per rank type, the latest role or guild rank page as a stRankItem stamped with
 * Time.time, along with the player's own rank. Each new page replaces any earlier entry for the
 * same type, and then every RefreshEvent subscriber is called. Role entries are converted to
 * sdFriend records; guild entries are kept as received.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 排行榜管理: 按排行类型保存最近一次收到的排行(stRankItem)和自己的名次, 收到后触发 RefreshEvent.
/// 排行类型(int, 见 RankType/RANK_TYPE)作为键.
/// </summary>
public class sdRankListMgr : Singleton<sdRankListMgr>
{
	//排行类型 -> stRankItem
	public Hashtable m_Avatar = new Hashtable();
	//排行类型 -> 自己的名次(int)
	public Hashtable m_selfRank = new Hashtable();

	public Action RefreshEvent;

	//角色排行
	public void SetRoleRank(HeaderProto.SRankRoleAck ack)
	{
		int type = ack.m_Req.m_RankType;
		stRankItem item = new stRankItem();
		item.lst = new List<sdFriend>();
		item.fLastTime = Time.time;
		// Only the first m_RankCount entries are read, so entries in m_Rank past that count are
		// ignored.
		for (int i = 0; i < ack.m_RankCount; i++)
		{
			HeaderProto.SRoleBaseInfo info = ack.m_Rank[i].m_RoleInfo.m_BaseInfo;
			item.lst.Add(sdFriendMsg.ToFriend(info.m_DBID, info.m_Name, info.m_Level, info.m_Attack, info.m_Job, info.m_Sex, info.m_HairStyle, info.m_SkinColor, info.m_IsOnline, info.m_VIPLevel, info.m_MilitaryLevel));
		}
		m_Avatar[type] = item;
		m_selfRank[type] = ack.m_SelfRank;
		Refresh();
	}

	//公会排行
	public void SetGuildRank(HeaderProto.SRankGuildAck ack)
	{
		int type = ack.m_Req.m_RankType;
		stRankItem item = new stRankItem();
		item.guildlst = new List<HeaderProto.SGuildListInfoPkg>();
		item.fLastTime = Time.time;
		for (int i = 0; i < ack.m_Count; i++)
		{
			item.guildlst.Add(ack.m_Info[i]);
		}
		m_Avatar[type] = item;
		m_selfRank[type] = ack.m_SelfRank;
		Refresh();
	}

	/// <summary>
	/// Does nothing when no listener is subscribed.
	/// </summary>
	public void Refresh()
	{
		if (RefreshEvent != null)
			RefreshEvent();
	}
}
