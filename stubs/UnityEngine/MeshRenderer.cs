// Stand-in for the Unity engine (see README): MeshRenderer, the renderer of a MeshFilter's mesh.
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
