// Stand-in for the Unity engine (see README): RuntimePlatform.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
	}
}
