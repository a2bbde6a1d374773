// Stand-in for the Unity engine (see README): TextMesh.
namespace UnityEngine
{
	public class TextMesh : Component
	{
	}
}
