/*
 * A tree node that links a type to its parent and child types.
 */
using System.Collections.Generic;
using UnityEngine;

public class stNode
{
	public NewInfoType type;
	public NewInfoType parent;
	public List<NewInfoType> children = new List<NewInfoType>();
}
