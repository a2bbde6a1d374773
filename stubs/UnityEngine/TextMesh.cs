// Stand-in for the Unity engine (see README): TextMesh, 3D text (kept, not drawn).
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
		public float characterSize { get; set; } = 1f;
	}
}
