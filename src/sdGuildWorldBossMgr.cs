/*
 * Keeps the client's guild world boss state as a singleton: the server-sent boss info, a
 * settlement type and a list of attack entries, reset together by ClearData. Other methods read
 * the boss template id from the info to find its config row or level id, sum damage from the main
 * character and its retainers, give the character UI an empty settlement message, and decide
 * whether the guild world boss red point shows.
 */
using UnityEngine;
using System.Collections.Generic;

public class sdGuildWorldBossMgr :Singleton<sdGuildWorldBossMgr> {

	public bool m_bIsKilledBoss = false;

	public HeaderProto.SGuildWorldBossInfo m_GuildWorldBossInfo = null;

	public EBossJiesuanType m_EBossJiesuanType = EBossJiesuanType.EBJ_WB_MAN_DEAD;

	public List<WorldBossAtkInfo> m_AtkInfoList = new List<WorldBossAtkInfo>();

	/// <summary>
	/// Puts the three data fields back to their initializer values; m_bIsKilledBoss is left
	/// unchanged.
	/// </summary>
	public void ClearData()
	{
		m_EBossJiesuanType = EBossJiesuanType.EBJ_WB_MAN_DEAD;
		m_GuildWorldBossInfo = null;
		m_AtkInfoList.Clear();
	}


	/// <summary>
	/// Returns null when no info has arrived, the template id is not positive, or config has no row
	/// for it.
	/// </summary>
	public GuildWorldBossLevelItem GetGuildWorldBossLevelItem()
	{
		if(m_GuildWorldBossInfo != null)
		{
			int iBossTmpID = (int)m_GuildWorldBossInfo.m_WBTmpId;
			if(iBossTmpID > 0)
			{
				GuildWorldBossLevelItem kItem = sdConfDataMgr.Instance().GetGuildWorldBossLevelItem(iBossTmpID);
				if(kItem != null)
				{
					return kItem;
				}
			}
		}
		return null;
	}


	/// <summary>
	/// Same lookup as GetGuildWorldBossLevelItem, but every missing case yields 0, so callers must
	/// read 0 as no level.
	/// </summary>
	public int GetLevelIDByBossTmpID()
	{
		int iLevelID = 0;
		if(m_GuildWorldBossInfo != null)
		{
			int iBossTmpID = (int)m_GuildWorldBossInfo.m_WBTmpId;
			if(iBossTmpID > 0)
			{
				GuildWorldBossLevelItem kItem = sdConfDataMgr.Instance().GetGuildWorldBossLevelItem(iBossTmpID);
				if(kItem != null)
				{
					iLevelID = kItem.iLevelID;
				}
			}
		}
		return iLevelID;
	}


	public int GetMainCharDmg()
	{
        return Singleton<sdGlobalDatabase>.Instance.mainChar.castDamage;
	}

	/// <summary>
	/// Sums castDamage over each retainer of the main character, giving 0 with none; the main
	/// character's own damage is not included.
	/// </summary>
	public int GetAllPetDmg()
	{
		int iSumDmg = 0;
		for (int i = 0; i < Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer.Count; i ++) 
		{
			sdGameActor actor = Singleton<sdGlobalDatabase>.Instance.mainChar.Retainer[i];
			
			iSumDmg += actor.castDamage;
		}
		return iSumDmg;
	}

	public void	SetGuildWorldBossCardInfo()
	{
		// Arrays are allocated but every count is zero, so the UI gets a settlement with no
		// entries.
		CliProto.SC_TREASURE_CHEST_NTF kMsg = new CliProto.SC_TREASURE_CHEST_NTF();
		kMsg.m_PetAbout = new uint[60];
		kMsg.m_CardInfos = new CliProto.SLevelSelectCardInfo[5];
		kMsg.m_TempCardInfos = new CliProto.SLevelSelectCardInfo[5];
		
		kMsg.m_LevelID = 0;
		kMsg.m_CurGetStar = 0;
		kMsg.m_QuickEnd = 0;
		kMsg.m_Money = 0;
		kMsg.m_Experience = 0;
		kMsg.m_PetAboutCount = 0;
		kMsg.m_GetCount = 0;
		kMsg.m_TempCount = 0;
        Singleton<sdUICharacter>.Instance.SetJiesuanMsg(kMsg);

	}

	//工会世界BOSS红点创建
	public void CreateGuildWorldBossRedPoint()
	{
		// Shown only when in a guild, info exists, status is BEGIN and the player's attack rank is
		// not above 0; e.g. BEGIN with rank 4 clears it.
		if(Singleton<sdGuildManager>.Instance.m_DBID != 0)
		{
			if(Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo == null)
			{
				Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildWorldBoss);
				return;
			}
			
			int	iStatus	= Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_Status;
			
			if(iStatus==(int)HeaderProto.GUILD_WORLD_BOSS_STATUS_TYPE.GUILD_WORLD_BOSS_STATUS_TYPE_BEGIN)
			{
				if(Singleton<sdGuildWorldBossMgr>.Instance.m_GuildWorldBossInfo.m_Atk.m_Rank>0)
				{
					Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildWorldBoss);
				}
				else
				{
					Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_GuildWorldBoss);
				}
			}
			else
			{
				Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildWorldBoss);
			}
		}
		else
		{
			Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildWorldBoss);
		}

	}
	
}
