// Stand-in for the Unity engine (see README): Resources, assets by path. Text assets are files under data/; any other
// path gives a blank placeholder object named after the path's last part, which fills itself in as it is used
// (holding the objects data/prefabs/<path>.txt lists, if there is one). A '$' in the path (the game's bundle mark, kept in
// the asset's name) is left out of the data file's path.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Resources
	{
		static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();
		static readonly string[] s_TextExtensions = { "", ".txt", ".bytes", ".json", ".xml", ".csv", ".tsv" };

		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null)
				return null;
			string key = systemTypeInstance.FullName + ":" + path;
			if (s_Loaded.TryGetValue(key, out Object loaded) && !Object.IsNull(loaded))
				return loaded;
			Object asset = null;
			string file = FindDataFile(path);
			if (file != null && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
				asset = new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
			else if (systemTypeInstance.IsAssignableFrom(typeof(GameObject)))
			{
				GameObject go = new GameObject(LastPart(path), false);
				go.m_Lenient = true;
				HoldLayout(go, path);
				asset = go;
			}
			else if (typeof(Object).IsAssignableFrom(systemTypeInstance) && !systemTypeInstance.IsAbstract && systemTypeInstance != typeof(TextAsset)
				&& !typeof(Component).IsAssignableFrom(systemTypeInstance) && systemTypeInstance.GetConstructor(Type.EmptyTypes) != null)
			{
				asset = (Object)Activator.CreateInstance(systemTypeInstance);
				asset.m_Name = LastPart(path);
			}
			if (asset != null)
				s_Loaded[key] = asset;
			return asset;
		}

		// A prefab's layout: data/prefabs/<path>.txt lists objects the prefab holds, one path a line (then, each after a
		// tab, "inactive" for one the prefab keeps inactive, the scripts it holds, one each time named, and
		// "Script.field" for a script field that holds this object, however deep it is); they are counted among their
		// parents' children (childCount, GetChild), unlike the ones made on demand.
		static void HoldLayout(GameObject go, string path)
		{
			string file = Path.Combine(PlayerLoop.DataPath, "prefabs", path.Replace("$", "") + ".txt");
			if (!File.Exists(file))
				return;
			foreach (string line in File.ReadAllLines(file))
			{
				if (line.Trim().Length == 0 || line.StartsWith("#"))
					continue;
				string[] fields = line.Split('\t');
				Transform t = go.transform;
				foreach (string part in fields[0].Trim().Split('/'))
				{
					t = t.Find(part);
					t.m_Made = false;
				}
				for (int i = 1; i < fields.Length; i++)
				{
					string word = fields[i].Trim();
					if (word == "inactive")
						t.gameObject.SetActive(false);
					else if (word.Length > 0)
					{
						Type type = null;
						foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
							type = type ?? a.GetType(word) ?? a.GetType("UnityEngine." + word);
						if (type != null)
							t.gameObject.AddComponent(type);
						else if (word.Contains('.'))
							t.m_Field = word;
					}
				}
			}
		}

		static string LastPart(string path) => path.Substring(path.LastIndexOf('/') + 1);

		// data/<path> ('$' left out), as given or with a usual text extension.
		static string FindDataFile(string path)
		{
			foreach (string ext in s_TextExtensions)
			{
				string file = Path.Combine(PlayerLoop.DataPath, path.Replace("$", "") + ext);
				if (File.Exists(file))
					return file;
			}
			return null;
		}

		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { m_Done = true };
	}
}
