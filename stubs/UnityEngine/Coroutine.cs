// Stand-in for the Unity engine (see README): Coroutine, a running coroutine (its stack of nested routines and what it waits on).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal string m_MethodName;
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal object m_Wait;
		internal float m_ResumeAt;
		internal int m_YieldFrame;
		internal bool m_Done;

		internal Coroutine() { }
	}
}
