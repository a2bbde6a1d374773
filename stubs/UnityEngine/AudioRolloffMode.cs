// Stand-in for the Unity engine (see README): AudioRolloffMode, how a 3D sound fades with distance.
namespace UnityEngine
{
	public enum AudioRolloffMode
	{
		Logarithmic = 0,
		Linear = 1,
		Custom = 2,
	}
}
