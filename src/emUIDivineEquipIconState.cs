/// <summary>
/// Icon state with two values: NONE is 0 and SELECT is 1.
/// </summary>
public enum emUIDivineEquipIconState
{
	NONE = 0,
	SELECT = 1,
}
