// Stand-in for the Unity engine (see README): PropertyAttribute, the base of attributes that change how the editor shows a field.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public abstract class PropertyAttribute : Attribute
	{
	}
}
