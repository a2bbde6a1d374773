// Stand-in for the NGUI plug-in (see README): UIGrid, lays out its children in rows and columns.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public enum Sorting
	{
		None,
		Alphabetic,
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	/// <summary>Children per row (horizontal) or column (vertical); 0 puts them all on one line.</summary>
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	/// <summary>Inactive children take no cell.</summary>
	public bool hideInactive = true;
	/// <summary>Set to lay the children out again in the next Update.</summary>
	public bool repositionNow = false;

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	/// <summary>The children that take a cell, in layout order.</summary>
	List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		Transform t = transform;
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			if (!hideInactive || child.gameObject.activeSelf)
				list.Add(child);
		}
		if (sorting == Sorting.Alphabetic)
			list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return list;
	}

	/// <summary>Places the children cell by cell from the grid's origin: rightwards then down
	/// (horizontal), or downwards then right (vertical). Each keeps its z.</summary>
	public void Reposition()
	{
		List<Transform> list = GetChildList();
		int x = 0;
		int y = 0;
		for (int i = 0; i < list.Count; ++i)
		{
			Transform t = list[i];
			float z = t.localPosition.z;
			if (arrangement == Arrangement.Horizontal)
				t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, z);
			else
				t.localPosition = new Vector3(cellWidth * y, -cellHeight * x, z);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}
}
