/// <summary>
/// Guild war ranking lists. They are list ids of CS_ROLE_RANK_REQ and keys of the rank caches in
/// sdRankListMgr, so they are plain ints taken from HeaderProto.ERankType.
/// </summary>
public static class RankType
{
	public const int RT_GUILD_WEEK = (int)HeaderProto.ERankType.RANKTYPE_GUILDPVP_WEEK;
	public const int RT_GUILD_MONTH = (int)HeaderProto.ERankType.RANKTYPE_GUILDPVP_MONTH;
}
