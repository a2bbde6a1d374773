/*
 * Keeps every item the player owns in itemDB, one Hashtable keyed by instanceID across all pages;
 * bagIndex tells which page an item is on. Message handling calls AddItem, RemoveItem and
 * ClearPage. AddItem builds each entry with createItem, which merges SXITEM instance data with
 * sdItemProperty template data. Each query walks the whole table and filters by page and by class
 * predicates. Counts, suit tallies and red points come from the same scans. The class also holds
 * state for the upgrade and craft screens and sends use-item requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;

// 角色物品管理: 背包/装备/时装/符文/神器, 由 sdItemMsg 的消息处理填充
public class sdGameItemMgr : Singleton<sdGameItemMgr>
{
	/// <summary>
	/// Keys are boxed ulong values. Lookups must pass a ulong, because a boxed int of the same
	/// value is not Equal to it and would not match.
	/// </summary>
	public Hashtable itemDB = new Hashtable();					// 自己的物品 instanceID -> sdGameItem
	public Hashtable RoleTipItemDB = new Hashtable();			// 查看他人时的装备 instanceID -> sdGameItem
	/// <summary>
	/// These items are never put into itemDB, so no query here finds them.
	/// </summary>
	public List<sdGameItem> tempItemList = new List<sdGameItem>();	// 临时道具(结算显示用), 不在 itemDB 中
	/// <summary>
	/// AddItem adds new usable gem-class items from the role bag. Entries leave on OnUseItem or
	/// RemoveItem.
	/// </summary>
	public List<sdGameItem> sortUseList = new List<sdGameItem>();	// 快捷使用队列
	/// <summary>
	/// Rebuilt from scratch by RefreshSuitInfo; keys are boxed ints.
	/// </summary>
	public Hashtable suitInfo = new Hashtable();				// 当前装备影响的套装 suitId -> 件数
	public List<HeaderProto.BonusData> bonusList = new List<HeaderProto.BonusData>();	// 红包
	public int maxBagNum = 0;

	// 强化/镶嵌/合成界面的状态
	public sdGameItem upItem = null;							// 当前强化的装备
	public sdGameItem tempMakeItem = new sdGameItem();			// 制造预览
	public Dictionary<ulong, int> selGemList = new Dictionary<ulong, int>();
	/// <summary>
	/// GetItemUpId keys this table by the instanceID string, unlike itemDB's ulong keys.
	/// </summary>
	public Hashtable itemUpIdList = new Hashtable();			// 强化消耗物品 instanceID -> 数量
	public int gemIndex = -1;
	public static ulong GemChooseitemId = ulong.MaxValue;
	public ulong createItemId = 0;								// 制造出的物品
	public int createGemId = 0;									// 合成出的宝石
	public int createGemCount = 0;

	// 宠物药剂
	public int m_equipPetDrugID = 0;
	public uint m_petDrugUseTime = 0;

	// 红点
	public bool m_bSpellRedPoint = false;
	public bool m_bDivineEquipRedPoint = false;
	public bool m_bFashionRedPoint = false;

	/// <summary>
	/// Each array is sized from its count field and filled from the first that many entries of the
	/// matching SXITEM list; a count of 0 leaves an empty array.
	/// </summary>
	public sdGameItem createItem(HeaderProto.SXITEM info, int pos)
	{
		sdGameItem item = new sdGameItem();
		item.templateID = info.m_TID;
		item.instanceID = info.m_UID;
		item.bagIndex = pos;
		item.count = info.m_CT;
		item.upExp = info.m_EXP;
		item.upLevel = info.m_UP;
		item.isLock = info.m_LK == 1;
		item.templateIDTransform = info.m_TRANTID;
		item.tradeCD = info.m_CD;
		item.gemNum = info.m_GEMCount;
		item.gemList = new int[info.m_GEMCount];
		for (int i = 0; i < info.m_GEMCount; i++)
			item.gemList[i] = info.m_GEM[i].m_TID;
		item.iRDNum = info.m_RDCount;
		item.iRDList = new int[info.m_RDCount];
		for (int i = 0; i < info.m_RDCount; i++)
			item.iRDList[i] = info.m_RD[i].m_SID;
		item.iRDNum2 = info.m_RDCount2;
		item.iRDList2 = new int[info.m_RDCount2];
		for (int i = 0; i < info.m_RDCount2; i++)
			item.iRDList2[i] = info.m_RD2[i].m_SID;
		item.iEnchantsCount = info.m_AVCount;
		item.iEnchantsBuffId = new int[info.m_AVCount];
		item.iEnchantsNum = new int[info.m_AVCount];
		for (int i = 0; i < info.m_AVCount; i++)
		{
			item.iEnchantsBuffId[i] = info.m_AV[i].m_TP;
			item.iEnchantsNum[i] = info.m_AV[i].m_VL;
		}
		// isEquip is true only for items created on the equip page.
		item.isEquip = pos == (int)BAG_PAGE.BAG_PAGE_EQUIP;

		sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(info.m_TID);
		// When the template is missing, the template fields keep their defaults (empty paths,
		// zeros, false), so class-based filters reject the item.
		if (prop != null)
		{
			item.mdlPath = prop.Filename;
			item.femalemdlPath = prop.FilenameW;
			item.mdlPartName = prop.FilePart;
			item.anchorNodeName = sdGameActor.WeaponDummy(prop.Character);
			item.itemClass = prop.Class;
			item.subClass = prop.SubClass;
			item.level = prop.NeedLevel;
			item.quility = prop.Quility;
			item.equipPos = prop.Character;
			item.suitId = prop.SuitID;
			item.isGem = prop.Class == (int)ItemClass.ItemClass_Gem && prop.SubClass == (int)ItemSubClass_Gem.ItemSubClass_Gem_Gem;
			item.canUse = prop.CanUse == 1;
			// An item is sellable exactly when its template Value is positive.
			item.canSell = prop.Value > 0;
			item.maxUpLevel = prop.MaxUp;
			item.UseCostItemId = prop.UseCostItemID;
			item.iRealSpell = prop.IntExtra2;
			// level and makeItemLv both take NeedLevel.
			item.makeItemLv = prop.NeedLevel;
		}
		item.isFormulaItem = sdConfDataMgr.Instance().CanItemLevelUp(item.templateID);
		// Runs last because GetItemScore receives the finished item.
		item.score = sdConfDataMgr.Instance().GetItemScore(item);
		return item;
	}

	// 消息处理: 加入/更新一个物品
	public sdGameItem AddItem(HeaderProto.SXITEM info, int pos, bool bNew)
	{
		sdGameItem item = createItem(info, pos);
		item.isNew = bNew;
		// An item with the same instanceID is replaced by the new object, so an update is just
		// another AddItem.
		itemDB[item.instanceID] = item;
		if (bNew && pos == (int)BAG_PAGE.BAG_PAGE_ROLE && item.canUse && item.itemClass == (int)ItemClass.ItemClass_Gem)
			sortUseList.Add(item);
		return item;
	}

	public void RemoveItem(ulong instanceID)
	{
		// An unknown id does nothing.
		sdGameItem item = getItem(instanceID);
		if (item == null)
			return;
		itemDB.Remove(instanceID);
		sortUseList.Remove(item);
		// Clears the upgrade screen's item if it was this exact object.
		if (upItem == item)
			upItem = null;
	}

	// 清掉某一页的物品(整页同步前)
	public void ClearPage(int pos)
	{
		// Keys are collected first because removing from a Hashtable while enumerating it throws
		// InvalidOperationException.
		ArrayList keys = new ArrayList();
		foreach (DictionaryEntry de in itemDB)
		{
			if (((sdGameItem)de.Value).bagIndex == pos)
				keys.Add(de.Key);
		}
		foreach (object k in keys)
			itemDB.Remove(k);
	}

	// 结算时显示的临时物品
	public sdGameItem createTempItem(HeaderProto.SXITEM info)
	{
		sdGameItem item = createItem(info, 0);
		tempItemList.Add(item);
		return item;
	}

	public sdGameItem getItem(ulong instanceID)
	{
		// The Hashtable indexer returns null for a missing key, so an unknown id gives null.
		return itemDB[instanceID] as sdGameItem;
	}

	public sdGameItem GetRoleTipItem(ulong instanceID)
	{
		return RoleTipItemDB[instanceID] as sdGameItem;
	}

	public sdGameItem GetPetItem(ulong instanceID)
	{
		return Singleton<sdNewPetMgr>.Instance.getPetItem(instanceID);
	}

	public sdGameItem GetItemByTid(int templateID)
	{
		// Returns the first match in Hashtable order, which is unspecified; with several stacks of
		// one template, which stack comes back is not fixed.
		foreach (DictionaryEntry de in itemDB)
		{
			sdGameItem item = (sdGameItem)de.Value;
			if (item.templateID == templateID && item.bagIndex == (int)BAG_PAGE.BAG_PAGE_ROLE)
				return item;
		}
		return null;
	}

	public ulong getItemUIDByTID(int templateID)
	{
		sdGameItem item = GetItemByTid(templateID);
		// ulong.MaxValue means no such item in the role bag.
		return item == null ? ulong.MaxValue : item.instanceID;
	}

	public bool hasItem(string templateID)
	{
		// int.Parse throws FormatException for text that is not a number.
		return GetItemByTid(int.Parse(templateID)) != null;
	}

	public sdGameItem getItemByClass(int itemClass, int subClass)
	{
		foreach (DictionaryEntry de in itemDB)
		{
			sdGameItem item = (sdGameItem)de.Value;
			if (item.bagIndex == (int)BAG_PAGE.BAG_PAGE_ROLE && item.itemClass == itemClass && item.subClass == subClass)
				return item;
		}
		return null;
	}

	// 背包中某模板的总数
	public int GetItemCount(int templateID)
	{
		int count = 0;
		foreach (DictionaryEntry de in itemDB)
		{
			sdGameItem item = (sdGameItem)de.Value;
			if (item.templateID == templateID && item.bagIndex == (int)BAG_PAGE.BAG_PAGE_ROLE)
				count += item.count;
		}
		return count;
	}

	public int GetItemCountByTemplateID(int templateID)
	{
		return GetItemCount(templateID);
	}

	public bool IsItemEquipped(ulong instanceID)
	{
		sdGameItem item = getItem(instanceID);
		return item != null && item.bagIndex == (int)BAG_PAGE.BAG_PAGE_EQUIP;
	}

	static bool IsSpell(sdGameItem item) { return item.itemClass == (int)ItemClass.ItemClass_Spell; }
	static bool IsDivineEquip(sdGameItem item) { return item.itemClass == (int)ItemClass.ItemClass_DivineEquip; }
	static bool IsFashion(sdGameItem item) { return item.itemClass == (int)GoodsType.GOODS_TYPE_EQUIP_FASHION; }
	/// <summary>
	/// Both ends of the class range count as equipment.
	/// </summary>
	static bool IsEquipment(sdGameItem item) { return item.itemClass >= (int)ItemClass.ItemClass_Equip && item.itemClass <= (int)ItemClass.ItemClass_EnchaseEquip; }

	// 普通背包(不含符文/神器/时装)里的物品是否符合过滤
	static bool MatchFilter(sdGameItem item, int filter)
	{
		// The Spell and Divine filters are checked first. For any other filter, spells, divine
		// equipment and fashion are excluded, and -1 or an unrecognised filter accepts everything
		// else.
		if (filter == (int)ItemFilter.Spell)
			return IsSpell(item);
		if (filter == (int)ItemFilter.Divine)
			return IsDivineEquip(item);
		if (IsSpell(item) || IsDivineEquip(item) || IsFashion(item))
			return false;
		switch (filter)
		{
		case (int)BAG_ITEM_FILTER.FILTER_GEM: return item.isGem;
		case (int)BAG_ITEM_FILTER.FILTER_USE: return !item.isGem && item.canUse;
		case (int)BAG_ITEM_FILTER.FILTER_OTHER: return !item.isGem && !item.canUse;
		}
		return true;
	}

	public sdGameItemList GetAllItem(int page, int filter = -1)
	{
		sdGameItemList list = new sdGameItemList();
		foreach (DictionaryEntry de in itemDB)
		{
			sdGameItem item = (sdGameItem)de.Value;
			if (item.bagIndex == page && MatchFilter(item, filter))
				list.Add(item);
		}
		return list;
	}

	public sdGameItemList GetAllItem(BAG_PAGE page, int filter = -1)
	{
		return GetAllItem((int)page, filter);
	}

	public Hashtable GetAllItemHashtable(int page, int filter)
	{
		Hashtable table = new Hashtable();
		foreach (DictionaryEntry de in itemDB)
		{
			sdGameItem item = (sdGameItem)de.Value;
			if (item.bagIndex == page && MatchFilter(item, filter))
				table[item.instanceID] = item;
		}
		return table;
	}

	Hashtable GetItems(int page, int equipPos, Predicate<sdGameItem> match)
	{
		Hashtable table = new Hashtable();
		foreach (DictionaryEntry de in itemDB)
		{
			sdGameItem item = (sdGameItem)de.Value;
			// An equipPos of -1 means any slot.
			if (item.bagIndex == page && (equipPos == -1 || item.equipPos == equipPos) && match(item))
				table[item.instanceID] = item;
		}
		return table;
	}

	public Hashtable GetAllSpellItem(int page, int equipPos = -1)
	{
		return GetItems(page, equipPos, IsSpell);
	}

	public Hashtable GetAllRealSpellItem(int page, int equipPos = -1)
	{
		return GetItems(page, equipPos, item => IsSpell(item) && item.iRealSpell == 1);
	}

	public Hashtable GetAllDivineEquipItem(int page, int equipPos = -1)
	{
		return GetItems(page, equipPos, IsDivineEquip);
	}

	public Hashtable GetDivineEquipItemsByUpLevel(int page, int equipPos, int upLevel)
	{
		return GetItems(page, equipPos, item => IsDivineEquip(item) && item.upLevel >= upLevel);
	}

	public Hashtable GetDivineEquipItemsLowUpLevel(int page, int equipPos, int upLevel)
	{
		return GetItems(page, equipPos, item => IsDivineEquip(item) && item.upLevel < upLevel);
	}

	// 时装页: 7 为时装背包, 9 为穿着的时装; 时装随角色背包/装备同步
	public const int FASHION_PAGE_BAG = 7;
	public const int FASHION_PAGE_EQUIP = 9;

	public Hashtable GetAllFashionItem(int page, int equipPos = -1)
	{
		// Pages 7 and 9 are mapped to the role and equip pages; any other value is used as given.
		if (page == FASHION_PAGE_BAG)
			page = (int)BAG_PAGE.BAG_PAGE_ROLE;
		else if (page == FASHION_PAGE_EQUIP)
			page = (int)BAG_PAGE.BAG_PAGE_EQUIP;
		return GetItems(page, equipPos, IsFashion);
	}

	// 时装合成材料
	public Hashtable GetAllFashionMerger(int page, int equipPos = -1)
	{
		return GetItems(page, equipPos, item => item.itemClass == (int)ItemClass.ItemClass_Gem && item.subClass == (int)HeaderProto.EItemSubClass_Role_Item.ItemSubClass_Role_Item_Tongyong);
	}

	public Hashtable GetChatLinkEquipItems()
	{
		Hashtable table = new Hashtable();
		foreach (DictionaryEntry de in itemDB)
		{
			// Looks at all pages, not just the equip page.
			sdGameItem item = (sdGameItem)de.Value;
			if (IsEquipment(item))
				table[item.instanceID] = item;
		}
		return table;
	}

	public List<sdGameItem> GetAllEquipItems()
	{
		List<sdGameItem> list = new List<sdGameItem>();
		foreach (DictionaryEntry de in itemDB)
		{
			sdGameItem item = (sdGameItem)de.Value;
			if (item.bagIndex == (int)BAG_PAGE.BAG_PAGE_EQUIP && IsEquipment(item))
				list.Add(item);
		}
		return list;
	}

	public void GetAllEquipItems(ref sdGameItem[] items, ref int count)
	{
		List<sdGameItem> list = GetAllEquipItems();
		count = 0;
		// Copies at most items.Length entries and sets count to the number copied; the rest are
		// dropped.
		for (int i = 0; i < list.Count && count < items.Length; i++)
			items[count++] = list[i];
	}

	public sdGameItem getEquipItemByPos(int equipPos)
	{
		foreach (sdGameItem item in GetAllEquipItems())
		{
			if (item.equipPos == equipPos)
				return item;
		}
		return null;
	}

	// 重新统计已装备的套装件数
	public void RefreshSuitInfo()
	{
		suitInfo.Clear();
		foreach (sdGameItem item in GetAllEquipItems())
		{
			if (item.suitId <= 0)
				continue;
			// For example, three equipped pieces of suit 12 give suitInfo[12] = 3. A suitId of 0
			// or below is skipped.
			suitInfo[item.suitId] = (suitInfo.ContainsKey(item.suitId) ? (int)suitInfo[item.suitId] : 0) + 1;
		}
	}

	public int GetEquipSuitNumByID(int suitId)
	{
		return suitInfo.ContainsKey(suitId) ? (int)suitInfo[suitId] : 0;
	}

	int CountBag(Predicate<sdGameItem> match)
	{
		int count = 0;
		foreach (DictionaryEntry de in itemDB)
		{
			sdGameItem item = (sdGameItem)de.Value;
			if (item.bagIndex == (int)BAG_PAGE.BAG_PAGE_ROLE && match(item))
				count++;
		}
		return count;
	}

	public int GetBagItemCount()
	{
		return CountBag(item => !IsSpell(item) && !IsDivineEquip(item) && !IsFashion(item));
	}

	public int GetBagSpellItemCount()
	{
		return CountBag(IsSpell);
	}

	public int GetBagDivineEquipItemCount()
	{
		return CountBag(IsDivineEquip);
	}

	// 战斗力
	public int GetSpellBattleValue(sdGameItem item)
	{
		return sdConfDataMgr.Instance().GetItemScore(item);
	}

	public int GetDivineEquipBattleValue(sdGameItem item)
	{
		return sdConfDataMgr.Instance().GetItemScore(item);
	}

	public int GetSimpleDivineEquipBattleValue(ulong instanceID)
	{
		return GetDivineEquipBattleValue(getItem(instanceID));
	}

	public int GetAllDivineEquipBattleValue()
	{
		int value = 0;
		foreach (DictionaryEntry de in GetAllDivineEquipItem((int)BAG_PAGE.BAG_PAGE_EQUIP))
			value += GetDivineEquipBattleValue((sdGameItem)de.Value);
		return value;
	}

	// 回收符文所得经验: 模板经验按强化等级累加
	public ulong GetSpellSaleExp(int templateID, int upLevel)
	{
		sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(templateID);
		// Template exp times (upLevel + 1); for example, ItemExp 100 at upLevel 2 gives 300. An
		// unknown template gives 0.
		return prop == null ? 0 : (ulong)(prop.ItemExp * (upLevel + 1));
	}

	// 分解神器所得神石
	public ulong GetDivineEquipSaleStoneExp(int templateID, int upLevel)
	{
		sdItemProperty prop = sdConfDataMgr.Instance().GetItemById(templateID);
		return prop == null ? 0 : (ulong)(prop.ItemExp * (upLevel + 1));
	}

	// 分解神器所得星尘: 强化积累的经验
	public ulong GetDivineEquipSaleStarDustExp(ulong instanceID, int templateID, int upLevel)
	{
		sdGameItem item = getItem(instanceID);
		// The result is the item's accumulated upExp, or 0 when the instance is not in itemDB.
		return item == null ? 0 : (ulong)item.upExp;
	}

	// 强化消耗: 没有另选材料时用背包里的经验石
	public Hashtable GetItemUpId()
	{
		// Fills in only when nothing was picked: the first stone stack found, using its whole
		// count.
		if (itemUpIdList.Count == 0)
		{
			sdGameItem stone = getItemByClass((int)AvatarItemClass.ITEM_CLASS_EQUIPMENT, (int)AvatarItemSubClass.ITEM_SUBCLASS_STONE);
			if (stone != null)
				itemUpIdList[stone.instanceID.ToString()] = stone.count;
		}
		return itemUpIdList;
	}

	public void ClearItemUpId()
	{
		itemUpIdList.Clear();
	}

	// 使用物品, count 为 0 时使用整叠
	public bool OnUseItem(sdGameItem item, int count)
	{
		if (item == null || !item.canUse)
			return false;
		CliProto.CS_ROLE_USEITEM_REQ req = new CliProto.CS_ROLE_USEITEM_REQ();
		req.m_UUID = item.instanceID;
		// A count of 0 uses the whole stack; for example, a stack of 8 sends 8.
		req.m_Count = count == 0 ? item.count : count;
		req.m_UseType = 0;
		SDNetGlobal.SendMessage(req);
		// The item leaves the quick-use list as soon as the request is sent, without waiting for a
		// reply.
		sortUseList.Remove(item);
		return true;
	}

	// 宠物药剂
	public void SetPetDrugInfo(int itemID, uint useTime)
	{
		m_equipPetDrugID = itemID;
		m_petDrugUseTime = useTime;
	}

	public sdGameItem GetEquipPetDrugItem()
	{
		// 0 means no drug is equipped.
		if (m_equipPetDrugID == 0)
			return null;
		return GetItemByTid(m_equipPetDrugID);
	}

	public List<sdGameItem> GetAllPetDrug()
	{
		List<sdGameItem> list = new List<sdGameItem>();
		foreach (DictionaryEntry de in itemDB)
		{
			sdGameItem item = (sdGameItem)de.Value;
			if (item.bagIndex == (int)BAG_PAGE.BAG_PAGE_ROLE && item.itemClass == (int)ItemClass.ItemClass_Petdrug)
				list.Add(item);
		}
		return list;
	}

	public void UsePetDrug(int templateID)
	{
		sdItemMsg.Send_CS_USE_PETDRUG_REQ(templateID);
	}

	// 红点: 背包里有新获得的符文/神器/时装
	bool HasNew(Predicate<sdGameItem> match)
	{
		foreach (DictionaryEntry de in itemDB)
		{
			sdGameItem item = (sdGameItem)de.Value;
			// Only new items in the role bag count; equipped items never raise a red point.
			if (item.isNew && item.bagIndex == (int)BAG_PAGE.BAG_PAGE_ROLE && match(item))
				return true;
		}
		return false;
	}

	static void SetRedPoint(NewInfoType type, bool bShow)
	{
		// Creates or clears the sdNewInfoMgr entry for the type, so the UI marker follows the
		// stored flag.
		if (bShow)
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(type);
		else
			Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(type);
	}

	public void ShowOrClearSpellRedPoint()
	{
		m_bSpellRedPoint = HasNew(IsSpell);
		SetRedPoint(NewInfoType.Type_Spell, m_bSpellRedPoint);
	}

	public void ShowOrClearDivineEquipRedPoint()
	{
		m_bDivineEquipRedPoint = HasNew(IsDivineEquip);
		SetRedPoint(NewInfoType.Type_DivineEquip, m_bDivineEquipRedPoint);
	}

	public void RefreshFashionRed()
	{
		m_bFashionRedPoint = HasNew(IsFashion);
		SetRedPoint(NewInfoType.Type_MainCharFashion, m_bFashionRedPoint);
	}
}
