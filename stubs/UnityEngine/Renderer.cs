// Stand-in for the Unity engine (see README): Renderer.
namespace UnityEngine
{
	public class Renderer : Component
	{
	}
}
