// Stand-in for the NGUI plug-in's inventory example (see README): UIItemSlot, a UI slot showing one item.
using UnityEngine;

public abstract class UIItemSlot : MonoBehaviour
{
	/// <summary>The item the slot shows.</summary>
	protected abstract InvGameItem observedItem { get; }

	/// <summary>Puts the item in the slot and hands back the one it held.</summary>
	protected abstract InvGameItem Replace(InvGameItem item);
}
