// Stand-in for the Unity engine (see README): TextAsset, a text or binary file of the game (read from data/ by Resources.Load).
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;
		public TextAsset() : this("") { }
		public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
		internal TextAsset(string name, byte[] bytes) { m_Name = name; m_Bytes = bytes; }

		public string text => Encoding.UTF8.GetString(m_Bytes);
		public byte[] bytes => m_Bytes;
		public override string ToString() => text;
	}
}
