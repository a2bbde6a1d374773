/// <summary>
/// Guild technology tabs, matched against the Type column of guildtechconfig.
/// </summary>
public enum ETechnicType
{
	ETechnicType_Ability = 1,
	ETechnicType_Skill = 2,
}
