// Stand-in for the Unity engine (see README): Texture.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
