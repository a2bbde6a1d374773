// Stand-in for the Unity engine (see README): MeshFilter, the mesh a MeshRenderer draws.
namespace UnityEngine
{
	public class MeshFilter : Component
	{
		Mesh m_Mesh;
		int m_OwnedBy;   // instance id of the filter whose own copy m_Mesh is (an Instantiate copy is not that one)
		bool m_Owned { get => m_OwnedBy == GetInstanceID(); set => m_OwnedBy = value ? GetInstanceID() : 0; }

		public Mesh sharedMesh { get => m_Mesh; set { m_Mesh = value; m_Owned = false; } }

		/// <summary>This filter's own mesh: the shared one is copied on first use, or a blank one is made.</summary>
		public Mesh mesh
		{
			get
			{
				if (!m_Owned)
				{
					m_Mesh = m_Mesh != null ? Instantiate(m_Mesh) : new Mesh();
					m_Owned = true;
				}
				return m_Mesh;
			}
			set { m_Mesh = value; m_Owned = true; }
		}
	}
}
