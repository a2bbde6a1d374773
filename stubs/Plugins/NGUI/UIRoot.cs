// Stand-in for the NGUI plug-in (see README): UIRoot, the top of the UI with its design resolution.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public int manualWidth = 1280;
	public int manualHeight = 720;

	/// <summary>Height the UI is laid out for.</summary>
	public int activeHeight
	{
		get { return manualHeight; }
	}
}
