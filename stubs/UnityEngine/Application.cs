// Stand-in for the Unity engine (see README): Application, the running program (platform, levels, paths, quit).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Application
	{
		static readonly List<string> s_Levels = new List<string>();

		// A desktop player of the machine it runs on.
		public static RuntimePlatform platform =>
			OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
		public static bool isEditor => false;
		public static bool isPlaying => true;
		public static int targetFrameRate { get; set; } = -1;

		// Levels: LoadLevel takes effect at the end of the frame (PlayerLoop.RunFrame): objects not kept with DontDestroyOnLoad go.
		public static string loadedLevelName { get; private set; } = "";
		public static int loadedLevel { get; private set; }
		public static void LoadLevel(string name) => PlayerLoop.LoadLevel(name);
		public static AsyncOperation LoadLevelAsync(string levelName) => PlayerLoop.LoadLevel(levelName);
		internal static void SetLoadedLevel(string name)
		{
			loadedLevelName = name;
			if (!s_Levels.Contains(name))
				s_Levels.Add(name);
			loadedLevel = s_Levels.IndexOf(name);
		}

		// A folder for files the game writes (under the system's temp folder).
		public static string persistentDataPath
		{
			get
			{
				string path = Path.Combine(Path.GetTempPath(), "game_persistent");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		// Sends OnApplicationQuit to the scripts and sets PlayerLoop.QuitRequested (the start ends its loop on it).
		public static void Quit()
		{
			if (PlayerLoop.QuitRequested)
				return;
			PlayerLoop.QuitRequested = true;
			foreach (Object o in PlayerLoop.FindAll(typeof(MonoBehaviour)))
			{
				var m = PlayerLoop.FindMethod(o.GetType(), "OnApplicationQuit", 0);
				if (m != null)
					PlayerLoop.Call(o, m, null);
			}
			PlayerPrefs.Save();
		}
	}
}
