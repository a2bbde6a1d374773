/*
 * Holds the client's pet state: owned pets by database id, a flat array of battle teams, the pet
 * item bag, fragment counts and the pets summoned in the scene. Network handlers add or remove
 * this data, and each change to pets, teams or fragments rebuilds m_petBagList, a display list
 * that merges owned pets with pets that exist only as fragments. Config tables supply templates
 * and growth rows. The growth helpers combine them into stats, experience costs and upgrade
 * checks, and those checks drive red-point markers through sdNewInfoMgr.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

// 战魂(宠物)管理: 战魂列表/出战队伍/战魂背包(法宝, 天书)/战魂碎片, 由 sdPetMsg 的消息处理填充
public class sdNewPetMgr : Singleton<sdNewPetMgr>
{
	public const int PET_TEAM_COUNT = 3;
	public int PetTeamSize = 4;										// 每队格数
	/// <summary>
	/// A slot index is team * PetTeamSize + position, so team 1, position 2 is index 6. Empty slots
	/// hold ulong.MaxValue, which the constructor writes. The size assumes four slots per team, so
	/// PetTeamSize has to stay 4 unless this size changes with it.
	/// </summary>
	public ulong[] mPetAllTeam = new ulong[PET_TEAM_COUNT * 4];		// 每队 4 格连续存放
	public int mPetCurTeam = 0;

	Dictionary<ulong, sdPetProperty> m_PetList = new Dictionary<ulong, sdPetProperty>();
	public List<SPetSmallClass> m_petBagList = new List<SPetSmallClass>();
	public Hashtable petItemDB = new Hashtable();					// 战魂背包 instanceID -> sdGamePetItem
	public Hashtable petGatherItemDB = new Hashtable();				// 战魂碎片 ID -> CliProto.SC_GATHER_ITEM
	public int m_iMaxPetBagCount = 0;
	public int m_iMaxPetCount = 0;
	List<ulong> m_ActivePets = new List<ulong>();					// 场景中召唤出的战魂

	public sdNewPetMgr()
	{
		for (int i = 0; i < mPetAllTeam.Length; i++)
			mPetAllTeam[i] = ulong.MaxValue;
	}

	// ---- 战魂列表 ----
	public void AddPet(CliProto.SPetInfo info)
	{
		sdPetProperty pet = new sdPetProperty();
		// The template is cloned first, so Init lays the server's per-pet data over the template
		// defaults. Re-adding an existing DBID replaces the stored entry.
		CreatePetTemplateInfo(info.m_TemplateID, ref pet);
		pet.Init(info);
		m_PetList[pet.DBID] = pet;
		RefreshPetBagList();
	}

	public void RemovePet(ulong dbid)
	{
		m_PetList.Remove(dbid);
		// The pet is cleared from every team's slots, not only the current team's, so no team
		// keeps an id for a pet that is gone.
		for (int i = 0; i < mPetAllTeam.Length; i++)
		{
			if (mPetAllTeam[i] == dbid)
				mPetAllTeam[i] = ulong.MaxValue;
		}
		RefreshPetBagList();
	}

	public void ClearPets()
	{
		m_PetList.Clear();
		RefreshPetBagList();
	}

	public Dictionary<ulong, sdPetProperty> GetPetList()
	{
		return m_PetList;
	}

	public sdPetProperty GetPetInfo(ulong dbid)
	{
		sdPetProperty pet;
		m_PetList.TryGetValue(dbid, out pet);
		return pet;
	}

	public bool hasPet(int templateID)
	{
		foreach (sdPetProperty pet in m_PetList.Values)
		{
			if (pet.TemplateID == (uint)templateID)
				return true;
		}
		return false;
	}

	public int GetMyPetCount()
	{
		return m_PetList.Count;
	}

	public int GetMyPetMaxCount()
	{
		return m_iMaxPetCount;
	}

	// 用模板数据初始化
	public void CreatePetTemplateInfo(uint templateID, ref sdPetProperty pet)
	{
		sdPetProperty template = sdConfDataMgr.Instance().GetPetTemplate(templateID);
		if (template != null)
			pet = (sdPetProperty)template.Clone();
		// When no template exists, the caller's object is kept and only receives the template id.
		pet.TemplateID = templateID;
	}

	public sdPetProperty GetPetByTemplateID(int templateID)
	{
		return sdConfDataMgr.Instance().GetPetTemplate(templateID);
	}

	public sdPetProperty GetPetInfoByTemplateID(uint templateID, int up, int level, int tupo)
	{
		sdPetProperty pet = new sdPetProperty();
		CreatePetTemplateInfo(templateID, ref pet);
		pet.Up = up;
		pet.Level = level;
		pet.Tupo = tupo;
		// The star rating follows from the evolution level. For example, with no petup row, up 3
		// gives 3 / 2 + 1 = 2.
		pet.Ability = GetPetStarFromUp(up);
		return pet;
	}

	// 背包显示用的战魂列表: 已有的战魂和有碎片未召唤的战魂
	public void RefreshPetBagList()
	{
		// Owned pets come first and are marked as called. Then each fragment whose item maps to a
		// pet that is not yet owned adds an uncalled entry carrying the current and required
		// fragment counts.
		m_petBagList.Clear();
		foreach (sdPetProperty pet in m_PetList.Values)
		{
			SPetSmallClass small = new SPetSmallClass();
			small.uuPetDBID = pet.DBID;
			small.iTemplateID = pet.TemplateID;
			small.bIsCalled = true;
			small.strName = pet.Name;
			small.iLevel = pet.Level;
			small.iAbility = pet.Ability;
			small.iJinhua = pet.Up;
			small.iTupo = pet.Tupo;
			small.uuCurExp = pet.Experience;
			small.iTeamNum = GetIsInBattleTeam(pet.DBID);
			small.petProp = pet;
			m_petBagList.Add(small);
		}
		foreach (DictionaryEntry de in petGatherItemDB)
		{
			CliProto.SC_GATHER_ITEM gather = (CliProto.SC_GATHER_ITEM)de.Value;
			sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(gather.m_ID);
			// Fragments that are not pet fragments (ExcPetID <= 0) are skipped, and so are
			// fragments for pets already owned, so a pet never appears twice.
			if (prop == null || prop.ExcPetID <= 0 || hasPet(prop.ExcPetID))
				continue;
			SPetSmallClass small = new SPetSmallClass();
			small.iTemplateID = (uint)prop.ExcPetID;
			small.bIsCalled = false;
			small.iGatherID = gather.m_ID;
			small.iCurPaperNum = gather.m_CT;
			small.iMaxPaperNum = prop.MaxNum;
			sdPetProperty template = GetPetByTemplateID(prop.ExcPetID);
			if (template != null)
			{
				small.strName = template.Name;
				small.iAbility = template.Ability;
			}
			m_petBagList.Add(small);
		}
	}

	// ---- 出战队伍 ----
	public void SetTeam(int team, ulong[] pets)
	{
		// Copies up to PetTeamSize ids into the team's block and pads the rest with the empty
		// marker. The received team also becomes the current team.
		for (int i = 0; i < PetTeamSize; i++)
			mPetAllTeam[team * PetTeamSize + i] = i < pets.Length ? pets[i] : ulong.MaxValue;
		mPetCurTeam = team;
		RefreshPetBagList();
	}

	public void SetBattlePet(int battlePos, ulong dbid)
	{
		// An out-of-range position leaves the slots unchanged, but the list is still rebuilt.
		if (battlePos >= 0 && battlePos < PetTeamSize)
			mPetAllTeam[mPetCurTeam * PetTeamSize + battlePos] = dbid;
		RefreshPetBagList();
	}

	public ulong GetPetFromTeamByIndex(int index)
	{
		// The index must lie between 0 and PetTeamSize - 1. Empty slots return ulong.MaxValue.
		return mPetAllTeam[mPetCurTeam * PetTeamSize + index];
	}

	// 在当前队伍中的格子, 不在队伍中为 -1
	public int GetPetTeamPosByDBID(ulong dbid)
	{
		for (int i = 0; i < PetTeamSize; i++)
		{
			if (mPetAllTeam[mPetCurTeam * PetTeamSize + i] == dbid)
				return i;
		}
		return -1;
	}

	// 在当前队伍中返回格子(小于 4), 否则 99
	public int GetIsInBattleTeam(ulong dbid)
	{
		int pos = GetPetTeamPosByDBID(dbid);
		// 99 is the not-in-team value stored in SPetSmallClass.iTeamNum.
		return pos < 0 ? 99 : pos;
	}

	// ---- 场景中的战魂 ----
	public void AddActivePet(ulong dbid)
	{
		if (!m_ActivePets.Contains(dbid))
			m_ActivePets.Add(dbid);
		sdPetProperty pet = GetPetInfo(dbid);
		if (pet != null)
			pet.Active = true;
	}

	public void RemoveActivePet(ulong dbid)
	{
		m_ActivePets.Remove(dbid);
		sdPetProperty pet = GetPetInfo(dbid);
		if (pet != null)
			pet.Active = false;
	}

	public void ClearActivePet()
	{
		for (int i = 0; i < m_ActivePets.Count; i++)
		{
			sdPetProperty pet = GetPetInfo(m_ActivePets[i]);
			if (pet != null)
				pet.Active = false;
		}
		m_ActivePets.Clear();
	}

	// 进入关卡: 清掉上个场景的战魂
	public void OnEnterLevel()
	{
		ClearActivePet();
	}

	// ---- 战魂背包(法宝/天书) ----
	public sdGamePetItem AddPetItem(HeaderProto.SXITEM info)
	{
		sdGamePetItem item = new sdGamePetItem();
		item.templateID = info.m_TID;
		item.instanceID = info.m_UID;
		item.count = info.m_CT;
		item.upLevel = info.m_UP;
		item.upExp = info.m_EXP;
		item.isLock = info.m_LK == 1;
		item.tradeCD = info.m_CD;
		// Only the first random property's id is kept. It is 0 when there are none.
		item.iRandomPropID = info.m_RDCount > 0 ? info.m_RD[0].m_SID : 0;
		sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(info.m_TID);
		if (prop != null)
		{
			item.strName = prop.ShowName;
			item.itemClass = prop.Class;
			item.subClass = prop.SubClass;
			item.iCharacter = prop.Character;
			// equipPos comes from the item's Character column, the same field that
			// GetPetEquipOfPos matches against a slot.
			item.equipPos = prop.Character;
			item.level = prop.Level;
			item.needLevel = prop.NeedLevel;
			item.quility = prop.Quility;
			item.iBookID = prop.BookID;
			item.iExcPetID = prop.ExcPetID;
		}
		petItemDB[item.instanceID] = item;
		return item;
	}

	public sdGamePetItem getPetItem(ulong instanceID)
	{
		return petItemDB[instanceID] as sdGamePetItem;
	}

	// 某部位的法宝; petTemplateID 不为 0 时只要该战魂能用的, level 不为 0 时只要等级够的
	public Hashtable getPetEquipByPos(int pos, int petTemplateID, int level = 0)
	{
		Hashtable table = new Hashtable();
		foreach (DictionaryEntry de in petItemDB)
		{
			sdGamePetItem item = (sdGamePetItem)de.Value;
			if (item.itemClass != (int)EquipPetsType.EQUIP_PET || item.equipPos != pos)
				continue;
			// Items with iExcPetID 0 fit any pet. Others fit only the given template, and a
			// petTemplateID of 0 accepts all of them.
			if (petTemplateID != 0 && item.iExcPetID != 0 && item.iExcPetID != petTemplateID)
				continue;
			if (level != 0 && item.needLevel > level)
				continue;
			table[item.instanceID] = item;
		}
		return table;
	}

	// 所有天书
	public Hashtable getAllPetBooks()
	{
		Hashtable table = new Hashtable();
		foreach (DictionaryEntry de in petItemDB)
		{
			sdGamePetItem item = (sdGamePetItem)de.Value;
			if (item.itemClass == (int)ItemClass.ItemClass_Petinfo && item.subClass == (int)ItemSubClass_Petinfo.ItemSubClass_Petinfo_BOOK)
				table[item.instanceID] = item;
		}
		return table;
	}

	// 战魂已装备的天书(魂印)中是否有这本
	public bool IsPetBookIDExist(sdPetProperty pet, int bookID)
	{
		if (pet == null || pet.m_Book == null)
			return false;
		for (int i = 0; i < pet.m_Book.m_Count; i++)
		{
			if (pet.m_Book.m_Skills[i] != null && pet.m_Book.m_Skills[i].m_ID == bookID)
				return true;
		}
		return false;
	}

	// 超级魂印格子是否已满
	public bool IsEquipPetBookAllInSuper(sdPetProperty pet)
	{
		if (pet == null || pet.m_Book == null)
			return false;
		// The book slots count as full once the equipped count reaches
		// HeaderProto.MAX_PET_BOOK_COUNT.
		return pet.m_Book.m_Count >= HeaderProto.MAX_PET_BOOK_COUNT;
	}

	// 已装备的法宝
	sdGamePetItem GetPetEquipOfPos(sdPetProperty pet, int pos)
	{
		if (pet == null || pet.m_Equip == null)
			return null;
		for (int i = 0; i < pet.m_Equip.m_ItemCount; i++)
		{
			HeaderProto.SXITEM equip = pet.m_Equip.m_Items[i];
			if (equip == null)
				continue;
			sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(equip.m_TID);
			if (prop != null && prop.Character == pos)
			{
				// Builds a minimal item with only the fields that the comparison in
				// IsPetHasBetterEquipOfPos reads, taking the first equipped item whose Character
				// matches the slot.
				sdGamePetItem item = new sdGamePetItem();
				item.templateID = equip.m_TID;
				item.instanceID = equip.m_UID;
				item.quility = prop.Quility;
				item.level = prop.Level;
				return item;
			}
		}
		return null;
	}

	// 背包中有比已装备的更好的法宝(品质高或等级高)
	public bool IsPetHasBetterEquipOfPos(ulong dbid, int pos)
	{
		sdPetProperty pet = GetPetInfo(dbid);
		if (pet == null)
			return false;
		sdGamePetItem cur = GetPetEquipOfPos(pet, pos);
		foreach (DictionaryEntry de in getPetEquipByPos(pos, (int)pet.TemplateID, pet.Level))
		{
			sdGamePetItem item = (sdGamePetItem)de.Value;
			// An empty slot makes any fitting bag item count as better. Otherwise higher quality
			// wins and level breaks ties, so quality 3 at level 10 beats quality 3 at level 8.
			if (cur == null || item.quility > cur.quility || (item.quility == cur.quility && item.level > cur.level))
				return true;
		}
		return false;
	}

	public bool IsPetHasBetterEquip(ulong dbid)
	{
		for (int pos = 0; pos < (int)HeaderProto.EPetEquipPos.PET_EQUIP_MAX; pos++)
		{
			if (IsPetHasBetterEquipOfPos(dbid, pos))
				return true;
		}
		return false;
	}

	// ---- 战魂碎片 ----
	public void SetGatherItem(int id, int count)
	{
		// A count of zero or less drops the entry. The single-leave handler relies on this by
		// passing 0.
		if (count <= 0)
		{
			petGatherItemDB.Remove(id);
		}
		else
		{
			CliProto.SC_GATHER_ITEM item = new CliProto.SC_GATHER_ITEM();
			item.m_ID = id;
			item.m_CT = count;
			petGatherItemDB[id] = item;
		}
		RefreshPetBagList();
	}

	public CliProto.SC_GATHER_ITEM getPetGatherItem(int id)
	{
		return petGatherItemDB[id] as CliProto.SC_GATHER_ITEM;
	}

	public int GetPetGatherItemCountByTemplateID(int id)
	{
		CliProto.SC_GATHER_ITEM item = getPetGatherItem(id);
		return item == null ? 0 : item.m_CT;
	}

	// ---- 成长数值 ----
	static int ToInt(object o)
	{
		// Parses the config value's text. A missing or non-numeric value gives 0.
		int v = 0;
		if (o != null)
			int.TryParse(o.ToString(), out v);
		return v;
	}

	// 进化等级对应的星级(petup 表 Star 列)
	public int GetPetStarFromUp(int up)
	{
		sdHashtable row = sdConfDataMgr.Instance().GetPetUp(up);
		if (row != null && row.ContainsKey("Star"))
			return ToInt(row["Star"]);
		// Fallback when the petup row or its column is missing. Up 4 gives star 3 here and AddNum
		// 40 in the method below.
		return up / 2 + 1;
	}

	// 进化等级增加的属性百分比(petup 表 AddNum 列)
	public int GetPetAddNumFromUp(int up)
	{
		sdHashtable row = sdConfDataMgr.Instance().GetPetUp(up);
		if (row != null && row.ContainsKey("AddNum"))
			return ToInt(row["AddNum"]);
		return up * 10;
	}

	// 属性 = (A * 等级 + B) * (100 + 进化加成) / 100 + C
	float GetPetCoe(uint templateID, int up, int level, Func<sdPetProperty, int[]> coe)
	{
		sdPetProperty template = sdConfDataMgr.Instance().GetPetTemplate(templateID);
		if (template == null)
			return 0f;
		int[] abc = coe(template);
		// Worked example: A 5, B 20, C 3, level 10 and AddNum 40 give (50 + 20) * 140 / 100 + 3 =
		// 101. The product is computed in int before the float division.
		return (abc[0] * level + abc[1]) * (100 + GetPetAddNumFromUp(up)) / 100f + abc[2];
	}

	public float GetPetAttCoe(uint templateID, int up, int level)
	{
		return GetPetCoe(templateID, up, level, t => new int[] { t.Coe_AttA, t.Coe_AttB, t.Coe_AttC });
	}

	public float GetPetDefCoe(uint templateID, int up, int level)
	{
		return GetPetCoe(templateID, up, level, t => new int[] { t.Coe_DefA, t.Coe_DefB, t.Coe_DefC });
	}

	public float GetPetHPCoe(uint templateID, int up, int level)
	{
		return GetPetCoe(templateID, up, level, t => new int[] { t.Coe_HPA, t.Coe_HPB, t.Coe_HPC });
	}

	// 突破加成(petbr 表 模板*100+突破 行, 列名如 "CP.AtkDmgMax")
	public int GetPetTPPropCoe(uint templateID, int tupo, string column)
	{
		// The row key is template * 100 + tupo, so template 1203 at breakthrough 2 reads row
		// 120302. A missing row or column gives 0.
		sdHashtable row = sdConfDataMgr.Instance().GetPetBr(templateID * 100 + tupo);
		if (row == null || !row.ContainsKey(column))
			return 0;
		return ToInt(row[column]);
	}

	// 当前等级升级所需经验(petlevels 表 10000+等级 行的 Exp 列, 乘模板经验系数)
	public ulong GetPetCurLevelNeedExp(uint templateID, int level)
	{
		ulong exp = 0;
		ulong.TryParse(sdConfDataMgr.Instance().GetPetLevelsValueByStringKey(10000 + level, "Exp"), out exp);
		sdPetProperty template = sdConfDataMgr.Instance().GetPetTemplate(templateID);
		if (template != null && template.ExpCoe > 0)
			exp = exp * (ulong)template.ExpCoe / 100;
		return exp;
	}

	// 从 levelA 升到 levelB 共需经验
	public ulong GetPetLAToLBAllNeedExp(uint templateID, int levelA, int levelB)
	{
		ulong exp = 0;
		// Sums the per-level costs for levels levelA through levelB - 1. When levelA >= levelB the
		// result is 0.
		for (int level = levelA; level < levelB; level++)
			exp += GetPetCurLevelNeedExp(templateID, level);
		return exp;
	}

	// 技能槽 index(0-4)上的技能
	public int GetPetSkillID(ulong dbid, int index, bool bBase)
	{
		sdPetProperty pet = GetPetInfo(dbid);
		// The index is checked against the Skill array. bBase reads the template's base skill
		// fields for slots 0 to 4, and any other valid index falls through to Skill.
		if (pet == null || index < 0 || index >= pet.Skill.Length)
			return 0;
		if (bBase)
		{
			switch (index)
			{
			case 0: return pet.SkillInfo0_SkillID;
			case 1: return pet.SkillInfo1_SkillID;
			case 2: return pet.SkillInfo2_SkillID;
			case 3: return pet.SkillInfo3_SkillID;
			case 4: return pet.SkillInfo4_SkillID;
			}
		}
		return pet.Skill[index];
	}

	// 能否进化: 有下一阶(petup 表 模板*100+进化+1 行)且 Front.TID 够 Front.Count 个, 同培养界面
	public bool IsPetCanJinhua(ulong dbid)
	{
		sdPetProperty pet = GetPetInfo(dbid);
		if (pet == null)
			return false;
		// A missing next-stage row means there is no further evolution, and HasFront then returns
		// false.
		return HasFront(sdConfDataMgr.Instance().GetPetUp(pet.TemplateID * 100 + pet.Up + 1));
	}

	// 能否突破: 有下一阶(petbr 表 模板*100+突破+1 行)且 Front.TID 够 Front.Count 个, 同培养界面
	public bool IsPetCanTupo(ulong dbid)
	{
		sdPetProperty pet = GetPetInfo(dbid);
		if (pet == null)
			return false;
		return HasFront(sdConfDataMgr.Instance().GetPetBr(pet.TemplateID * 100 + pet.Tupo + 1));
	}

	bool HasFront(sdHashtable row)
	{
		// Front.TID is looked up as a fragment id, so the check needs at least Front.Count of that
		// fragment. A row with neither column gives 0 >= 0, which is true.
		return row != null && GetPetGatherItemCountByTemplateID(ToInt(row["Front.TID"])) >= ToInt(row["Front.Count"]);
	}

	// 出战战魂中有可以提升的(可进化/突破/换更好的法宝), petID 返回那只战魂
	public int IsPersonCanImprove(ref ulong petID)
	{
		// Checks the current team's slots in order, skips empty ones and reports the first pet
		// that can improve. The result is 1 or 0 rather than a bool.
		for (int i = 0; i < PetTeamSize; i++)
		{
			ulong dbid = GetPetFromTeamByIndex(i);
			if (dbid == ulong.MaxValue)
				continue;
			if (IsPetCanJinhua(dbid) || IsPetCanTupo(dbid) || IsPetHasBetterEquip(dbid))
			{
				petID = dbid;
				return 1;
			}
		}
		return 0;
	}

	public void ShowPersonCanImproveWnd()
	{
		ulong petID = ulong.MaxValue;
		if (IsPersonCanImprove(ref petID) != 0)
			ShowPetRedPoint(NewInfoType.Type_NewPet);
	}

	// ---- 红点 ----
	bool HasPetRedPoint(NewInfoType type)
	{
		foreach (ulong dbid in m_PetList.Keys)
		{
			// The evolution, breakthrough and equipment types each test one check. Any other type,
			// including Type_NewPet, accepts any of the three.
			switch (type)
			{
			case NewInfoType.Type_JinhuaPet:
				if (IsPetCanJinhua(dbid)) return true;
				break;
			case NewInfoType.Type_TupoPet:
				if (IsPetCanTupo(dbid)) return true;
				break;
			case NewInfoType.Type_PetEquip:
				if (IsPetHasBetterEquip(dbid)) return true;
				break;
			default:
				if (IsPetCanJinhua(dbid) || IsPetCanTupo(dbid) || IsPetHasBetterEquip(dbid)) return true;
				break;
			}
		}
		return false;
	}

	public void ShowPetRedPoint(NewInfoType type)
	{
		if (HasPetRedPoint(type))
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(type);
		else
			Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(type);
	}

	public void ClearPetRedPoint(NewInfoType type)
	{
		Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(type);
	}

	// ---- 品质颜色 ----
	static string[] s_AbilityColor = { "[ffffff]", "[ffffff]", "[2dff12]", "[00c6ff]", "[d200ff]", "[ff8a00]", "[ff0000]" };

	public string GetColorStringByAbility(int ability)
	{
		// Clamps ability into the table's range, so 9 uses the last entry and -1 uses the first.
		if (ability < 0)
			ability = 0;
		if (ability >= s_AbilityColor.Length)
			ability = s_AbilityColor.Length - 1;
		return s_AbilityColor[ability];
	}

	public static void SetLabelColorByAbility(int ability, GameObject obj)
	{
		if (obj == null)
			return;
		UILabel label = obj.GetComponent<UILabel>();
		if (label == null)
			return;
		// Strips the square brackets and parses three hex byte pairs into 0–1 colour channels. For
		// example, "2dff12" gives 45/255, 255/255 and 18/255.
		string hex = Singleton<sdNewPetMgr>.Instance.GetColorStringByAbility(ability).Trim('[', ']');
		label.color = new Color(Convert.ToInt32(hex.Substring(0, 2), 16) / 255f, Convert.ToInt32(hex.Substring(2, 2), 16) / 255f, Convert.ToInt32(hex.Substring(4, 2), 16) / 255f);
	}
}
