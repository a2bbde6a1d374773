using System.Collections.Generic;

/// <summary>
/// 关卡数据: 关卡表(level)的各关卡及服务器发来的通关状态, 各战役的星数与宝箱, 当前关卡.
/// 关卡ID = 战役ID * 1000 + 关卡序号 * 10 + 难度, 例如 12011 是第12战役第1关普通难度.
/// </summary>
public class sdLevelInfo
{
	// 战役数据的容量 (SC_LEVEL_INFO 最多 128 个战役)
	public const int MaxBattle = 128;

	protected static sdLevelProperty[] m_LevelInfos = null;

	public static BattleItem[] battleInfos = new BattleItem[MaxBattle];

	// 专家技能星数 (所有关卡的星数之和)
	public static int expertStar = 0;

	// 关卡数据变了, 关卡窗口需要刷新
	public static bool NeedReflash = false;

	protected static int m_CurLevelId = 0;

	/// <summary>
	/// All levels of the level table (read once the table is loaded).
	/// </summary>
	public static sdLevelProperty[] levelInfos
	{
		get
		{
			if (m_LevelInfos == null || m_LevelInfos.Length == 0)
			{
				List<sdLevelProperty> rows = sdConfDataMgr.Instance().Rows<sdLevelProperty>("level");
				m_LevelInfos = rows.ToArray();
			}
			return m_LevelInfos;
		}
	}

	// 战役ID (关卡ID / 1000), 按从小到大; 在 battleInfos 里的下标即在此列表里的下标
	protected static List<int> m_BattleIDs = null;

	protected static List<int> BattleIDs
	{
		get
		{
			if (m_BattleIDs == null || m_BattleIDs.Count == 0)
			{
				m_BattleIDs = new List<int>();
				sdLevelProperty[] levels = levelInfos;
				for (int i = 0; i < levels.Length; ++i)
				{
					int battleID = levels[i].ID / 1000;
					if (!m_BattleIDs.Contains(battleID))
					{
						m_BattleIDs.Add(battleID);
					}
				}
				m_BattleIDs.Sort();
			}
			return m_BattleIDs;
		}
	}

	/// <summary>
	/// Index into battleInfos of a campaign (campaigns of the level table in ascending order; an
	/// unknown campaign gets the next free index).
	/// </summary>
	public static int BattleInfoID(int battleID)
	{
		List<int> ids = BattleIDs;
		int index = ids.IndexOf(battleID);
		if (index < 0)
		{
			ids.Add(battleID);
			index = ids.Count - 1;
		}
		return index;
	}

	/// <summary>
	/// The campaign at an index of battleInfos, 0 when there is none.
	/// </summary>
	public static int BattleIDByIndex(int index)
	{
		List<int> ids = BattleIDs;
		if (index < 0 || index >= ids.Count)
		{
			return 0;
		}
		return ids[index];
	}

	public static int GetCurLevelId()
	{
		return m_CurLevelId;
	}

	public static void SetCurLevelId(int levelID)
	{
		m_CurLevelId = levelID;
	}

	public static sdLevelProperty GetLevel(int levelID)
	{
		sdLevelProperty[] levels = levelInfos;
		for (int i = 0; i < levels.Length; ++i)
		{
			if (levels[i].ID == levelID)
			{
				return levels[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Whether the level is open (the server listed it).
	/// </summary>
	public static bool GetLevelValid(int levelID)
	{
		sdLevelProperty level = GetLevel(levelID);
		return level != null && level.valid;
	}

	/// <summary>
	/// A campaign's data with its star chests (battlebox table: per difficulty, the 9 and 18 star chests, per base job:
	/// column 0 for any job, 1..4 for base jobs 1, 4, 7, 10).
	/// </summary>
	static BattleItem NewBattleItem(int battleID)
	{
		BattleItem item = new BattleItem();
		sdCSVFile table = sdConfDataMgr.Instance().GetTable("battlebox");
		for (int i = 0; table != null && i < table.Count; ++i)
		{
			sdHashtable row = table.ValueByIndex(i) as sdHashtable;
			int difficulty = row["Difficulty"] is int ? (int)row["Difficulty"] : 0;
			if (!(row["BattleID"] is int) || (int)row["BattleID"] != battleID || difficulty < 1 || difficulty > 3)
			{
				continue;
			}
			BattleBoxItem box = sdConfDataMgr.ToObject<BattleBoxItem>(row);
			int job = box.Job == 1 ? 1 : box.Job == 4 ? 2 : box.Job == 7 ? 3 : box.Job == 10 ? 4 : 0;
			item.rewardBox[difficulty - 1, box.NeedStar >= 18 ? 1 : 0, job] = box;
		}
		return item;
	}

	/// <summary>
	/// A star chest was taken (SC_GET_BATTLE_BOX_ACK): the campaign window shows it taken.
	/// </summary>
	public static void SetBattleBoxTaken(uint boxID)
	{
		foreach (BattleItem battle in battleInfos)
		{
			if (battle == null)
			{
				continue;
			}
			foreach (BattleBoxItem box in battle.rewardBox)
			{
				if (box != null && box.BoxID == boxID)
				{
					box.IsTake = true;
				}
			}
		}
		NeedReflash = true;
	}

	/// <summary>
	/// The server's level list (SC_LEVEL_INFO): the listed levels are open with their stars and
	/// times; each campaign's star count per difficulty and the expert stars are summed again.
	/// </summary>
	public static void SetLevelInfo(CliProto.SC_LEVEL_INFO info)
	{
		for (int i = 0; i < info.m_Count && i < info.m_Info.Length; ++i)
		{
			HeaderProto.SLevelInfo item = info.m_Info[i];
			sdLevelProperty level = GetLevel((int)item.m_LevelID);
			if (level == null)
			{
				continue;
			}
			level.valid = true;
			level.crystal = item.m_Crystal;
			level.usedTimes = item.m_UsedTimes;
			level.resetTimes = item.m_ResetTimes;
		}

		for (int i = 0; i < info.m_BattleCount && i < info.m_BtInfo.Length; ++i)
		{
			int index = BattleInfoID((int)info.m_BtInfo[i].m_BattleID);
			if (index < battleInfos.Length && battleInfos[index] == null)
			{
				battleInfos[index] = NewBattleItem((int)info.m_BtInfo[i].m_BattleID);
			}
		}

		expertStar = 0;
		for (int i = 0; i < battleInfos.Length; ++i)
		{
			if (battleInfos[i] != null)
			{
				battleInfos[i].starCount = new int[3];
			}
		}
		sdLevelProperty[] levels = levelInfos;
		for (int i = 0; i < levels.Length; ++i)
		{
			sdLevelProperty level = levels[i];
			if (!level.valid || level.crystal <= 0)
			{
				continue;
			}
			expertStar += level.crystal;
			int index = BattleInfoID(level.ID / 1000);
			int difficulty = level.ID % 10;
			if (index < 0 || index >= battleInfos.Length || difficulty < 1 || difficulty > 3)
			{
				continue;
			}
			if (battleInfos[index] == null)
			{
				battleInfos[index] = NewBattleItem(level.ID / 1000);
			}
			battleInfos[index].starCount[difficulty - 1] += level.crystal;
		}
		// 已领取的战役宝箱
		for (int i = 0; i < info.m_BoxCount && i < info.m_GotBattleBox.Length; ++i)
		{
			for (int b = 0; b < battleInfos.Length; ++b)
			{
				if (battleInfos[b] == null)
				{
					continue;
				}
				foreach (BattleBoxItem box in battleInfos[b].rewardBox)
				{
					if (box != null && box.BoxID == info.m_GotBattleBox[i])
					{
						box.IsTake = true;
					}
				}
			}
		}
		NeedReflash = true;
	}
}
