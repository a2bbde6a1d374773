// Stand-in for the Unity engine (see README): Animator, the state-machine animator. There is no controller, so it keeps the state
// asked for and the parameter values set.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		Dictionary<string, object> m_Values = new Dictionary<string, object>();
		int m_ValuesOf;   // instance id of the Animator that owns m_Values: an Instantiate copy gets its own copy

		Dictionary<string, object> m_Parameters
		{
			get
			{
				if (m_ValuesOf != GetInstanceID())
				{
					m_Values = new Dictionary<string, object>(m_Values);
					m_ValuesOf = GetInstanceID();
				}
				return m_Values;
			}
			set { m_Values = value; m_ValuesOf = GetInstanceID(); }
		}

		public float speed { get; set; } = 1f;
		/// <summary>The state last passed to Play (null after Rebind).</summary>
		internal string m_State;

		public void Play(string stateName) => Play(stateName, -1, float.NegativeInfinity);
		public void Play(string stateName, int layer) => Play(stateName, layer, float.NegativeInfinity);
		public void Play(string stateName, int layer, float normalizedTime) => m_State = stateName;

		/// <summary>Back to the start: no state, no parameter set.</summary>
		public void Rebind()
		{
			m_State = null;
			m_Parameters = new Dictionary<string, object>();
		}

		public void SetTrigger(string name) => m_Parameters[name] = true;
		public void ResetTrigger(string name) => m_Parameters[name] = false;
		public void SetBool(string name, bool value) => m_Parameters[name] = value;
		public bool GetBool(string name) => m_Parameters.TryGetValue(name, out object v) && v is bool b && b;
		public void SetFloat(string name, float value) => m_Parameters[name] = value;
		public float GetFloat(string name) => m_Parameters.TryGetValue(name, out object v) && v is float f ? f : 0f;
		public void SetInteger(string name, int value) => m_Parameters[name] = value;
		public int GetInteger(string name) => m_Parameters.TryGetValue(name, out object v) && v is int i ? i : 0;
	}
}
