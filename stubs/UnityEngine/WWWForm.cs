// Stand-in for the Unity engine (see README): WWWForm, fields of an HTTP form post (url-encoded).
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class WWWForm
	{
		readonly StringBuilder m_Body = new StringBuilder();

		public void AddField(string fieldName, string value)
		{
			if (m_Body.Length > 0)
				m_Body.Append('&');
			m_Body.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? ""));
		}
		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());

		public byte[] data => Encoding.UTF8.GetBytes(m_Body.ToString());
		public Dictionary<string, string> headers => new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };
	}
}
