// Stand-in for the NGUI plug-in (see README): UILabel, a widget showing text.
using UnityEngine;

public class UILabel : UIWidget
{
	public string mText = "";
	public int mFontSize = 16;
	public UIFont mFont;

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}

	public int fontSize
	{
		get { return mFontSize; }
		set { mFontSize = value; }
	}

	public UIFont bitmapFont
	{
		get { return mFont; }
		set { mFont = value; }
	}

	/// <summary>Size the text takes when printed: the longest line by the number of lines, at one
	/// font size per character (colour codes such as [ff0000] and [-] take no room).</summary>
	public Vector2 printedSize
	{
		get
		{
			string plain = NGUIText.StripSymbols(mText);
			string[] lines = plain.Split('\n');
			int longest = 0;
			for (int i = 0; i < lines.Length; ++i)
			{
				if (lines[i].Length > longest)
					longest = lines[i].Length;
			}
			return new Vector2(longest * mFontSize, lines.Length * mFontSize);
		}
	}

	/// <summary>Takes the printed size of the text, then rounds the position.</summary>
	public override void MakePixelPerfect()
	{
		Vector2 size = printedSize;
		width = Mathf.RoundToInt(size.x);
		height = Mathf.RoundToInt(size.y);
		base.MakePixelPerfect();
	}
}
