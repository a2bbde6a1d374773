// Stand-in for the Unity engine (see README): WaitForEndOfFrame, a coroutine goes on at the end of the current frame.
namespace UnityEngine
{
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}
}
