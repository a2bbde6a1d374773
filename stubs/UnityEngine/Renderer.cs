// Stand-in for the Unity engine (see README): Renderer, what makes an object visible: its materials and bounds (nothing is drawn).
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] m_Materials = { new Material((Shader)null) { name = "Default-Material" } };
		int m_OwnedBy;   // instance id of the renderer whose own copies m_Materials are (an Instantiate copy is not that one)
		bool m_Owned { get => m_OwnedBy == GetInstanceID(); set => m_OwnedBy = value ? GetInstanceID() : 0; }

		public bool enabled { get; set; } = true;
		public bool isVisible => false;
		public bool castShadows { get; set; }
		public bool receiveShadows { get; set; }
		public int sortingOrder { get; set; }

		public Material sharedMaterial
		{
			get => m_Materials.Length > 0 ? m_Materials[0] : null;
			set { m_Materials = new[] { value }; m_Owned = false; }
		}
		public Material[] sharedMaterials
		{
			get => (Material[])m_Materials.Clone();
			set { m_Materials = (Material[])value.Clone(); m_Owned = false; }
		}

		/// <summary>This renderer's own first material: the shared ones are copied on first use, as in Unity.</summary>
		public Material material
		{
			get { OwnMaterials(); return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set { m_Materials = new[] { value }; m_Owned = true; }
		}
		public Material[] materials
		{
			get { OwnMaterials(); return (Material[])m_Materials.Clone(); }
			set { m_Materials = (Material[])value.Clone(); m_Owned = true; }
		}

		void OwnMaterials()
		{
			if (m_Owned) return;
			Material[] own = new Material[m_Materials.Length];
			for (int i = 0; i < own.Length; i++)
				own[i] = m_Materials[i] != null ? new Material(m_Materials[i]) { name = m_Materials[i].name + " (Instance)" } : null;
			m_Materials = own;
			m_Owned = true;
		}

		/// <summary>Nothing has a size without art: a point at the object's position.</summary>
		public Bounds bounds => new Bounds(transform != null ? transform.position : Vector3.zero, Vector3.zero);
	}
}
