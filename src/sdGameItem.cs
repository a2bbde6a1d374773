/*
 * Holds one client item: instance data filled from the server's SXITEM and template data copied
 * from the item table. sdGameItemMgr.createItem fills both parts. CompareTo gives the sort order
 * for item lists. takeOn, TryTakeOn and TryTakeOff pass model paths to sdMainChar.changeAvatar.
 */
using System;

// 客户端物品: 服务器 SXITEM 的实例数据加上物品表(sdItemProperty)里的模板数据
public class sdGameItem : IComparable
{
	public int templateID;					// 模板Id
	public ulong instanceID;				// 唯一id
	public int bagIndex;					// 背包Idx (HeaderProto.EItemPos)
	public int count;						// 数量
	public int upExp;						// 附加经验值
	public int upLevel;						// 升级值
	public uint tradeCD;					// 交易时间戳(秒)
	public int templateIDTransform;			// 幻化后的模板Id
	public bool isLock;
	public bool isNew;
	public bool isEquip;

	public int gemNum;						// 镶嵌宝石数量
	public int[] gemList = new int[0];		// 镶嵌宝石列表
	public int iRDNum;						// 随机属性
	public int[] iRDList = new int[0];
	public int iRDNum2;
	public int[] iRDList2 = new int[0];
	public int iEnchantsCount;				// 附魔
	public int[] iEnchantsBuffId = new int[0];
	public int[] iEnchantsNum = new int[0];

	// 模板数据
	public string mdlPath = string.Empty;
	public string femalemdlPath = string.Empty;
	public string mdlPartName = string.Empty;
	public string anchorNodeName = string.Empty;
	public int itemClass;
	public int subClass;
	public int level;
	public int quility;
	public int equipPos;
	public int suitId;
	public bool isGem;
	public bool canUse;
	public bool canSell;
	public int maxUpLevel;
	public int UseCostItemId;
	public int iRealSpell;					// 符文: 1 真符文
	public int iSpellGrow;					// 符文成长
	public int score;						// 评分

	// 可升级(配方)物品
	public bool isFormulaItem;
	public bool hasMaterial;
	public int makeItemLv;

	// 外观用的模板: 幻化过的用幻化后的模板
	public int FashionID
	{
		// For example, templateIDTransform 0 gives templateID; a positive transform id wins.
		get { return templateIDTransform > 0 ? templateIDTransform : templateID; }
	}

	public sdGameItem Clone()
	{
		// A shallow copy, so the clone shares the gem, random-attribute and enchant arrays with
		// the original.
		return (sdGameItem)MemberwiseClone();
	}

	// 排序: 品质高的在前, 再按等级, 再按模板Id
	public int CompareTo(object obj)
	{
		sdGameItem other = obj as sdGameItem;
		// Any non-item object compares as larger, so real items sort before it.
		if (other == null)
			return -1;
		if (quility != other.quility)
			return other.quility.CompareTo(quility);
		if (upLevel != other.upLevel)
			return other.upLevel.CompareTo(upLevel);
		return templateID.CompareTo(other.templateID);
	}

	// 穿上: 把模型换到角色身上, 并记入角色穿着的时装 (已在其中的不再写, TakeFashionOn 正遍历它)
	public void takeOn(sdMainChar actor)
	{
		if (actor == null)
			return;
		// Always uses mdlPath, never femalemdlPath.
		actor.changeAvatar(mdlPath, mdlPartName, anchorNodeName);
		// An instance already recorded is not written again.
		if (!actor.fashionInfo.ContainsKey(instanceID))
			actor.fashionInfo[instanceID] = this;
	}

	// 试穿
	public void TryTakeOn(sdMainChar actor)
	{
		takeOn(actor);
	}

	// 脱下试穿的物品, bShowStart 为 true 时换回该部位的初始装备
	public void TryTakeOff(sdMainChar actor, bool bShowStart)
	{
		if (actor == null)
			return;
		if (bShowStart)
		{
			sdGameItem startItem = actor.getStartItem(equipPos);
			if (startItem != null)
			{
				actor.changeAvatar(startItem.mdlPath, startItem.mdlPartName, startItem.anchorNodeName);
				return;
			}
		}
		// An empty path makes changeAvatar remove the part's model.
		actor.changeAvatar(string.Empty, mdlPartName, anchorNodeName);
	}
}
