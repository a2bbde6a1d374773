// Stand-in for the NGUI plug-in (see README): UIRect, the base of widgets and panels.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	/// <summary>Transparency of this rectangle (0 to 1).</summary>
	public abstract float alpha { get; set; }
}
