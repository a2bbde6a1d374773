// Stand-in for the Unity engine (see README): WaitForSeconds, a coroutine waits that many seconds of game time.
namespace UnityEngine
{
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}
}
