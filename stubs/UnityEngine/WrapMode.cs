// Stand-in for the Unity engine (see README): WrapMode.
namespace UnityEngine
{
	public enum WrapMode
	{
	}
}
