// Stand-in for the Unity engine (see README): Object.
namespace UnityEngine
{
	public class Object
	{
	}
}
