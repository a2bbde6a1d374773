/// <summary>
/// Id plus two parallel 100-slot arrays, all zeroed on construction.
/// </summary>
public class SapDropItem
{
	public int		iSapID;
	public int[]	iBoxSID = new int[100];
	public int[]	iBoxPer = new int[100];

	public SapDropItem()
	{
		iSapID = 0;
		for(int i = 0;i < 100; i ++)
		{
			iBoxSID[i] = iBoxPer[i] = 0;
		}
	}
};
