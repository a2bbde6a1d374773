/*
 * A base class whose notification handler does nothing until a subclass overrides it.
 */
using UnityEngine;


public class sdNotification
{
	virtual public void Notifi(NotifyType id, System.Object data1, System.Object data2)
	{

	}
}
