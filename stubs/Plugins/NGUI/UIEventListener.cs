// Stand-in for the NGUI plug-in (see README): UIEventListener, per-object UI event callbacks.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate onClick;
	public VectorDelegate onDrag;

	/// <summary>The listener on the object, added when it has none.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
			listener = go.AddComponent<UIEventListener>();
		return listener;
	}

	// Reached by the engine's SendMessage("OnClick") / SendMessage("OnDrag", delta).
	void OnClick()
	{
		if (onClick != null)
			onClick(gameObject);
	}

	void OnDrag(Vector2 delta)
	{
		if (onDrag != null)
			onDrag(gameObject, delta);
	}
}
