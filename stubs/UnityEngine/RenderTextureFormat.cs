// Stand-in for the Unity engine (see README): RenderTextureFormat, the pixel format of a RenderTexture.
namespace UnityEngine
{
	public enum RenderTextureFormat
	{
		ARGB32 = 0,
		Depth = 1,
		Default = 7,
	}
}
