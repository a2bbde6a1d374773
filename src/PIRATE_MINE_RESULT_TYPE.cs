/// <summary>
/// Outcome of a guild mine raid in SPirateMineResultNtf.m_Result. The client reports 0 for a win
/// and 1 for a loss in CS_GUILD_PIRATE_MINE_RESULE_REQ.
/// </summary>
public enum PIRATE_MINE_RESULT_TYPE
{
	PIRATE_MINE_RESULT_WIN = 0,
	PIRATE_MINE_RESULT_LOSE_MINE = 1,
	PIRATE_MINE_RESULT_LOSE_PET = 2,
	PIRATE_MINE_RESULT_TIMEOUT = 3,
}
