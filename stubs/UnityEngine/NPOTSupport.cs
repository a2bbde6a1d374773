// Stand-in for the Unity engine (see README): NPOTSupport, how textures of sizes other than powers of two are supported.
namespace UnityEngine
{
	public enum NPOTSupport
	{
		None = 0,
		Restricted = 1,
		Full = 2,
	}
}
