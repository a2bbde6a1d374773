// Stand-in for the NGUI plug-in (see README): NGUIMath, maths helpers.
using UnityEngine;

public static class NGUIMath
{
	/// <summary>The colour packed as 0xRRGGBBAA.</summary>
	public static Color HexToColor(uint val)
	{
		float r = ((val >> 24) & 0xFF) / 255f;
		float g = ((val >> 16) & 0xFF) / 255f;
		float b = ((val >> 8) & 0xFF) / 255f;
		float a = (val & 0xFF) / 255f;
		return new Color(r, g, b, a);
	}
}
