using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 简单的 JSON 节点: 对象/数组的成员放在 m_Children 里, 标量(字符串、数字、true/false/null)的文本放在 value 里.
/// Parse 从 cur 处读一个值并把 cur 移到它之后; Find 按名字找直接成员; Attribute 返回该成员的文本.
/// </summary>
public class JsonNode
{
	public string name = string.Empty;
	public string value = string.Empty;
	public List<JsonNode> m_Children = new List<JsonNode>();

	public JsonNode Find(string key)
	{
		foreach (JsonNode child in m_Children)
		{
			if (child.name == key)
				return child;
		}
		return null;
	}

	public string Attribute(string key)
	{
		JsonNode child = Find(key);
		return child == null ? null : child.value;
	}

	public bool Parse(string text, ref int cur)
	{
		SkipSpace(text, ref cur);
		if (cur >= text.Length)
			return false;
		char c = text[cur];
		if (c == '{' || c == '[')
		{
			// One loop reads both objects and arrays; only an object expects a quoted key and a
			// colon before each value.
			char end = c == '{' ? '}' : ']';
			cur++;
			SkipSpace(text, ref cur);
			// An empty {} or [] returns right away, because the loop would otherwise require a
			// value.
			if (cur < text.Length && text[cur] == end)
			{
				cur++;
				return true;
			}
			while (cur < text.Length)
			{
				JsonNode child = new JsonNode();
				if (c == '{')
				{
					SkipSpace(text, ref cur);
					if (cur >= text.Length || text[cur] != '"')
						return false;
					child.name = ReadString(text, ref cur);
					SkipSpace(text, ref cur);
					if (cur >= text.Length || text[cur] != ':')
						return false;
					cur++;
				}
				if (!child.Parse(text, ref cur))
					return false;
				m_Children.Add(child);
				SkipSpace(text, ref cur);
				if (cur >= text.Length)
					return false;
				// A comma continues to the next element; for example, [1,] then fails, because the
				// next child meets ']' and reads no text.
				if (text[cur] == ',')
				{
					cur++;
					continue;
				}
				if (text[cur] == end)
				{
					cur++;
					return true;
				}
				return false;
			}
			return false;
		}
		if (c == '"')
		{
			value = ReadString(text, ref cur);
			return true;
		}
		// 数字、true、false、null: 原样保留文本
		int start = cur;
		// A scalar ends at a comma, a closing bracket or whitespace; if no characters are read, it
		// returns false.
		while (cur < text.Length && ",}] \t\r\n".IndexOf(text[cur]) < 0)
			cur++;
		value = text.Substring(start, cur - start);
		return cur > start;
	}

	static void SkipSpace(string text, ref int cur)
	{
		while (cur < text.Length && char.IsWhiteSpace(text[cur]))
			cur++;
	}

	// cur 指向开头的引号, 读完后指向结尾引号之后
	static string ReadString(string text, ref int cur)
	{
		StringBuilder sb = new StringBuilder();
		cur++;
		while (cur < text.Length && text[cur] != '"')
		{
			char c = text[cur++];
			// A backslash that is the last character of the text is kept as it is.
			if (c != '\\' || cur >= text.Length)
			{
				sb.Append(c);
				continue;
			}
			char e = text[cur++];
			switch (e)
			{
				case 'n': sb.Append('\n'); break;
				case 't': sb.Append('\t'); break;
				case 'r': sb.Append('\r'); break;
				case 'b': sb.Append('\b'); break;
				case 'f': sb.Append('\f'); break;
				case 'u':
					if (cur + 4 <= text.Length)
					{
						sb.Append((char)Convert.ToInt32(text.Substring(cur, 4), 16));
						cur += 4;
					}
					break;
				default: sb.Append(e); break;
			}
		}
		// Steps past the closing quote; on an unterminated string the cursor ends one past the
		// length, which the callers' length checks treat as the end of the text.
		cur++;
		return sb.ToString();
	}
}
