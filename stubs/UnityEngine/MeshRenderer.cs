// Stand-in for the Unity engine (see README): MeshRenderer.
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
