// Stand-in for the Unity engine (see README): RenderTexture, a texture a camera would draw into.
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		bool m_Created;

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default, RenderTextureReadWrite.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
		/// <summary>
		/// readWrite is ignored here, while Unity keeps it as the texture's colour space.
		/// </summary>
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
		{
			m_Width = width;
			m_Height = height;
			this.depth = depth;
			this.format = format;
		}

		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }

		public bool Create() { m_Created = true; return true; }
		public void Release() => m_Created = false;
		public bool IsCreated() => m_Created;
	}
}
