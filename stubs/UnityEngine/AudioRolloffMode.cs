// Stand-in for the Unity engine (see README): AudioRolloffMode.
namespace UnityEngine
{
	public enum AudioRolloffMode
	{
	}
}
