// Stand-in for the GHome sign-in and payment SDK (see README): GHomeKey, the game's keys with the SDK.
public static class GHomeKey
{
	public static string AppID = string.Empty;
}
