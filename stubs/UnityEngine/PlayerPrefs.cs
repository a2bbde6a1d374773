// Stand-in for the Unity engine (see README): PlayerPrefs, small settings kept in memory and in data/PlayerPrefs.txt
// (one `key<TAB>type<TAB>value` line each, written on every change).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class PlayerPrefs
	{
		static Dictionary<string, object> s_Values;

		static string FilePath => Path.Combine(PlayerLoop.DataPath, "PlayerPrefs.txt");

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_Values != null)
					return s_Values;
				s_Values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] f = line.Split('\t');
						if (f.Length < 3)
							continue;
						string key = Unescape(f[0]), value = Unescape(f[2]);
						if (f[1] == "int")
							s_Values[key] = int.Parse(value, CultureInfo.InvariantCulture);
						else if (f[1] == "float")
							s_Values[key] = float.Parse(value, CultureInfo.InvariantCulture);
						else
							s_Values[key] = value;
					}
				return s_Values;
			}
		}

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value ?? "");

		static void Set(string key, object value)
		{
			Values[key] = value;
			// Each Set rewrites the whole file straight away, while Unity keeps changes in memory
			// until Save is called or the application quits normally.
			Save();
		}

		public static void Save()
		{
			if (s_Values == null)
				return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in s_Values)
			{
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				sb.Append(Escape(kv.Key)).Append('\t').Append(type).Append('\t')
					.Append(Escape(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))).Append('\n');
			}
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
				File.WriteAllText(FilePath, sb.ToString());
			}
			catch (IOException ex)
			{
				Debug.LogWarning("PlayerPrefs: could not write " + FilePath + ": " + ex.Message);
			}
		}

		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else
					sb.Append(s[i]);
			}
			return sb.ToString();
		}
	}
}
