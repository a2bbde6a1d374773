// Stand-in for the NGUI plug-in's inventory example (see README): InvBaseItem, an item kind and the slot it is worn in.
public class InvBaseItem
{
	public enum Slot
	{
		None,
		Weapon,
		Shield,
		Body,
		Shoulders,
		Bracers,
		Boots,
		Trinket,
	}

	public Slot slot = Slot.None;
}
