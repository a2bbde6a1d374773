// Stand-in for the Unity engine (see README): YieldInstruction, the base of what a coroutine can wait on.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}
}
