/*
 * Display data for one role, built by sdFriendMsg.ToFriend from network records. id is the DBID as
 * decimal text, and level and power are ToString results; for example, power 12345 becomes
 * "12345".
 */
using System.Collections.Generic;

/// <summary>
/// 一个好友(或借用好友图标显示的角色)的显示信息. 等级和战力是字符串.
/// </summary>
public class sdFriend
{
	public string id = string.Empty;		//角色DBID
	public string name = string.Empty;
	public string level = "0";
	public string power = "0";
	public byte job = 0;
	public byte gender = 0;
	public byte hairStyle = 0;
	public byte color = 0;				//肤色
	public bool isOnline = false;
	public int vipLevel = 0;
	public int militaryLevel = 0;
	public bool bWithHat = false;
	public bool bHideAvatar = false;

	//查看角色信息时的装备, 出战宠物(空位为null)和星阵
	public List<stEquipID> equipList = new List<stEquipID>();
	public List<sdPetProperty> petList = new List<sdPetProperty>();
	public sdStarArrayMgr.FreStarArray FreStarArray = null;

	//好友支援的宠物
	public sdPetProperty petInfo = null;
}
