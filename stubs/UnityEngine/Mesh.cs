// Stand-in for the Unity engine (see README): Mesh, vertex and triangle arrays (nothing draws them).
namespace UnityEngine
{
	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public int[] triangles { get; set; } = new int[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Color[] colors { get; set; } = new Color[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public int vertexCount => vertices.Length;

		/// <summary>Box around the vertices.</summary>
		public Bounds bounds
		{
			get
			{
				if (vertices.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
				Vector3 lo = vertices[0], hi = vertices[0];
				foreach (Vector3 v in vertices) { lo = Vector3.Min(lo, v); hi = Vector3.Max(hi, v); }
				return new Bounds((lo + hi) * 0.5f, hi - lo);
			}
		}

		public void Clear() => Clear(true);
		public void Clear(bool keepVertexLayout)
		{
			vertices = new Vector3[0];
			triangles = new int[0];
			normals = new Vector3[0];
			colors = new Color[0];
			uv = new Vector2[0];
		}
		public void RecalculateBounds() { }
		/// <summary>
		/// Empty in this stub, so normals keep whatever was last assigned, unlike Unity, which
		/// computes them from the vertices and triangles.
		/// </summary>
		public void RecalculateNormals() { }

		internal override Object CloneAsset()
		{
			Mesh copy = (Mesh)base.CloneAsset();
			copy.vertices = (Vector3[])vertices.Clone();
			copy.triangles = (int[])triangles.Clone();
			copy.normals = (Vector3[])normals.Clone();
			copy.colors = (Color[])colors.Clone();
			copy.uv = (Vector2[])uv.Clone();
			return copy;
		}
	}
}
