// Stand-in for the Unity engine (see README): Behaviour, a component that can be enabled and disabled (OnEnable/OnDisable).
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool m_Enabled = true;
		internal bool m_Awoken;
		internal bool m_OnEnableCalled;   // OnEnable ran without an OnDisable since

		public bool enabled
		{
			get => m_Enabled;
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				if (m_GameObject != null && m_GameObject.m_Live && m_Awoken)
					PlayerLoop.ApplyEnabled(this);
			}
		}
		public bool isActiveAndEnabled => m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy;
	}
}
