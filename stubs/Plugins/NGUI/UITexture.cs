// Stand-in for the NGUI plug-in (see README): UITexture, a widget showing a whole texture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
	public Texture mTexture;
	public Material mMat;
	public Shader mShader;
	public Rect mRect = new Rect(0f, 0f, 1f, 1f);

	public override Texture mainTexture
	{
		get
		{
			if (mTexture != null) return mTexture;
			return mMat != null ? mMat.mainTexture : null;
		}
		set { mTexture = value; }
	}

	public override Material material
	{
		get { return mMat; }
		set { mMat = value; }
	}

	public Shader shader
	{
		get { return mMat != null ? mMat.shader : mShader; }
		set { mShader = value; }
	}

	/// <summary>Part of the texture shown, in 0..1 texture coordinates.</summary>
	public Rect uvRect
	{
		get { return mRect; }
		set { mRect = value; }
	}

	/// <summary>Takes the texture's own size, then rounds the position.</summary>
	public override void MakePixelPerfect()
	{
		Texture tex = mainTexture;
		if (tex != null)
		{
			width = Mathf.RoundToInt(tex.width * mRect.width);
			height = Mathf.RoundToInt(tex.height * mRect.height);
		}
		base.MakePixelPerfect();
	}
}
