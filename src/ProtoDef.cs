/// <summary>
/// 协议常量 read as ProtoDef.X; the values are the CliProto constants of the same name.
/// </summary>
public static class ProtoDef
{
	public const int GS_MAX_SYNC_PET_COUNT = CliProto.GS_MAX_SYNC_PET_COUNT;
}
