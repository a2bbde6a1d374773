// Stand-in for the Unity engine (see README): AddComponentMenu, where the editor lists a script (no effect here).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
