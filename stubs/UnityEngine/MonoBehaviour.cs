// Stand-in for the Unity engine (see README): MonoBehaviour, the base of game scripts (coroutines, Invoke; the player loop calls its methods by name).
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_Started;

		// Coroutines run while the object is active; they start at once and go on from the player loop.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (m_GameObject == null || !m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			return PlayerLoop.StartCoroutine(this, routine, null);
		}
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = PlayerLoop.FindMethod(GetType(), methodName, value == null ? 0 : 1);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value }) as IEnumerator;
			if (routine == null || m_GameObject == null || !m_GameObject.activeInHierarchy)
				return null;
			return PlayerLoop.StartCoroutine(this, routine, methodName);
		}
		public void StopCoroutine(IEnumerator routine) => PlayerLoop.StopCoroutines(this, c => c.m_Routine == routine);
		public void StopCoroutine(Coroutine routine) => PlayerLoop.StopCoroutines(this, c => c == routine);
		public void StopCoroutine(string methodName) => PlayerLoop.StopCoroutines(this, c => c.m_MethodName == methodName);
		public void StopAllCoroutines() => PlayerLoop.StopCoroutines(this, c => true);

		// Invoke: the named method after `time` seconds of game time (InvokeRepeating: then every `repeatRate` seconds).
		public void Invoke(string methodName, float time) => PlayerLoop.AddInvoke(this, methodName, time, -1f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => PlayerLoop.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke() => PlayerLoop.CancelInvoke(this, null);
		public void CancelInvoke(string methodName) => PlayerLoop.CancelInvoke(this, methodName);
		public bool IsInvoking() => PlayerLoop.IsInvoking(this, null);
		public bool IsInvoking(string methodName) => PlayerLoop.IsInvoking(this, methodName);

		public static void print(object message) => Debug.Log(message);
	}
}
