// Stand-in for the NGUI plug-in (see README): UIAnchor, keeps an object at a side of the screen.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	/// <summary>Offset from the anchored side, as a fraction of the screen size.</summary>
	public Vector2 relativeOffset = Vector2.zero;
}
