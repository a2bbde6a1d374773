// Stand-in for the Unity engine (see README): Texture, an image known by its size (no pixels are kept).
namespace UnityEngine
{
	public class Texture : Object
	{
		internal int m_Width;
		internal int m_Height;

		public virtual int width { get => m_Width; set => m_Width = value; }
		public virtual int height { get => m_Height; set => m_Height = value; }
		public WrapMode wrapMode { get; set; }
	}
}
