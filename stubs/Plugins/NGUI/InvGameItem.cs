// Stand-in for the NGUI plug-in's inventory example (see README): InvGameItem, one owned item of a kind.
public class InvGameItem
{
	public InvBaseItem baseItem;

	public InvGameItem(InvBaseItem bi)
	{
		baseItem = bi;
	}
}
