// Stand-in for the NGUI plug-in (see README): NGUITools, helper functions.
using UnityEngine;

public static class NGUITools
{
	/// <summary>Size of the screen in pixels.</summary>
	public static Vector2 screenSize
	{
		get { return new Vector2(Screen.width, Screen.height); }
	}

	/// <summary>Puts every object under t (not t itself) on the given layer.</summary>
	public static void SetChildLayer(Transform t, int layer)
	{
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			child.gameObject.layer = layer;
			SetChildLayer(child, layer);
		}
	}

	// The first component of type T on the object, or null; unlike GetComponent, never makes one
	// on a placeholder object.
	internal static T Find<T>(GameObject go) where T : class
	{
		T[] all = go.GetComponents<T>();
		return all != null && all.Length > 0 ? all[0] : null;
	}
}
