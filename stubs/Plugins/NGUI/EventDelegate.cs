// Stand-in for the NGUI plug-in (see README): EventDelegate, a callback kept in the event lists of widgets.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	Callback mCallback;
	/// <summary>A one-shot delegate is removed from its list once it has run.</summary>
	public bool oneShot = false;

	public EventDelegate(Callback call)
	{
		mCallback = call;
	}

	/// <summary>Runs the callback; false when there is none.</summary>
	public bool Execute()
	{
		if (mCallback == null)
			return false;
		mCallback();
		return true;
	}

	/// <summary>Two delegates are equal when they call the same method on the same object.</summary>
	public override bool Equals(object obj)
	{
		if (obj == null)
			return mCallback == null;
		if (obj is Callback)
			return Equals(mCallback, (Callback)obj);
		EventDelegate other = obj as EventDelegate;
		return other != null && Equals(mCallback, other.mCallback);
	}

	public override int GetHashCode()
	{
		return mCallback != null ? mCallback.GetHashCode() : 0;
	}

	/// <summary>Runs every delegate of the list in order (those added while running wait for the
	/// next time), then drops the one-shot ones.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
			return;
		EventDelegate[] copy = list.ToArray();
		for (int i = 0; i < copy.Length; ++i)
		{
			EventDelegate del = copy[i];
			if (del == null)
				continue;
			if (del.oneShot)
				list.Remove(del);
			del.Execute();
		}
	}

	/// <summary>Replaces the list's contents with this one callback.</summary>
	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null)
			return null;
		EventDelegate del = new EventDelegate(callback);
		list.Clear();
		list.Add(del);
		return del;
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		return Add(list, callback, false);
	}

	/// <summary>Adds the callback unless the list already calls it.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null)
			return null;
		for (int i = 0; i < list.Count; ++i)
		{
			EventDelegate d = list[i];
			if (d != null && d.Equals(callback))
				return d;
		}
		EventDelegate del = new EventDelegate(callback);
		del.oneShot = oneShot;
		list.Add(del);
		return del;
	}

	/// <summary>Adds a copy of the delegate unless the list already calls its callback.</summary>
	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot = false)
	{
		if (list == null || ev == null)
			return;
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i] != null && list[i].Equals(ev))
				return;
		}
		EventDelegate copy = new EventDelegate(ev.mCallback);
		copy.oneShot = oneShot;
		list.Add(copy);
	}

	/// <summary>Removes the first delegate that calls the same callback.</summary>
	public static bool Remove(List<EventDelegate> list, EventDelegate ev)
	{
		if (list == null)
			return false;
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i] != null && list[i].Equals(ev))
			{
				list.RemoveAt(i);
				return true;
			}
		}
		return false;
	}
}
