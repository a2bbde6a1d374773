// 查看他人时的装备Id
public class stEquipID
{
	/// <summary>
	/// Template ID, with uID and num, of one equipment piece viewed on another player.
	/// </summary>
	public int templateID;
	public ulong uID;
	public int num;
}
