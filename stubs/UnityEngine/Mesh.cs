// Stand-in for the Unity engine (see README): Mesh.
namespace UnityEngine
{
	public class Mesh : Object
	{
	}
}
