// Stand-in for the Unity engine (see README): AudioClip.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
