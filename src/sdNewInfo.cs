/*
 * Marker components register with the new-info manager while their object is enabled, and
 * unregister on destruction, so the manager can toggle their visibility.
 */
using UnityEngine;

public class sdNewInfo : MonoBehaviour
{
	public NewInfoType type;

	void Awake()
	{
	}

	void OnEnable()
	{
		// Every sdNewInfo on this object is registered, and only while the manager instance
		// exists.
		sdNewInfo[] nis = GetComponents<sdNewInfo>();
		foreach(sdNewInfo t in nis)
		{
			if (Singleton<sdNewInfoMgr>.Instance)
			{
				Singleton<sdNewInfoMgr>.Instance.Register(t);
			}
		}
	}

	void OnDestroy()
	{
		sdNewInfo[] nis = GetComponents<sdNewInfo>();
		foreach(sdNewInfo t in nis)
		{
			if (Singleton<sdNewInfoMgr>.Instance)
			{
				Singleton<sdNewInfoMgr>.Instance.RemoveItem(t);
			}
		}
	}

	public void ShowOrHide(bool flag)
	{
		// Type_All markers ignore ShowOrHide; SetNew still toggles them.
		if (type == NewInfoType.Type_All)
		{
			return;
		}
		gameObject.SetActive(flag);
	}

	public void SetNew(bool flag)
	{
		gameObject.SetActive(flag);
	}

}
