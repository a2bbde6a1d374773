// Stand-in for the Unity engine (see README): RenderTexture.
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
	}
}
