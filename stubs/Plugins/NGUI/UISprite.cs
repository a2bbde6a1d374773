// Stand-in for the NGUI plug-in (see README): UISprite, a widget showing one sprite of an atlas.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	public UIAtlas mAtlas;
	public string mSpriteName = "";

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set { mAtlas = value; }
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value; }
	}

	/// <summary>The sprite's data in its atlas, or null.</summary>
	UISpriteData GetAtlasSprite()
	{
		return mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
	}

	public override Material material
	{
		get { return mAtlas != null ? mAtlas.spriteMaterial : null; }
		set { }
	}

	public override Texture mainTexture
	{
		get { Material mat = material; return mat != null ? mat.mainTexture : null; }
		set { }
	}

	/// <summary>Takes the sprite's own size from the atlas, then rounds the position.</summary>
	public override void MakePixelPerfect()
	{
		UISpriteData sd = GetAtlasSprite();
		if (sd != null && mType != Type.Sliced && mType != Type.Tiled)
		{
			width = sd.width;
			height = sd.height;
		}
		base.MakePixelPerfect();
	}
}
