/*
 * Builds a visible copy of the scene's navigation mesh once at start. It adds a MeshFilter and a
 * MeshRenderer and fills them with the vertices and triangles from NavMesh.Triangulate.
 */
using UnityEngine;

public class NavMeshViewer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// 导航网格可视化
        Vector3[] vertices = null;
        int[] triangles = null;
        NavMesh.Triangulate(out vertices, out triangles);

        if (triangles != null)
        {
            MeshFilter meshFilter = gameObject.AddComponent<MeshFilter>();
            MeshRenderer meshRender = gameObject.AddComponent<MeshRenderer>();

            // 创建网格对象
            meshFilter.mesh = new Mesh();
            meshFilter.mesh.vertices = vertices;
            meshFilter.mesh.triangles = triangles;

        }

        // The triangulated vertices are in world space, so the transform is reset to identity to
        // draw the mesh where the navmesh lies.
        transform.position = Vector3.zero;
        transform.rotation = Quaternion.identity;
        transform.localScale = Vector3.one;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
