// Stand-in for the Unity engine (see README): AsyncOperation, a background load a coroutine can wait on.
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_Done;
		public bool isDone => m_Done;
	}
}
