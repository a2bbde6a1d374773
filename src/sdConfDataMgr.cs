/*
 * Loads every tab-separated table once, on the first Instance() call, and keeps both the raw
 * tables by file name and typed copies built from them. Most getters find a row by its first
 * column through Row, RowValue or RowObject and return null, an empty string or 0 when the table
 * or row is absent. Typed objects come from ToObject, which fills public fields by column name
 * using Convert. Activity, job and shop lists are built once in LoadAll, atlases are loaded on
 * first use and cached in fields, and settings go straight to PlayerPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// 配置表管理. 第一次 Instance() 时读入 data/tables/ 下的全部表(每个 NAME.txt 是一张表, 见 sdCSVFile),
/// GetTable("NAME") 取整张表, 其余成员在表上查找: 显示字符串(showstr)、通用配置(config)、物品/宠物/buff/技能模板,
/// 颜色与品质框, 活动、任务、VIP 等列表. 带类型的记录(sdItemProperty、Mission ...)按列名填字段.
/// 本地设置(GetSetting)和角色设置(GetRoleSetting)存在 PlayerPrefs 里.
/// </summary>
public class sdConfDataMgr
{
	// 神器界面的装备位置, 取值同 HeaderProto.ERoleItemEquipSlot 的 Artifact1..6
	public enum EquipPos_Enum
	{
		Equip_WuQi = 71,
		Equip_YiFu = 72,
		Equip_YuYi = 73,
		Equip_TouKui = 74,
		Equip_Divine_WuQi = 75,
		Equip_Divine_YiFu = 76,
	}

	// 物品所在位置, 取值同 HeaderProto.EItemPos
	public enum ItemPosType_Enum
	{
		ItemPos_None = 0,
		ItemPos_Bag = 1,
		ItemPos_Equip = 2,
		ItemPos_Warehouse = 4,
	}

	static sdConfDataMgr m_Instance = null;

	/// <summary>
	/// Raw parsed tables keyed by file name without ".txt", e.g. tables/item.txt becomes "item".
	/// </summary>
	Dictionary<string, sdCSVFile> m_Tables = new Dictionary<string, sdCSVFile>();
	Dictionary<int, sdItemProperty> m_ItemDB = new Dictionary<int, sdItemProperty>();
	sdHashtable m_ItemTable = new sdHashtable();	// 同 m_ItemDB, 供 GetItemTable 按序遍历
	Dictionary<uint, sdPetProperty> m_PetDB = new Dictionary<uint, sdPetProperty>();

	// ---- 表里读出的数据 ----
	public Hashtable m_missionDB = new Hashtable();
	public Hashtable m_dianJinDB = new Hashtable();
	public Hashtable m_Movie = new Hashtable();
	public Hashtable m_BaseSummon = new Hashtable();
	public Hashtable m_BaseSkillEffect = new Hashtable();
	public sdHashtable m_Buff = new sdHashtable();
	public sdHashtable m_BuffEffect = new sdHashtable();
	public sdHashtable m_MonsterSkillInfo = new sdHashtable();
	public sdHashtable PetProperty = new sdHashtable();
	public sdHashtable MonsterProperty = new sdHashtable();
	public sdHashtable skillSummonPetProperty = new sdHashtable();
	public sdHashtable ParsedPetGroupsTable = new sdHashtable();
	public sdHashtable ParsedPetSapsTable = new sdHashtable();
	public List<sdHashtable> m_vecJobSkillInfo = new List<sdHashtable>();
	public List<ActCenterItem> m_actCenterDB = new List<ActCenterItem>();
	public List<ActCenterItem> m_guildActDB = new List<ActCenterItem>();
	public List<SActHintIconData> m_ActIconConfigList = new List<SActHintIconData>();
	public List<ActivityonlineItemClass> m_ActivityonlineItemClassDB = new List<ActivityonlineItemClass>();
	public List<BlackMarketOpenTimeItem> m_BlackMarketOpenTimeDB = new List<BlackMarketOpenTimeItem>();
	public List<DayPointAward> m_DayPointAwardDB = new List<DayPointAward>();
	public List<PetBagHelpItem> m_PetBagHelpItemDB = new List<PetBagHelpItem>();
	public List<TeamChallengeBossInfo> m_TeamChallengeBossInfoDB = new List<TeamChallengeBossInfo>();
	public List<TradeRingBigClassItem> m_TradeRingBigClassDB = new List<TradeRingBigClassItem>();
	public List<TradeRingSmallClassItem> m_TradeRingSmallClassDB = new List<TradeRingSmallClassItem>();
	public List<GuildBossLevelItem> m_guildBossLevelDB = new List<GuildBossLevelItem>();
	public List<SkillResetExpert> m_expertReset = new List<SkillResetExpert>();
	public List<ChangeJob> m_changejob = new List<ChangeJob>();
	public Dictionary<int, JobInfo> m_jobInfo = new Dictionary<int, JobInfo>();
	public Dictionary<int, int> m_jobbuffer = new Dictionary<int, int>();
	public PtTreasureAwardEx m_PtTreasureAwardEx = new PtTreasureAwardEx();
	public string[] m_Maskword = new string[0];

	// ---- 图集(加载后缓存) ----
	public UIAtlas commonAtlas;
	public UIAtlas BuffAtlas;
	public UIAtlas PetAtlas;
	public UIAtlas ShopAtlas;
	public UIAtlas jobAtlas;
	public UIAtlas tipimgAtlas;
	public UIAtlas expertSkillAtlas;
	public UIAtlas skilliconAtlas;
	public UIAtlas skillpiconAtlas;
	public Hashtable jobAtlasList = new Hashtable();
	Hashtable m_ItemAtlas = new Hashtable();

	/// <summary>
	/// LoadAll runs inside the first call, so that call reads every table and later calls just
	/// return the cached instance.
	/// </summary>
	public static sdConfDataMgr Instance()
	{
		if (m_Instance == null)
		{
			m_Instance = new sdConfDataMgr();
			m_Instance.LoadAll();
		}
		return m_Instance;
	}

	#region 读表

	// 读入 data/tables/*.txt, 再建起各个列表
	void LoadAll()
	{
		// If the tables folder is missing, every GetTable lookup later returns null and the typed
		// lists built below come out empty.
		string dir = Path.Combine(PlayerLoop.DataPath, "tables");
		if (Directory.Exists(dir))
		{
			foreach (string file in Directory.GetFiles(dir, "*.txt"))
			{
				sdCSVFile csv = new sdCSVFile();
				csv.m_Name = Path.GetFileNameWithoutExtension(file);
				csv.Parse(File.ReadAllText(file, Encoding.UTF8));
				m_Tables[csv.m_Name] = csv;
			}
		}

		// Each item goes into both m_ItemDB for keyed lookup and m_ItemTable for GetItemTable; a
		// repeated ID keeps the last row.
		foreach (sdItemProperty item in Rows<sdItemProperty>("item"))
			m_ItemTable[item.ID] = m_ItemDB[item.ID] = item;
		foreach (sdPetProperty pet in Rows<sdPetProperty>("pet"))
		{
			m_PetDB[pet.TemplateID] = pet;
			// The pet is also registered in PetProperty under an int key, since m_PetDB is keyed
			// by uint.
			PetProperty[(int)pet.TemplateID] = pet;
		}
		FillTable(m_missionDB, "mission", typeof(Mission));
		FillTable(m_dianJinDB, "dianjin", typeof(DianJinTemplate));
		FillTable(m_BaseSummon, "summon", typeof(sdSummonAction));
		FillTable(m_BaseSkillEffect, "skilleffect", typeof(SkillEffect));
		FillTable(m_Buff, "buff", typeof(SBuffProperty));
		FillTable(m_MonsterSkillInfo, "skill", typeof(sdSkillProperty));
		FillTable(MonsterProperty, "monster", typeof(sdMonsterProperty));
		FillTable(skillSummonPetProperty, "skillsummonpet", typeof(sdPetProperty));
		// These three keep the raw rows instead of converting them to typed objects.
		CopyTable(m_BuffEffect, "buffeffect");
		CopyTable(ParsedPetGroupsTable, "petgroups");
		CopyTable(ParsedPetSapsTable, "petsaps");
		// 剧情对话: 每段(stageID)一个 stStageMovie, 各句按表里的顺序
		foreach (sdHashtable row in TableRows("movie"))
		{
			stMovie line = (stMovie)ToObject(row, typeof(stMovie));
			// Rows sharing a stageID collect into one stStageMovie whose movieList keeps table
			// order, e.g. three rows with stageID 5 give one entry holding three lines.
			stStageMovie movie = m_Movie.ContainsKey(line.stageID) ? (stStageMovie)m_Movie[line.stageID] : new stStageMovie { movieList = new List<stMovie>() };
			movie.movieList.Add(line);
			m_Movie[line.stageID] = movie;
		}

		// Each list holds one typed object per row in table order; a missing table gives an empty
		// list.
		m_actCenterDB = Rows<ActCenterItem>("actcenter");
		m_guildActDB = Rows<ActCenterItem>("guildact");
		m_ActIconConfigList = Rows<SActHintIconData>("acticonconfig");
		m_ActivityonlineItemClassDB = Rows<ActivityonlineItemClass>("activityonlineitemclass");
		m_BlackMarketOpenTimeDB = Rows<BlackMarketOpenTimeItem>("blackmarketopentime");
		m_DayPointAwardDB = Rows<DayPointAward>("daypointaward");
		m_PetBagHelpItemDB = Rows<PetBagHelpItem>("petbaghelp");
		m_TeamChallengeBossInfoDB = Rows<TeamChallengeBossInfo>("teamchallengeboss");
		m_TradeRingBigClassDB = Rows<TradeRingBigClassItem>("traderingbigclass");
		m_TradeRingSmallClassDB = Rows<TradeRingSmallClassItem>("traderingsmallclass");
		m_guildBossLevelDB = Rows<GuildBossLevelItem>("guildbosslevel");
		m_expertReset = Rows<SkillResetExpert>("expertreset");
		m_changejob = Rows<ChangeJob>("changejob");
		foreach (JobInfo job in Rows<JobInfo>("job"))
			m_jobInfo[job.JobID] = job;
		// Maps each job id to the integer in its BuffID column; a missing value gives 0.
		foreach (sdHashtable row in TableRows("jobbuff"))
			m_jobbuffer[row.id] = ToInt(row["BuffID"]);
		List<PtTreasureAwardEx> awardEx = Rows<PtTreasureAwardEx>("pttreasureawardex");
		// Only the first row of this table is used.
		if (awardEx.Count > 0)
			m_PtTreasureAwardEx = awardEx[0];
		List<string> words = new List<string>();
		foreach (sdHashtable row in TableRows("maskword"))
			words.Add(row["word"].ToString());
		m_Maskword = words.ToArray();

		// 每个职业的技能表: 下标是职业号
		while (m_vecJobSkillInfo.Count < 16)
			m_vecJobSkillInfo.Add(new sdHashtable());
		sdCSVFile skills = GetTable("skill");
		if (skills != null)
			for (int i = 0; i < skills.Count; i++)
			{
				sdSkillProperty skill = m_MonsterSkillInfo.ValueByIndex(i) as sdSkillProperty;
				// After the 16 empty per-job tables added above, the list grows further for any
				// skill whose Job is 16 or more; within each job's table a skill is keyed by
				// dwTemplateID.
				while (m_vecJobSkillInfo.Count <= skill.Job)
					m_vecJobSkillInfo.Add(new sdHashtable());
				m_vecJobSkillInfo[skill.Job][skill.dwTemplateID] = skill;
			}
	}

	// 表的每一行(没有这张表时一行也没有)
	IEnumerable<sdHashtable> TableRows(string tableName)
	{
		// Rows are produced only as the caller enumerates, and a missing table yields no rows
		// instead of null.
		sdCSVFile table = GetTable(tableName);
		if (table != null)
			for (int i = 0; i < table.Count; i++)
				yield return table.ValueByIndex(i) as sdHashtable;
	}

	// 表的每一行填成一个 T(按列名填同名的公有字段)
	public List<T> Rows<T>(string tableName) where T : new()
	{
		List<T> list = new List<T>();
		// Rows that cast to null are skipped.
		foreach (sdHashtable row in TableRows(tableName))
			if (row != null)
				list.Add(ToObject<T>(row));
		return list;
	}

	void FillTable(Hashtable target, string tableName, Type type)
	{
		// Rows are keyed by id; every non-numeric first column has id -1, so such rows share one
		// key and the last one wins.
		foreach (sdHashtable row in TableRows(tableName))
			target[row.id] = ToObject(row, type);
	}

	void FillTable(sdHashtable target, string tableName, Type type)
	{
		foreach (sdHashtable row in TableRows(tableName))
			target[row.id] = ToObject(row, type);
	}

	void CopyTable(sdHashtable target, string tableName)
	{
		foreach (sdHashtable row in TableRows(tableName))
			target[row.id] = row;
	}

	// 满足 match 的行的 id
	List<int> RowIds(string tableName, Predicate<sdHashtable> match)
	{
		// Collects the ids of matching rows in table order; callers that pass r => true get every
		// id.
		List<int> list = new List<int>();
		foreach (sdHashtable row in TableRows(tableName))
			if (match(row))
				list.Add(row.id);
		return list;
	}

	public static T ToObject<T>(sdHashtable row) where T : new()
	{
		return (T)ToObject(row, typeof(T));
	}

	// 按列名给同名公有字段赋值; 列表/数组字段的值写成 "1;2;3"
	public static object ToObject(sdHashtable row, Type type)
	{
		object obj = Activator.CreateInstance(type);
		// Only public instance fields are filled; properties and private fields keep their
		// defaults, and a field whose column is absent or fails to convert keeps its initial
		// value.
		foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// The column is found by the field's name, e.g. a field iActID reads column "iActID".
			object value = row[f.Name];
			if (value == null)
				continue;
			object converted = Convert(value.ToString(), f.FieldType);
			if (converted != null)
				f.SetValue(obj, converted);
		}
		return obj;
	}

	/// <summary>
	/// Any parse failure is caught and returns null, which ToObject treats as leaving the field
	/// alone; types with no branch below, such as other classes or structs, also return null.
	/// </summary>
	static object Convert(string text, Type type)
	{
		try
		{
			if (type == typeof(string))
				return text;
			if (type == typeof(DateTime))
				return DateTime.Parse(text);
			// Enums are read from their number, e.g. "2" gives the member with value 2; a member
			// name fails to parse and yields null.
			if (type.IsEnum)
				return Enum.ToObject(type, long.Parse(text));
			// Only "1" or any casing of "true" gives true; "0", "yes" or an empty cell give false.
			if (type == typeof(bool))
				return text == "1" || text.ToLower() == "true";
			// Floats and doubles parse with the invariant culture, so "1.5" works under any
			// locale; other primitives parse as long and then narrow, so "300" for a byte field
			// overflows in ChangeType and returns null, and "1.5" for an int field returns null.
			if (type.IsPrimitive)
				return System.Convert.ChangeType(type == typeof(float) || type == typeof(double) ? double.Parse(text, System.Globalization.CultureInfo.InvariantCulture) : (object)long.Parse(text), type);
			if (type.IsArray)
			{
				// An empty cell gives an empty array rather than one empty element; "1;2;3" for
				// int[] gives {1, 2, 3}.
				string[] parts = text.Length == 0 ? new string[0] : text.Split(';');
				Array array = Array.CreateInstance(type.GetElementType(), parts.Length);
				for (int i = 0; i < parts.Length; i++)
					array.SetValue(Convert(parts[i], type.GetElementType()), i);
				return array;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(type);
				Type element = type.GetGenericArguments()[0];
				// An empty cell gives an empty list; "4;5" for List<int> gives [4, 5].
				if (text.Length > 0)
					foreach (string part in text.Split(';'))
						list.Add(Convert(part, element));
				return list;
			}
		}
		catch (Exception)
		{
		}
		return null;
	}

	/// <summary>
	/// Takes a boxed int as it is and parses anything else by its text; null or non-integer text
	/// gives 0, e.g. "12" gives 12 and "1.5" gives 0.
	/// </summary>
	static int ToInt(object value)
	{
		if (value == null)
			return 0;
		if (value is int)
			return (int)value;
		int result;
		int.TryParse(value.ToString(), out result);
		return result;
	}

	// 表里一行(按第一列取)
	sdHashtable Row(string tableName, object key)
	{
		sdCSVFile table = GetTable(tableName);
		// A null key or missing table gives null instead of throwing.
		if (table == null || key == null)
			return null;
		return table[key] as sdHashtable;
	}

	// 表里第一条满足 match 的行
	sdHashtable FindRow(string tableName, Predicate<sdHashtable> match)
	{
		// Null rows are skipped and the first match in table order wins.
		foreach (sdHashtable row in TableRows(tableName))
			if (row != null && match(row))
				return row;
		return null;
	}

	T RowObject<T>(string tableName, object key) where T : new()
	{
		sdHashtable row = Row(tableName, key);
		// Returns default(T), which is null for class types, when the row is missing; otherwise a
		// new T filled from the row.
		return row == null ? default(T) : ToObject<T>(row);
	}

	string RowValue(string tableName, object key, string column)
	{
		sdHashtable row = Row(tableName, key);
		// A missing table, row or column gives an empty string, which ToInt turns into 0.
		if (row == null || row[column] == null)
			return string.Empty;
		return row[column].ToString();
	}

	#endregion

	#region 表与字符串

	/// <summary>
	/// Unknown names give null; names are file names without extension, e.g. "dmdsshopconfig.shops"
	/// for dmdsshopconfig.shops.txt.
	/// </summary>
	public sdCSVFile GetTable(string name)
	{
		sdCSVFile table;
		m_Tables.TryGetValue(name, out table);
		return table;
	}

	// 界面文字: showstr 表的 value 列, 没有时返回 key 本身
	public string GetShowStr(string key)
	{
		sdHashtable row = Row("showstr", key);
		// A key with no row, or no value, returns itself, e.g. a missing "ChatTime" entry returns
		// "ChatTime".
		if (row == null || row["value"] == null)
			return key;
		return row["value"].ToString();
	}

	// 通用配置: config 表的 value 列
	public object GetConfigValue(string key)
	{
		// Returns the cell as parsed, so integer-looking values come back as boxed int and others
		// as strings.
		sdHashtable row = Row("config", key);
		return row == null ? null : row["value"];
	}

	public string GetConfigStringValue(string key)
	{
		object value = GetConfigValue(key);
		return value == null ? string.Empty : value.ToString();
	}

	public bool IsLowMemory()
	{
		// Low-memory mode is on only when the stored setting is exactly "1"; an unset value counts
		// as off.
		return GetSetting("lowmemory") == "1";
	}

	public bool IsShowOther()
	{
		// Other players are shown unless the role setting is exactly "0", so an unset value counts
		// as on.
		return GetRoleSetting("showother") != "0";
	}

	// 本机设置
	public string GetSetting(string key)
	{
		return PlayerPrefs.GetString("setting_" + key, string.Empty);
	}

	public void SetSetting(string key, string value)
	{
		PlayerPrefs.SetString("setting_" + key, value);
		// Saving on every set writes the value to storage at once rather than waiting for
		// PlayerPrefs to flush later.
		PlayerPrefs.Save();
	}

	// 当前角色的设置
	public string GetRoleSetting(string key)
	{
		return PlayerPrefs.GetString(RoleSettingKey(key), string.Empty);
	}

	public void SetRoleSetting(string key, string value)
	{
		PlayerPrefs.SetString(RoleSettingKey(key), value);
		PlayerPrefs.Save();
	}

	// 按选中的角色(DBID)分开存
	string RoleSettingKey(string key)
	{
		// Keys combine the last selected DBID and the setting name, e.g. DBID 42 and "showother"
		// give "role_42_showother".
		return "role_" + SDNetGlobal.lastSelectDBID + "_" + key;
	}

	#endregion

	#region 物品

	public sdItemProperty GetItemById(long id)
	{
		sdItemProperty item;
		// The long id is cast to int for the lookup; unknown ids give null.
		m_ItemDB.TryGetValue((int)id, out item);
		return item;
	}

	public sdHashtable GetItemTable()
	{
		return m_ItemTable;
	}

	// 物品的属性: 属性的显示名 -> 值(不为 0 的)
	public Hashtable GetProperty(long templateID)
	{
		sdItemProperty item = GetItemById(templateID);
		if (item == null)
			return null;
		Hashtable table = new Hashtable();
		// Walks every base property index and keeps only nonzero values, each labelled by its show
		// string.
		for (int i = 0; i < sdActorInterface.BasePropertyName.Length; i++)
			if (item.Get(i) != 0)
				table[GetShowStr(sdActorInterface.BasePropertyName[i])] = item.Get(i);
		return table;
	}

	/// <summary>
	/// Copies a row's columns into a plain Hashtable through HeaderString; a row with null
	/// HeaderString gives an empty table and a null row gives null.
	/// </summary>
	static Hashtable RowHashtable(sdHashtable row)
	{
		if (row == null)
			return null;
		Hashtable table = new Hashtable();
		if (row.HeaderString != null)
			foreach (string col in row.HeaderString)
				table[col] = row[col];
		return table;
	}

	// 宝石的属性: 属性名 -> 值 (第一列 ID 是宝石, 不是属性)
	public Hashtable GetGemProperty(long templateID)
	{
		Hashtable table = RowHashtable(Row("gem", (int)templateID));
		if (table != null)
			table.Remove("ID");
		return table;
	}

	public sdHashtable GetGemLevel(long level)
	{
		return Row("gemlevel", (int)level);
	}

	public string GetGemBg(int color)
	{
		return RowValue("gemcolor", color, "bg");
	}

	public string GetGemColorStr(int color)
	{
		return RowValue("gemcolor", color, "name");
	}

	public sdHashtable GetSuit(long suitID)
	{
		return Row("suit", (int)suitID);
	}

	public sdHashtable GetSap(long sapID)
	{
		return Row("sap", (int)sapID);
	}

	public SapDropItem GetSapDropItem(long sapID)
	{
		return RowObject<SapDropItem>("sapdrop", (int)sapID);
	}

	// 强化表: 模板号 * 100 + 强化等级
	public sdHashtable GetItemUp(long templateID, int upLevel)
	{
		// Example: template 1001 at level 5 looks up row 100105; levels must stay below 100 to
		// keep keys of different templates apart.
		return Row("itemup", (int)templateID * 100 + upLevel);
	}

	public int GetMaxItemUp(long templateID)
	{
		sdItemProperty item = GetItemById(templateID);
		return item == null ? 0 : item.MaxUp;
	}

	// 强化组: 等级 -> (列名 -> 值)
	public SortedDictionary<int, Dictionary<string, int>> GetItemUpGroup(int group)
	{
		SortedDictionary<int, Dictionary<string, int>> result = new SortedDictionary<int, Dictionary<string, int>>();
		foreach (sdHashtable row in TableRows("itemupgroup"))
		{
			// Rows from other groups are skipped; a missing Group value counts as 0.
			if (ToInt(row["Group"]) != group)
				continue;
			Dictionary<string, int> values = new Dictionary<string, int>();
			foreach (string col in row.HeaderString)
				if (col != "ID" && col != "Group" && col != "Level")	// 其余的列是属性
					values[col] = ToInt(row[col]);
			// Keyed by Level, so two rows of one group at the same level keep only the later one,
			// and the SortedDictionary lists levels in ascending order.
			result[ToInt(row["Level"])] = values;
		}
		return result;
	}

	public sdHashtable GetRuneItemUp(long templateID, int upLevel)
	{
		return Row("runeup", (int)templateID * 100 + upLevel);
	}

	public sdHashtable GetFormula(long templateID)
	{
		return Row("formula", (int)templateID);
	}

	public bool CanItemLevelUp(long templateID)
	{
		// An item can level up exactly when it has a formula row.
		return GetFormula(templateID) != null;
	}

	public string GetItemClassName(string itemClass, string subClass)
	{
		return GetShowStr("ItemClass_" + itemClass + "_" + subClass);
	}

	public string GetItemQuilityName(int quility)
	{
		return GetShowStr("Quility_" + quility);
	}

	public List<int> GetMerger(int quility1, int quility2, int subClass)
	{
		List<int> ids = new List<int>();
		// Uses the first merger row matching both qualities and the subclass; its Items column,
		// "a;b;c", becomes the id list, and no match gives an empty list.
		sdHashtable row = FindRow("merger", r => ToInt(r["Quility1"]) == quility1 && ToInt(r["Quility2"]) == quility2 && ToInt(r["SubClass"]) == subClass);
		if (row != null)
			ids = (List<int>)Convert(row["Items"].ToString(), typeof(List<int>));
		return ids;
	}

	public sdHashtable GetItemSourceValueByStringKey(int id)
	{
		return Row("itemsource", id);
	}

	// 战斗力: 攻防血的加权和
	public int GetItemScore(sdGameItem item)
	{
		if (item == null)
			return 0;
		sdItemProperty prop = GetItemById(item.templateID);
		if (prop == null)
			return 0;
		// Example: attack 100 to 140, Def 50, MaxHP 1000 and up level 3 give 120 + 50 + 100 + 30 =
		// 300; the divisions are integer, so MaxHP below 10 adds nothing.
		return (prop.AtkDmgMin + prop.AtkDmgMax) / 2 + prop.Def + prop.MaxHP / 10 + item.upLevel * 10;
	}

	public int GetItemScore(ulong instanceID)
	{
		return GetItemScore(Singleton<sdGameItemMgr>.Instance.getItem(instanceID));
	}

	public int GetItemScore(int templateID)
	{
		sdItemProperty prop = GetItemById(templateID);
		// Same formula without the upgrade bonus, since only the template is known.
		return prop == null ? 0 : (prop.AtkDmgMin + prop.AtkDmgMax) / 2 + prop.Def + prop.MaxHP / 10;
	}

	public int PlayerScore()
	{
		sdPlayerProperty prop = Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp;
		if (prop == null)
			return 0;
		// Returns TotalAttack from the main character's base properties, or 0 when they are not
		// set.
		return prop.TotalAttack;
	}

	public List<PropertyItem> GetBuffProperty(long buffID)
	{
		List<PropertyItem> list = new List<PropertyItem>();
		// Scans the whole buffproperty table, so a buff with several property rows yields one
		// PropertyItem per row, in table order.
		foreach (sdHashtable row in TableRows("buffproperty"))
			if (ToInt(row["BuffID"]) == buffID)
				list.Add(ToObject<PropertyItem>(row));
		return list;
	}

	#endregion

	#region 颜色与品质框

	/// <summary>
	/// Indexed by quality; the methods below clamp out-of-range values to the first or last entry.
	/// </summary>
	static readonly string[] s_QuilityColor = { "c0c0c0", "ffffff", "00ff00", "00b4ff", "d200ff", "ff9600", "ff0000", "ffff00" };

	public Color GetItemQuilityColor(int quility)
	{
		return HexToColor(s_QuilityColor[Mathf.Clamp(quility, 0, s_QuilityColor.Length - 1)]);
	}

	public string GetColorTxtByAbility(int ability)
	{
		// Wraps the hex in brackets to make an NGUI inline color tag, e.g. "[ffffff]" for ability
		// 1.
		return "[" + s_QuilityColor[Mathf.Clamp(ability, 0, s_QuilityColor.Length - 1)] + "]";
	}

	public string GetChatLinkColorTxtByAbility(int ability)
	{
		return GetColorTxtByAbility(ability);
	}

	public string GetItemQuilityBorder(int quility)
	{
		// Frame names run from IconFrame0 to IconFrame7, using the same clamped range as the color
		// table.
		return "IconFrame" + Mathf.Clamp(quility, 0, s_QuilityColor.Length - 1);
	}

	public string GetPetQuilityBorder(int ability)
	{
		return GetItemQuilityBorder(ability);
	}

	public string GetRoleQuilityBorder(int militaryLevel)
	{
		// Every three military levels share one frame, e.g. level 7 uses IconFrame2.
		return GetItemQuilityBorder(militaryLevel / 3);
	}

	public Color GetMilitaryColor(int militaryLevel)
	{
		// Military level 7 gives index 7 / 3 + 1 = 3, so each band of three levels moves one color
		// up.
		return GetItemQuilityColor(militaryLevel / 3 + 1);
	}

	public string GetMilitartyColorStr(int militaryLevel)
	{
		return GetColorHex(GetMilitaryColor(militaryLevel));
	}

	public Color GetGuildNameColor(int guildLevel)
	{
		// Every two guild levels move one color up, starting from index 1 at levels 0 and 1.
		return GetItemQuilityColor(guildLevel / 2 + 1);
	}

	public string GetChatColorByVipLevel(int vipLevel)
	{
		return vipLevel > 0 ? "[ff9600]" : "[ffffff]";
	}

	// Color -> "rrggbb"
	public string GetColorHex(Color color)
	{
		// Adding 0.5 rounds each channel to the nearest byte, e.g. r = 0.5 gives 128, written as
		// "80".
		return string.Format("{0:x2}{1:x2}{2:x2}", (int)(color.r * 255f + 0.5f), (int)(color.g * 255f + 0.5f), (int)(color.b * 255f + 0.5f));
	}

	public string GetColorHex(string hex)
	{
		return hex;
	}

	static Color HexToColor(string hex)
	{
		int v = System.Convert.ToInt32(hex, 16);
		// Reads the low three bytes as red, green and blue with alpha 1, e.g. "804020" gives about
		// (0.502, 0.251, 0.125, 1).
		return new Color(((v >> 16) & 0xff) / 255f, ((v >> 8) & 0xff) / 255f, (v & 0xff) / 255f, 1f);
	}

	#endregion

	#region 图集

	UIAtlas LoadAtlas(string path)
	{
		return sdResourceMgr.LoadAsset(path, typeof(UIAtlas)) as UIAtlas;
	}

	// 物品图标所在的图集: 每 1000 个图标一个图集
	// 给了 sprite 时先把图集设到它上面
	public void LoadItemAtlas(int iconID, ResLoadDelegate callback, ResLoadParams param = null, UISprite sprite = null)
	{
		// Example: icon 2345 uses atlas 2 at UI/Icon/$icon_item_2/item_2.prefab.
		int index = iconID / 1000;
		string path = "UI/Icon/$icon_item_" + index + "/item_" + index + ".prefab";
		UIAtlas atlas = m_ItemAtlas[index] as UIAtlas;
		// A failed load is cached as null, and since null counts as not loaded, the next call
		// tries again.
		if (atlas == null)
		{
			atlas = LoadAtlas(path);
			m_ItemAtlas[index] = atlas;
		}
		if (sprite != null)
			sprite.atlas = atlas;
		if (param == null)
			param = new ResLoadParams();
		param._name = path;
		// The callback runs at once with the cached or newly loaded atlas and with param._name set
		// to the path; a param passed in by the caller is changed in place.
		if (callback != null)
			callback(param, atlas);
	}

	public bool SetCommonAtlas(int itemID, UISprite sprite)
	{
		sdItemProperty item = GetItemById(itemID);
		if (item == null || sprite == null)
			return false;
		// Loaded once and kept; every sprite set here uses the common atlas with the item's IconID
		// as sprite name.
		if (commonAtlas == null)
			commonAtlas = LoadAtlas("UI/$common/common.prefab");
		sprite.atlas = commonAtlas;
		sprite.spriteName = item.IconID.ToString();
		return true;
	}

	public void LoadBuffAtlas(EventDelegate callback)
	{
		if (BuffAtlas == null)
			BuffAtlas = LoadAtlas("UI/Icon/$icon_buff_0/buff.prefab");
		// The callback runs even when the load returned null, so it has to check BuffAtlas itself.
		callback.Execute();
	}

	public void LoadPetAtlas(EventDelegate callback)
	{
		if (PetAtlas == null)
			PetAtlas = LoadAtlas("UI/Icon/$icon_pet/pet.prefab");
		callback.Execute();
	}

	public void LoadShopAtlas(EventDelegate callback)
	{
		if (ShopAtlas == null)
			ShopAtlas = LoadAtlas("UI/Icon/$icon_shop/shop.prefab");
		callback.Execute();
	}

	public void LoadTipimgAtlas(UISprite sprite)
	{
		if (tipimgAtlas == null)
			tipimgAtlas = LoadAtlas("UI/Icon/$tipimg/tipimg.prefab");
		if (sprite != null)
			sprite.atlas = tipimgAtlas;
	}

	public UIAtlas GetAtlas(string job)
	{
		// Per-job atlases are cached by job string, e.g. job "3" loads UI/Icon/$job_3/job_3.prefab
		// once.
		UIAtlas atlas = jobAtlasList == null ? null : jobAtlasList[job] as UIAtlas;
		if (atlas == null)
		{
			atlas = LoadAtlas("UI/Icon/$job_" + job + "/job_" + job + ".prefab");
			if (jobAtlasList == null)
				jobAtlasList = new Hashtable();
			jobAtlasList[job] = atlas;
		}
		return atlas;
	}

	// 职业头像: 图集 + 图标名
	public void LoadJobAtlas(long job, UISprite sprite = null)
	{
		if (jobAtlas == null)
			jobAtlas = LoadAtlas("UI/Icon/$job/job.prefab");
		if (sprite != null)
		{
			sprite.atlas = jobAtlas;
			// GetJobIcon defaults to the big icon, so this uses the job table's bigIcon column.
			sprite.spriteName = GetJobIcon(job);
		}
	}

	public void LoadJobIconAtlas(long job, UISprite sprite)
	{
		LoadJobAtlas(job, sprite);
	}

	public void SetHeadPic(long sex, long hairStyle, long skinColor, UISprite sprite)
	{
		if (sprite == null)
			return;
		if (jobAtlas == null)
			jobAtlas = LoadAtlas("UI/Icon/$job/job.prefab");
		sprite.atlas = jobAtlas;
		// Example: sex 1, hair style 2 and skin color 0 give the sprite head_1_2_0.
		sprite.spriteName = string.Format("head_{0}_{1}_{2}", sex, hairStyle, skinColor);
	}

	#endregion

	#region 职业

	public string GetJobIcon(long job, bool big = true)
	{
		return RowValue("job", (int)job, big ? "bigIcon" : "icon");
	}

	public string GetJobWordPic(long job)
	{
		return RowValue("job", (int)job, "wordPic");
	}

	public string GetJobBack(long job)
	{
		return RowValue("job", (int)job, "back");
	}

	public string GetJobNameByIndex(long job)
	{
		return RowValue("job", (int)job, "Name");
	}

	public string GetJobNameByIndex(string job)
	{
		int index;
		int.TryParse(job, out index);
		// A job string that is not a number becomes 0 and looks up job row 0.
		return GetJobNameByIndex(index);
	}

	public string _GetJobName(long job)
	{
		return GetJobNameByIndex(job);
	}

	public string GetProfessionText(long job)
	{
		return GetJobNameByIndex(job);
	}

	// 升到下一级需要的经验
	public int GetLevelExp(long job, int level)
	{
		return ToInt(RowValue("levelexp", level, "Exp"));
	}

	public sdSkillProperty GetSelfSkill(int templateID)
	{
		// Looks up the skill table that LoadAll converted into m_MonsterSkillInfo, keyed by
		// template id.
		return m_MonsterSkillInfo[templateID] as sdSkillProperty;
	}

	// 以 templateID 为前置的被动技能
	public static sdHashtable GetPassiveSkill(int templateID, sdHashtable skills)
	{
		sdHashtable result = new sdHashtable();
		if (skills == null)
			return result;
		for (int i = 0; i < skills.Count; i++)
		{
			sdSkillProperty skill = skills.ValueByIndex(i) as sdSkillProperty;
			// A skill qualifies only when byIsPassive is 1 and its parentid equals templateID;
			// results are keyed by each skill's own template id.
			if (skill != null && skill.byIsPassive == 1 && skill.parentid == templateID)
				result[skill.dwTemplateID] = skill;
		}
		return result;
	}

	public sdHashtable GetRoleTitleTable()
	{
		return GetTable("roletitle");
	}

	public sdHashtable GetRoleTitleTableItem(long titleID)
	{
		return Row("roletitle", (int)titleID);
	}

	public int GetSystemOpenLevel(int systemID)
	{
		return ToInt(RowValue("systemopen", systemID, "level"));
	}

	public sdHashtable GetNpcInformationValueByPreferb(string prefab)
	{
		return Row("npcinfo", prefab);
	}

	// npcposition 表: NPC 名 -> 位置 "x;y;z"
	public bool GetMovieDialogueNpcPos(string npc, ref Vector3 pos)
	{
		sdHashtable row = Row("npcposition", npc);
		if (row == null || row["pos"] == null)
			return false;
		// Expects exactly three ';'-separated parts, e.g. "1.5;0;-2"; any other count returns
		// false and leaves pos unchanged.
		string[] xyz = row["pos"].ToString().Split(';');
		if (xyz.Length != 3)
			return false;
		pos = new Vector3(float.Parse(xyz[0]), float.Parse(xyz[1]), float.Parse(xyz[2]));
		return true;
	}

	#endregion

	#region 宠物

	public sdPetProperty GetPetTemplate(long templateID)
	{
		sdPetProperty pet;
		// The id is cast to uint for the lookup; unknown templates give null.
		m_PetDB.TryGetValue((uint)templateID, out pet);
		return pet;
	}

	public sdPetProperty GetSkillSummonPetTemplate(uint templateID)
	{
		return skillSummonPetProperty[(int)templateID] as sdPetProperty;
	}

	// 宠物战斗力: 模板基础分按等级/进化加成
	public int GetPetScoreByTemplateID(long templateID, int up, int level)
	{
		int baseScore = ToInt(RowValue("pet", (int)templateID, "Score"));
		// Example: base score 200 at level 10 with up 2 gives 200 * (100 + 50 + 40) / 100 = 380;
		// integer division drops any fraction.
		return baseScore * (100 + level * 5 + up * 20) / 100;
	}

	public int GetPetScore(ulong petDBID)
	{
		sdPetProperty pet = Singleton<sdNewPetMgr>.Instance.GetPetInfo(petDBID);
		if (pet == null)
			return 0;
		return GetPetScoreByTemplateID(pet.TemplateID, pet.Up, pet.Level);
	}

	public int GetPetMaxLevel()
	{
		// Read from the config table; a missing key gives 0.
		return ToInt(GetConfigValue("petMaxLevel"));
	}

	public sdHashtable GetPetUp(long id)
	{
		return Row("petup", (int)id);
	}

	public sdHashtable GetPetBr(long id)
	{
		return Row("petbr", (int)id);
	}

	public string GetPetLevelsValueByStringKey(long level, string column)
	{
		return RowValue("petlevels", (int)level, column);
	}

	public string GetPetLevelsValueByPropIndex(long level, int index)
	{
		return RowValue("petlevels", (int)level, "Prop" + index);
	}

	public string GetPetLearnSkillValueByStringKey(long skillID, string column)
	{
		return RowValue("petlearnskill", (int)skillID, column);
	}

	public string GetPetSubPropTrainValueByStringKey(long type, string column)
	{
		return RowValue("petsubproptrain", (int)type, column);
	}

	public string GetPetSubPropTrainValueByLockNum(long type, int lockNum)
	{
		return RowValue("petsubproptrain", (int)type, "Lock" + lockNum);
	}

	public int GetPetBookAttacksUseItemId(long bookID)
	{
		return ToInt(RowValue("petbookattacks", (int)bookID, "UseItemId"));
	}

	public int GetPetBookAttacksUnslingCount(long bookID)
	{
		return ToInt(RowValue("petbookattacks", (int)bookID, "UnslingCount"));
	}

	public int GetPetDrugMaxTimes(long templateID)
	{
		return ToInt(RowValue("petdrug", (int)templateID, "maxtimes"));
	}

	// 宠物模型的动作
	public void OnModelPlayAnm(GameObject model, string anim)
	{
		if (model == null)
			return;
		Animation animation = model.GetComponentInChildren<Animation>();
		if (animation != null)
			animation.Play(anim);
	}

	public void OnModelPlayIdleAnm(GameObject model)
	{
		OnModelPlayAnm(model, "idle01");
	}

	public void OnModelClickRandomPlayAnm(GameObject model)
	{
		// Picks either clip with equal chance, since Range(0, 2) returns 0 or 1.
		OnModelPlayAnm(model, UnityEngine.Random.Range(0, 2) == 0 ? "attack01" : "skill01");
	}

	public void SetModelScale(GameObject model)
	{
		if (model != null)
			model.transform.localScale = Vector3.one;
	}

	#endregion

	#region 活动与玩法

	public void SetActCenterCurTimes(int actID, int curTimes, int buyTimes)
	{
		// Updates every entry with that act ID, not just the first.
		foreach (ActCenterItem item in m_actCenterDB)
		{
			if (item.iActID == actID)
			{
				item.iCurTimes = curTimes;
				item.iBuyTimes = buyTimes;
			}
		}
	}

	// 购买打折活动: 当前时间在活动期内的那一条
	ActivityBuyFavorable CurrentBuyFavorable(int type)
	{
		DateTime now = DateTime.Now;
		// Builds the activitybuyfavorable list anew on every call and returns the first entry of
		// that type whose time window includes now, both ends included.
		foreach (ActivityBuyFavorable act in Rows<ActivityBuyFavorable>("activitybuyfavorable"))
		{
			if (act.Type == type && act.BeginTime <= now && now <= act.EndTime)
				return act;
		}
		return null;
	}

	public bool IsInActivityBuyFavorable(int type)
	{
		return CurrentBuyFavorable(type) != null;
	}

	public int GetCalParaPercentByType(int type)
	{
		ActivityBuyFavorable act = CurrentBuyFavorable(type);
		// With no active discount the percentage is 100.
		return act == null ? 100 : act.CalParaPercent;
	}

	public DayPointAward GetDayPointAwardItemByID(long id)
	{
		foreach (DayPointAward award in m_DayPointAwardDB)
			if (award.ID == id)
				return award;
		return null;
	}

	public int GetPointFromTaskPointDBByTaskID(uint taskID)
	{
		return ToInt(RowValue("taskpoint", (int)taskID, "Point"));
	}

	public Hashtable GetCopyList()
	{
		Hashtable list = new Hashtable();
		// Repeated ids keep the last row.
		foreach (sdHashtable row in TableRows("copy"))
			list[row.id] = row;
		return list;
	}

	public sdHashtable GetCopyInfo(long id)
	{
		return Row("copy", (int)id);
	}

	public string GetScoreResult(int levelID, int index)
	{
		return RowValue("levelscore", levelID, "Result" + index);
	}

	public sdHashtable GetVIPTableDBItem(long vipLevel)
	{
		return Row("vip", (int)vipLevel);
	}

	// VIP 表: 等级 -> VipUpgrade
	public Hashtable ConvertToVipTabToOld()
	{
		Hashtable table = new Hashtable();
		foreach (VipUpgrade vip in Rows<VipUpgrade>("vip"))
			table[vip.Viplevel] = vip;
		return table;
	}

	// 某一档(type)的 VIP 表
	public Hashtable ConvertToVipTabToNew(int type)
	{
		Hashtable table = new Hashtable();
		foreach (sdHashtable row in TableRows("vip"))
		{
			// Rows with no Type value are included in every tier.
			if (row["Type"] == null || ToInt(row["Type"]) == type)
				table[row.id] = ToObject<VipUpgrade>(row);
		}
		return table;
	}

	public sdHashtable GetMonthCardInfoById(long id)
	{
		return Row("monthcard", (int)id);
	}

	public sdHashtable GetRmbFirstChargeTable()
	{
		return GetTable("rmbfirstcharge");
	}

	public sdHashtable GetShopsTable()
	{
		return GetTable("dmdsshopconfig.shops");
	}

	public sdHashtable GetShopProduct(long productID)
	{
		return Row("dmdsshopconfig.commonshops_goodspool", (int)productID);
	}

	public sdHashtable GetShopProductByItemID(int itemID)
	{
		return FindRow("dmdsshopconfig.commonshops_goodspool", r => ToInt(r["ItemId"]) == itemID);
	}

	public sdHashtable GetRefereeSysTaskInfoInfoById(long id)
	{
		return Row("refereetask", (int)id);
	}

	// 各玩法的开放时间: 表里按序号排列
	int CountOf(string tableName)
	{
		sdCSVFile table = GetTable(tableName);
		// Returns 0 for a missing table; the matching Get...Time methods take their index as the
		// row's first-column key.
		return table == null ? 0 : table.Count;
	}

	public int GetTeamPvpCount() { return CountOf("teampvptime"); }
	public sdHashtable GetTeamPvpTime(int index) { return Row("teampvptime", index); }
	public int GetDualPvpCount() { return CountOf("dualtime"); }
	public sdHashtable GetDualTime(int index) { return Row("dualtime", index); }
	public int GetPVP15V15Count() { return CountOf("pvp15v15time"); }
	public sdHashtable GetPVP15V15Time(int index) { return Row("pvp15v15time", index); }
	public int GetChaosOpenCount() { return CountOf("chaostime"); }
	public sdHashtable GetChaosOpenTime(int index) { return Row("chaostime", index); }

	public sdHashtable GetChaosCostTable()
	{
		return GetTable("chaoscost");
	}

	public sdHashtable GetChaosCost(int times)
	{
		return Row("chaoscost", times);
	}

	public sdHashtable GetChaosRankConfig(int rank)
	{
		return Row("chaosrank", rank);
	}

	public TeamChallengeBuyBuff GetItemFromTeamChallengeBuyBuffDBByBuffID(long buffID)
	{
		return RowObject<TeamChallengeBuyBuff>("teamchallengebuybuff", (int)buffID);
	}

	// 团队挑战奖池: 按当前服务器时间所在的档(表里第一个还没到结算时间的 TeamChallengeOpenTime)
	public int GetPoolIDByCurSeverTime()
	{
		TeamChallengeOpenTime row = CurrentOpenTime();
		return row == null ? 0 : row.iPoolID;
	}

	public DateTime GetResultTimeByCurSeverTime()
	{
		TeamChallengeOpenTime row = CurrentOpenTime();
		DateTime time = sdGlobalDatabase.Instance.ServerDateTime;
		// With no current row the server time itself is returned.
		if (row != null)
			DateTime.TryParse(row.ResultTime, out time);
		return time;
	}

	TeamChallengeOpenTime CurrentOpenTime()
	{
		DateTime now = sdGlobalDatabase.Instance.ServerDateTime;
		DateTime time;
		// Takes the first row, in table order, whose ResultTime parses and is not before server
		// time; rows with unparsable times are skipped, and no match gives null.
		return Rows<TeamChallengeOpenTime>("teamchallengeopentime").Find(r => DateTime.TryParse(r.ResultTime, out time) && time >= now);
	}

	public string ConvertServerTimeToStrClientTime(double serverMs)
	{
		// Treats the value as milliseconds since the Unix epoch in UTC and formats it in the
		// device's local time zone.
		DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(serverMs).ToLocalTime();
		return time.ToString("yyyy-MM-dd HH:mm:ss");
	}

	public string ConvertServerTimeToStrClientDate(double serverSeconds)
	{
		// Same conversion but from seconds, keeping only the date part.
		DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(serverSeconds).ToLocalTime();
		return time.ToString("yyyy-MM-dd");
	}

	#endregion

	#region 公会

	public GuildBossLevelItem GetGuildBossLevelItem(long bossID)
	{
		foreach (GuildBossLevelItem item in m_guildBossLevelDB)
			if (item.iTID == bossID)
				return item;
		return null;
	}

	public GuildBossAwardItem GetGuildBossAwardItem(long id)
	{
		return RowObject<GuildBossAwardItem>("guildbossaward", (int)id);
	}

	public GuildWorldBossLevelItem GetGuildWorldBossLevelItem(long id)
	{
		return RowObject<GuildWorldBossLevelItem>("guildworldbosslevel", (int)id);
	}

	public GuildWorldBossAwardItem GetGuildWorldBossAwardItem(long id)
	{
		return RowObject<GuildWorldBossAwardItem>("guildworldbossaward", (int)id);
	}

	public sdHashtable GetWorldBossRankItem(long index)
	{
		return Row("worldbossrank", (int)index);
	}

	public WorldBossBarrage GetWorldBossBarrageByType(long type)
	{
		return RowObject<WorldBossBarrage>("worldbossbarrage", (int)type);
	}

	public GuildMineCaveItem GetGuildMineCaveItem(long mineType)
	{
		return RowObject<GuildMineCaveItem>("guildminecave", (int)mineType);
	}

	public int GetGainPercentByRank(int rank)
	{
		return ToInt(RowValue("guildminerank", rank, "percent"));
	}

	#endregion

	#region 交易行

	public TradeRingItem GetTradeRingItemByID(long id)
	{
		return RowObject<TradeRingItem>("traderingitem", (int)id);
	}

	public List<int> GetTradeRingItemIDList()
	{
		return RowIds("traderingitem", r => true);
	}

	public TradeRingBigClassItem GetTradeRingBigClassItemByID(long id)
	{
		return RowObject<TradeRingBigClassItem>("traderingbigclass", (int)id);
	}

	public int GetTradeRingItemTIDByBigClassID(long bigClassID)
	{
		return ToInt(RowValue("traderingbigclass", (int)bigClassID, "iItemTID"));
	}

	public List<int> FindSmallClassIDListByBigId(long bigClassID)
	{
		return RowIds("traderingsmallclass", r => ToInt(r["iBigClass"]) == bigClassID);
	}

	public TradeRingSmallClassItem FindSmallClassItemById(long smallClassID, long bigClassID)
	{
		sdHashtable row = FindRow("traderingsmallclass", r => r.id == smallClassID && ToInt(r["iBigClass"]) == bigClassID);
		return row == null ? null : ToObject<TradeRingSmallClassItem>(row);
	}

	public int FindLevelFilterTypeByBigId(long bigClassID)
	{
		return ToInt(RowValue("traderingbigclass", (int)bigClassID, "iLevelFilter"));
	}

	public TradeRingBlackMarketItem GetTradeRingBlackMarketItemByItemUID(ulong itemUID)
	{
		// The 64-bit item UID is cast to int to form the row key.
		return RowObject<TradeRingBlackMarketItem>("traderingblackmarket", (int)itemUID);
	}

	// 黑市下一次开放的时间(FreshTime 晚于现在的最早一档), 没有则为 DateTime.MaxValue
	public DateTime GetBlackMarketOpenTime()
	{
		// Uses device time, not server time, to choose the earliest FreshTime that is still ahead.
		DateTime now = DateTime.Now;
		DateTime next = DateTime.MaxValue;
		foreach (BlackMarketOpenTimeItem item in m_BlackMarketOpenTimeDB)
		{
			DateTime open = Singleton<sdTradeRingMgr>.Instance.StringToDateTime(item.FreshTime);
			if (open > now && open < next)
				next = open;
		}
		return next;
	}

	#endregion

	#region 神器、离线探宝、魔塔、熔炼

	public DivineEquipUpItem GetDivineEquipUpItem(sdItemProperty item, int upLevel)
	{
		// Key is item ID * 100 + upLevel, e.g. item 3001 at level 4 looks up row 300104.
		return item == null ? null : RowObject<DivineEquipUpItem>("divineequipup", item.ID * 100 + upLevel);
	}

	public DivineEquipConciseItem GetDivineEquipConciseItem(sdItemProperty item, int protectNum)
	{
		// Keyed by quality rather than by item, e.g. quality 5 with 2 protections looks up row
		// 502.
		return item == null ? null : RowObject<DivineEquipConciseItem>("divineequipconcise", item.Quility * 100 + protectNum);
	}

	public DivineEquipInheritItem GetDivineEquipInheritItem(sdItemProperty item, int upLevel)
	{
		return item == null ? null : RowObject<DivineEquipInheritItem>("divineequipinherit", item.Quility * 100 + upLevel);
	}

	public PtTreasureHoleItem GetPtTreasureHoleItem(long holeID)
	{
		return RowObject<PtTreasureHoleItem>("pttreasurehole", (int)holeID);
	}

	public PtTreasureDesItem GetPtTreasureDesItem(long desID)
	{
		return RowObject<PtTreasureDesItem>("pttreasuredes", (int)desID);
	}

	public int GetPtTreasurePetLevel()
	{
		return ToInt(GetConfigValue("ptTreasurePetLevel"));
	}

	public string GetPtTreasurePetAwardString(int petTemplateID, int level)
	{
		return RowValue("pttreasurepetaward", petTemplateID, "award");
	}

	public string GetFmTowerValueByStringKey(long towerID, string column)
	{
		return RowValue("fmtower", (int)towerID, column);
	}

	public int GetFmTowerBoxValueByStringKey(long box, string column)
	{
		return ToInt(RowValue("fmtowerbox", (int)box, column));
	}

	public sdHashtable GetFmTowerResetBuyTableItem(long count)
	{
		return Row("fmtowerresetbuy", (int)count);
	}

	public int GetBeginSmeltCurrencyNumFromConf()
	{
		return ToInt(GetConfigValue("beginSmeltCurrencyNum"));
	}

	public List<int> GetBoxSpend(int kind)
	{
		sdHashtable row = Row("smeltbox", kind);
		// The Spend column, "a;b", becomes the cost list; a missing row gives an empty list.
		return row == null ? new List<int>() : (List<int>)Convert(row["Spend"].ToString(), typeof(List<int>));
	}

	public List<int> GetOpeningSmeltMask()
	{
		return RowIds("smeltmask", r => true);
	}

	public List<int> GetTableSmeltList(int mask)
	{
		// Mask is a bit set: a row is listed when any of its Mask bits is also set in mask, e.g.
		// row mask 6 matches a mask of 2 or 4 but not 1.
		return RowIds("smelt", r => (ToInt(r["Mask"]) & mask) != 0);
	}

	// 熔炼所选物品可得的数量: 每件按 smelt 表(模板号)的 Num 乘以件数
	public int GetSmeltNum(CliProto.CS_SMELT_ROLE_RPT2 select)
	{
		int num = 0;
		for (int i = 0; i < select.m_Count; i++)
		{
			HeaderProto.SmeltData data = select.m_Smelt[i];
			// Each entry adds the Num of its template's smelt row times its count, with a count of
			// 0 or less treated as 1; e.g. Num 5 and count 3 add 15.
			if (data != null)
				num += ToInt(RowValue("smelt", data.m_TID, "Num")) * Math.Max(1, data.m_Count);
		}
		return num;
	}

	#endregion
}
