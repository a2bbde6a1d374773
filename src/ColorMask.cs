/// <summary>
/// RGBA colours of head-bar texts (sdHPBar.Init guildColor).
/// </summary>
public enum ColorMask : uint
{
	TEXT_COLOR_CHAT = 0xfff883ff,
}
