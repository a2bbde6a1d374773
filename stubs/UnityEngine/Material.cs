// Stand-in for the Unity engine (see README): Material.
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
