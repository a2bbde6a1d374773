// 抽卡结果中的一项
public class stItem
{
	public uint templateID;
	public uint count;
	public bool bPet;			// 是否是战魂
	public bool petcard;		// 是否是战魂卡
}
