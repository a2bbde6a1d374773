/// <summary>
/// 创建角色(主角/网络角色/机器人/界面Avatar)所需的数据
/// </summary>
public class sdGameActorCreateInfo
{
	/// <summary>
	/// Server database id of the character, copied by sdGameActor_Impl.init into mDBID; mObjID on
	/// the next line becomes its ObjID.
	/// </summary>
	public ulong mDBID = 0;
	public ulong mObjID = 0;
	/// <summary>
	/// 0 selects the "Mdl_mainChar_0" nake model and each item's male file; any other value selects
	/// the "_1" model and FilenameW.
	/// </summary>
	public byte mGender = 0;
	public byte mHairStyle = 0;
	public byte mSkinColor = 0;
	/// <summary>
	/// mBaseJob picks the nake prefab; mJob picks the skill tree and animation columns.
	/// </summary>
	public byte mBaseJob = 0;
	public byte mJob = 0;
	public int mLevel = 0;
	public string mRoleName = string.Empty;
	public int militaryLevel = 0;	// 军衔等级
	public int vipLevel = 0;
	public bool mbWithHat = false;	// 戴帽
	public bool mbHideAvatar = false;	// 隐藏时装
	public ulong mGuildID = 0;
	public string mGuildName = string.Empty;
	public string mServerName = string.Empty;	// 跨服时的服务器名
}
