/// <summary>
/// 角色列表里的一个角色 (SDNetGlobal.playerList, 由 GC_ROLELIST 填)
/// </summary>
public class sdPlayerInfo
{
	public ulong mDBID;
	public string mRoleName = string.Empty;
	public int mLevel;
	public byte mGender;
	public byte mHairStyle;
	public byte mSkinColor;
}
