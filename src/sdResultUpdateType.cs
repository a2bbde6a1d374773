/// <summary>
/// Where the result window takes its data from (sdUICharacter.ShowJiesuanWnd): 0 from the level
/// just played, 1 from the server message given to SetJiesuanMsg.
/// </summary>
public enum sdResultUpdateType
{
	RESULT_UPDATE_NET = 1,
}
