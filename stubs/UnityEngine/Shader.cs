// Stand-in for the Unity engine (see README): Shader.
namespace UnityEngine
{
	public class Shader : Object
	{
	}
}
