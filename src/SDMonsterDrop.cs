/// <summary>
/// 一个怪物的掉落: 金钱和物品模板 ID 及数量(两个数组一一对应).
/// </summary>
public class SDMonsterDrop
{
	public int money;
	public int[] items;
	public int[] itemCount;
}
