// Stand-in for the Unity engine (see README): MeshFilter.
namespace UnityEngine
{
	public class MeshFilter : Component
	{
	}
}
