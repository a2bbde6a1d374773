// Stand-in for the Unity engine (see README): Animation.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
	}
}
