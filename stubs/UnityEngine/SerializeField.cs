// Stand-in for the Unity engine (see README): SerializeField, a non-public field kept with the object (copied by Instantiate, filled on placeholders).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
