// Stand-in for the NGUI plug-in (see README): NGUIText, text helpers (colour markup).
using System.Text;
using UnityEngine;

public static class NGUIText
{
	/// <summary>The colour written as six hex digits (rrggbb) at offset in text.</summary>
	public static Color ParseColor(string text, int offset)
	{
		int r = (HexToDecimal(text[offset]) << 4) | HexToDecimal(text[offset + 1]);
		int g = (HexToDecimal(text[offset + 2]) << 4) | HexToDecimal(text[offset + 3]);
		int b = (HexToDecimal(text[offset + 4]) << 4) | HexToDecimal(text[offset + 5]);
		return new Color(r / 255f, g / 255f, b / 255f, 1f);
	}

	static int HexToDecimal(char ch)
	{
		if (ch >= '0' && ch <= '9') return ch - '0';
		if (ch >= 'a' && ch <= 'f') return ch - 'a' + 10;
		if (ch >= 'A' && ch <= 'F') return ch - 'A' + 10;
		return 0xF;
	}

	/// <summary>The text without its markup: [rrggbb], [rrggbbaa], [-], [b], [/b] and the like.</summary>
	public static string StripSymbols(string text)
	{
		if (string.IsNullOrEmpty(text))
			return "";
		StringBuilder sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; ++i)
		{
			if (text[i] == '[')
			{
				int close = text.IndexOf(']', i + 1);
				if (close > i && IsSymbol(text.Substring(i + 1, close - i - 1)))
				{
					i = close;
					continue;
				}
			}
			sb.Append(text[i]);
		}
		return sb.ToString();
	}

	static bool IsSymbol(string s)
	{
		switch (s)
		{
			case "-": case "b": case "/b": case "i": case "/i": case "u": case "/u": case "s": case "/s":
			case "sub": case "/sub": case "sup": case "/sup": case "c": case "/c": case "url": case "/url":
				return true;
		}
		if (s.Length != 6 && s.Length != 8)
			return false;
		for (int i = 0; i < s.Length; ++i)
		{
			char ch = s[i];
			if (!((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F')))
				return false;
		}
		return true;
	}
}
