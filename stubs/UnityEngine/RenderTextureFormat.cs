// Stand-in for the Unity engine (see README): RenderTextureFormat.
namespace UnityEngine
{
	public enum RenderTextureFormat
	{
	}
}
