// 开宝箱获得的物品
public class stTreasure
{
	/// <summary>
	/// Template ID, unique ID and count of one item gained.
	/// </summary>
	public int tid;
	public ulong uid;
	public int count;
}
