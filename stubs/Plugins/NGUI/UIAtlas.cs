// Stand-in for the NGUI plug-in (see README): UIAtlas, a texture holding many named sprites.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	/// <summary>The sprite with the given name, or null.</summary>
	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name))
			return null;
		for (int i = 0; i < spriteList.Count; ++i)
		{
			if (spriteList[i] != null && spriteList[i].name == name)
				return spriteList[i];
		}
		return null;
	}
}
