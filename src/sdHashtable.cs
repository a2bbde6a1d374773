/*
 * A keyed row that stores values in a list and uses KeyTable to map each key's hash to a list
 * index. String keys are hashed with BKDR, and other keys use GetHashCode. Load and _AddValue
 * append values by position only, while the indexer setter adds keyed entries and records their
 * names in HeaderString when that list exists. Two keys with the same hash share one slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class sdHashtable
{
	public Hashtable    KeyTable;
    public string       key;
    public int          id = -1;

	protected List<object> list = new List<object>();
	
	public List<string> HeaderString;

	public virtual int Count
	{
		get
		{
			return list.Count;
		}
	}

    /// <summary>
    /// The first field becomes key, and also id when it parses as an integer, otherwise -1. All
    /// fields, the first included, are appended with no key mapping, so only ValueByIndex reaches
    /// them. Empty text still yields one empty field.
    /// </summary>
    public virtual void Load(string text, bool needReplace = false)
    {
        string[] list = text.Split(',');

        if (list.Length > 0)
        {
            key = list[0];
            if (!int.TryParse(list[0], out id))
                id = -1;
        }
        else
            key = string.Empty;

        this.list.Capacity = list.Length;

        for (int i = 0; i < list.Length; ++i)
            this.list.Add(list[i]);
    }
	
	public virtual object this[object key]
	{
		set
		{
			if(null == key)
				return ;
			
			if (KeyTable == null)
				KeyTable = new Hashtable();
			
			int hash = 0;
			if (key.GetType() == typeof(string))
				hash = StringHash.BKDR(key as string);
			else
				hash = key.GetHashCode();
			
			object objIndex = KeyTable[hash];
			if (objIndex != null)
			{
				// An existing key is overwritten in place, and OnAdd is not called.
				list[(int)objIndex] = value;
			}
			else
			{
				// A new key takes the next list position; after loading "5,a,b" the first keyed
				// value lands at index 3.
				int idx = list.Count;
				KeyTable[hash] = idx;
				list.Add(value);
				if(null != HeaderString)
					HeaderString.Add(key.ToString());
				
				OnAdd(key, value);
			}
		}
		
		get
		{
			if(null == key)
				return null;
			
			if (KeyTable == null)
				KeyTable = new Hashtable();
			
			int hash = 0;
			if (key.GetType() == typeof(string))
				hash = StringHash.BKDR(key as string);
			else
				hash = key.GetHashCode();
			
			object objIndex = KeyTable[hash];
			if (objIndex == null)
				return null;
			
			// This check keeps a stale mapping from reading past the end of the list.
			if ((int)objIndex >= list.Count)
				return null;
			
			return list[(int)objIndex];
		}
	}
	
	public virtual void Clear()
	{}
	
	public virtual bool ContainsKey(object key)
	{
		if (KeyTable == null)
			KeyTable = new Hashtable();
		
		int hash = 0;
		if (key.GetType() == typeof(string))
			hash = StringHash.BKDR(key as string);
		else
			hash = key.GetHashCode();
		
		return KeyTable.ContainsKey(hash);
	}
	
	public virtual bool Contains(object key)
	{
		if (KeyTable == null)
			KeyTable = new Hashtable();
		
		int hash = 0;
		if (key.GetType() == typeof(string))
			hash = StringHash.BKDR(key as string);
		else
			hash = key.GetHashCode();
		
		return KeyTable.ContainsKey(hash);
	}
	
	protected virtual void OnAdd(object key, object val)
	{
	}
	
	public virtual void Remove(object key)
	{
		if(null != KeyTable)
		{
			int hash = 0;
			if (key.GetType() == typeof(string))
				hash = StringHash.BKDR(key as string);
			else
				hash = key.GetHashCode();
			
			object objIndex = KeyTable[hash];
			if (objIndex != null)
			{
				int occur = (int)objIndex;
				// The slot is set to null instead of being removed, so the indices of other keys
				// stay valid; setting the same key again appends a fresh slot.
				KeyTable.Remove(hash);
				if (occur >= 0 && occur < list.Count)
					list[occur] = null;
			}
		}
	}
	
	public virtual object ValueByIndex(int idx)
	{
		if (idx < 0 || idx >= list.Count)
			return null;
		else
			return list[idx];
	}
	
	public virtual void SetValue(int idx, object val)
	{
		if (idx < 0 || idx >= list.Count)
			return;
		else
			list[idx] = val;
	}
	
	/// <summary>
	/// HeaderString holds names only for keys added through the indexer, so its positions match
	/// list positions only when no values came from Load or _AddValue.
	/// </summary>
	public virtual string KeyByIndex(int idx)
	{
		if (idx < 0 || idx >= HeaderString.Count)
			return null;
		else
			return HeaderString[idx];
	}
	
	/// <summary>
	/// The value is appended with no key and no header name.
	/// </summary>
	public void _AddValue(object obj)
	{
		list.Add(obj);
	}
}
