/*
 * Parses tab-separated text into rows keyed by their first column. Parse skips blank lines and
 * lines starting with '#', takes the first remaining line as the header when asked to, turns each
 * later line into an sdHashtable row and hands it to AddRow, which keeps the first row seen for
 * each key. Load wraps this for a Resources text asset, and the implicit conversion copies the
 * rows out into a plain Hashtable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一张配置表: 文本第一行是列名, 以下每行一条记录, 列之间用 tab 隔开.
/// 每条记录是一个 sdHashtable(列名 -> 值, HeaderString 是列名; 能解析成整数的值存为 int, 列名写成 "名字:s" 的列总是字符串),
/// 记录的 key/id 取第一列. 表按第一列存放记录: 整数键既可用 int 也可用字符串取到.
/// 按顺序遍历用 Count / ValueByIndex.
/// </summary>
public class sdCSVFile : sdHashtable
{
	public string m_Name = string.Empty;

	// 读 Resources 下的文本表并回调(没有这个表时以 null 回调)
	public static void Load(string path, CSVLoadCallBack callback, bool firstLineIsHeader = true, bool needReplace = false)
	{
		TextAsset text = Resources.Load(path, typeof(TextAsset)) as TextAsset;
		sdCSVFile csv = null;
		if (text != null)
		{
			csv = new sdCSVFile();
			csv.m_Name = path;
			csv.Parse(text.text, firstLineIsHeader);
		}
		if (callback != null)
			callback(path, csv);
	}

	public void Parse(string text, bool firstLineIsHeader = true)
	{
		// Dropping carriage returns first lets files with Windows line endings split cleanly on
		// '\n'.
		string[] lines = text.Replace("\r", "").Split('\n');
		string[] header = null;
		bool[] isString = null;
		for (int i = 0; i < lines.Length; i++)
		{
			string line = lines[i];
			if (line.Trim().Length == 0 || line.StartsWith("#"))
				continue;
			string[] fields = line.Split('\t');
			if (header == null && firstLineIsHeader)
			{
				header = new string[fields.Length];
				isString = new bool[fields.Length];
				for (int c = 0; c < fields.Length; c++)
				{
					string name = fields[c].Trim();
					isString[c] = name.EndsWith(":s");
					header[c] = isString[c] ? name.Substring(0, name.Length - 2) : name;
				}
				continue;
			}
			sdHashtable row = new sdHashtable();
			row.HeaderString = new List<string>();
			row.key = fields[0];
			// A first column that is not an integer gets id -1, and AddRow then stores that row
			// under its string key.
			if (!int.TryParse(fields[0], out row.id))
				row.id = -1;
			for (int c = 0; c < fields.Length; c++)
			{
				// Columns beyond the header, or every column when there is no header, are named by
				// their index, e.g. "0", "1".
				string name = header != null && c < header.Length ? header[c] : c.ToString();
				// A literal backslash-n sequence in a cell becomes a real line break.
				string value = fields[c].Replace("\\n", "\n");
				int iValue;
				if ((isString == null || c >= isString.Length || !isString[c]) && int.TryParse(value, out iValue))
					row[name] = iValue;
				else
					row[name] = value;
			}
			AddRow(row);
		}
	}

	// 当作 Hashtable 用时: 第一列的值 -> 记录
	public static implicit operator Hashtable(sdCSVFile table)
	{
		if (table == null)
			return null;
		Hashtable result = new Hashtable();
		for (int i = 0; i < table.Count; i++)
		{
			sdHashtable row = table.ValueByIndex(i) as sdHashtable;
			if (row != null)
				result[row.id != -1 ? (object)row.id : row.key] = row;
		}
		return result;
	}

	// 以第一列为键加入一条记录; 整数键同时登记字符串形式
	public void AddRow(sdHashtable row)
	{
		// A row whose first column is literally "-1" still counts as integer-keyed, because id -1
		// otherwise means the key was not a number.
		if (row.id != -1 || row.key == "-1")
		{
			if (ContainsKey(row.id))
				return;
			this[row.id] = row;
			KeyTable[StringHash.BKDR(row.key)] = KeyTable[row.id.GetHashCode()];
		}
		else
		{
			if (ContainsKey(row.key))
				return;
			this[row.key] = row;
		}
	}
}
