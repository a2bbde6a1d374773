// Stand-in for the Unity engine (see README): Animation, the legacy clip player. There are no clips, so every clip name asked for
// becomes a 1-second clip; playing keeps per-clip state (time runs with Time.time), nothing moves.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour, IEnumerable
	{
		internal const float ClipLength = 1f;
		List<AnimationState> m_List = new List<AnimationState>();
		int m_ListOf;   // instance id of the Animation that owns m_List: an Instantiate copy gets copies of the states

		List<AnimationState> m_States
		{
			get
			{
				if (m_ListOf != GetInstanceID())
				{
					m_List = m_List.ConvertAll(s => s.Copy());
					m_ListOf = GetInstanceID();
				}
				return m_List;
			}
		}

		public bool playAutomatically { get; set; } = true;
		public AnimationCullingType cullingType { get; set; }
		/// <summary>Wrap mode given to clips made from now on.</summary>
		public WrapMode wrapMode { get; set; }

		public AnimationState this[string name]
		{
			get
			{
				if (name == null) return null;
				AnimationState state = m_States.Find(s => s.name == name);
				if (state == null)
				{
					state = new AnimationState(name, ClipLength) { wrapMode = wrapMode };
					m_States.Add(state);
				}
				return state;
			}
		}

		public int GetClipCount() => m_States.Count;
		public IEnumerator GetEnumerator() => m_States.ToArray().GetEnumerator();

		public bool isPlaying => m_States.Exists(s => s.enabled);
		public bool IsPlaying(string name)
		{
			AnimationState state = m_States.Find(s => s.name == name);
			return state != null && state.enabled;
		}

		/// <summary>Plays the first clip; false when there is none.</summary>
		public bool Play() => Play(PlayMode.StopSameLayer);
		public bool Play(PlayMode mode) => m_States.Count > 0 && Play(m_States[0].name, mode);
		public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);
		/// <summary>Stops the other clips (on the same layer, or all) and plays this one; a clip already playing is not rewound.</summary>
		public bool Play(string animation, PlayMode mode)
		{
			AnimationState state = this[animation];
			if (state == null) return false;
			foreach (AnimationState other in m_States)
				if (other != state && (mode == PlayMode.StopAll || other.layer == state.layer))
					StopState(other);
			if (!state.enabled)
			{
				state.time = 0f;
				state.enabled = true;
			}
			state.weight = 1f;
			return true;
		}

		/// <summary>No blending here: the same as Play.</summary>
		public void CrossFade(string animation) => Play(animation, PlayMode.StopSameLayer);
		public void CrossFade(string animation, float fadeLength) => Play(animation, PlayMode.StopSameLayer);
		public void CrossFade(string animation, float fadeLength, PlayMode mode) => Play(animation, mode);

		public void Stop()
		{
			foreach (AnimationState state in m_States) StopState(state);
		}
		public void Stop(string name)
		{
			AnimationState state = m_States.Find(s => s.name == name);
			if (state != null) StopState(state);
		}
		static void StopState(AnimationState state)
		{
			state.enabled = false;
			state.time = 0f;
			state.weight = 0f;
		}

		public void Rewind()
		{
			foreach (AnimationState state in m_States) state.time = 0f;
		}
		public void Rewind(string name)
		{
			AnimationState state = m_States.Find(s => s.name == name);
			if (state != null) state.time = 0f;
		}
		public void Sample() { }
	}
}
