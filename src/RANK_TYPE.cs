/// <summary>
/// Role ranking list ids used as CS_ROLE_RANK_REQ.m_RankType and as keys of sdRankListMgr's caches.
/// The chaos battle list shows kills and kill streaks (m_ChaosRank).
/// </summary>
public static class RANK_TYPE
{
	public const int ROLE_RANK_COMBAT = (int)HeaderProto.ERankType.RANKTYPE_CHAOS;
}
