/*
 * Item tip window. When it is enabled it redraws the name and description for the tip that
 * sdUICharacter recorded, and its four buttons act on lastTipId at the moment they are clicked.
 * ShowBtn decides which of those buttons appear.
 */
using UnityEngine;

/// <summary>
/// 物品提示窗口($TipWnd)
/// </summary>
public class sdTipWnd_2 : MonoBehaviour
{
	// 聊天链接里的物品，ShowTip(TipType.TempItem/ChatLinkFuwen)前设置，提示窗口从这里读取
	public static sdGameItem chatLinkGameItem = null;

	public GameObject txtName;
	public GameObject txtDesc;
	public GameObject btnEquip;		// 装备(背包里的装备)/穿上(拥有的时装)
	public GameObject btnUse;		// 使用
	public GameObject btnTakeOff;	// 脱下(穿着的时装)
	public GameObject btnTryOn;		// 试穿(时装商城的时装)

	void Awake()
	{
		// The handlers read lastTipId when clicked, not when wired up, so they always follow the
		// current tip. Equip sends 1 and take-off sends 0 to notifyEquipItem.
		UIEventListener.Get(btnEquip).onClick = delegate(GameObject go) { sdItemMsg.notifyEquipItem(Singleton<sdUICharacter>.Instance.lastTipId, 1); };
		UIEventListener.Get(btnUse).onClick = delegate(GameObject go) { Singleton<sdGameItemMgr>.Instance.OnUseItem(Singleton<sdGameItemMgr>.Instance.getItem(Singleton<sdUICharacter>.Instance.lastTipId), 1); };
		UIEventListener.Get(btnTakeOff).onClick = delegate(GameObject go) { sdItemMsg.notifyEquipItem(Singleton<sdUICharacter>.Instance.lastTipId, 0); };
		UIEventListener.Get(btnTryOn).onClick = delegate(GameObject go) { Singleton<sdUICharacter>.Instance.fashionWnd.GetComponent<FashionWnd_2>().FMallTryOn(); };
	}

	// 打开时(sdTradeRingMgr.RefreshTipWnd 关了再开也是)按 sdUICharacter 记下的 lastTipType/lastTipId 重画: 物品和时装显示名字和描述(id 是自己的物品时取它的模板)
	void OnEnable()
	{
		TipType type = Singleton<sdUICharacter>.Instance.lastTipType;
		if (type != TipType.Item && type != TipType.Fashion)
			return;
		ulong id = Singleton<sdUICharacter>.Instance.lastTipId;
		sdGameItem gameItem = Singleton<sdGameItemMgr>.Instance.getItem(id);
		// Otherwise the ID itself is looked up as a template ID. A missing template leaves the
		// labels as they were.
		sdItemProperty item = sdConfDataMgr.Instance().GetItemById(gameItem != null ? gameItem.templateID : (long)id);
		if (item == null)
			return;
		txtName.GetComponent<UILabel>().text = item.ShowName;
		txtDesc.GetComponent<UILabel>().text = item.Description;
	}

	// ShowTip 带按钮(bShowBtn)时只给出调用者要的操作: 背包里的装备可装备, 能用的可使用; 时装穿着的可脱下, 拥有的可穿上, 商城的(id 为模板)可试穿
	public void ShowBtn(bool bShowBtn)
	{
		ulong id = Singleton<sdUICharacter>.Instance.lastTipId;
		sdGameItem item = Singleton<sdGameItemMgr>.Instance.getItem(id);
		bool bItem = bShowBtn && Singleton<sdUICharacter>.Instance.lastTipType == TipType.Item && item != null && item.bagIndex == (int)BAG_PAGE.BAG_PAGE_ROLE;
		bool bFashion = bShowBtn && Singleton<sdUICharacter>.Instance.lastTipType == TipType.Fashion;
		bool bWorn = bFashion && Singleton<sdGameItemMgr>.Instance.IsItemEquipped(id);
		// && binds before ||, so the button shows for an owned item whose class is up to
		// EnchaseEquip, or for a fashion that is owned but not worn. The item != null test keeps
		// unowned fashion on the try-on button instead.
		btnEquip.SetActive(bItem && item.itemClass <= (int)ItemClass.ItemClass_EnchaseEquip || bFashion && !bWorn && item != null);
		btnUse.SetActive(bItem && item.canUse);
		btnTakeOff.SetActive(bWorn);
		btnTryOn.SetActive(bFashion && !bWorn && item == null);
	}

	// 释放内存时清掉提示窗口引用的物品
	public void Clear()
	{
		chatLinkGameItem = null;
		gameObject.SetActive(false);
	}
}
