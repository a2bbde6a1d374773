// Stand-in for the Unity engine (see README): RenderTextureReadWrite.
namespace UnityEngine
{
	public enum RenderTextureReadWrite
	{
	}
}
