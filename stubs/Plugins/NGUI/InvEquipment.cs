// Stand-in for the NGUI plug-in's inventory example (see README): InvEquipment, the items worn, one per slot.
using UnityEngine;

public class InvEquipment : MonoBehaviour
{
	InvGameItem[] mItems = new InvGameItem[System.Enum.GetValues(typeof(InvBaseItem.Slot)).Length];

	/// <summary>The item in the slot, or null.</summary>
	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		int i = (int)slot;
		return i > 0 && i < mItems.Length ? mItems[i] : null;
	}

	/// <summary>Puts the item in the slot and hands back the one it replaces. An item made for another
	/// slot is not taken: it is handed back.</summary>
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		int i = (int)slot;
		if (i <= 0 || i >= mItems.Length)
			return item;
		if (item != null && (item.baseItem == null || item.baseItem.slot != slot))
			return item;
		InvGameItem prev = mItems[i];
		mItems[i] = item;
		return prev;
	}
}
