/*
 * Holds loading state shared across the game: the static table of loaded asset bundles, a lazily
 * read app-version map, and the per-instance level-load progress and server resource version.
 * AppVersion parses settings.json under PlayerLoop.DataPath once and caches the result, even when
 * the file or its AppVersion entry is missing, so later changes to the file are not seen.
 * VersionCheck compares m_ServerVersionNum, which must be set first, with the cached resVersion
 * and only logs when they differ.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 资源包全局信息: 已加载的包(bundles)、关卡异步加载进度、程序版本信息.
/// AppVersion() 的值(appName、versionName、AreaUrl ...)来自 data/settings.json 的 "AppVersion" 项.
/// </summary>
public class BundleGlobal : Singleton<BundleGlobal>
{
	// 一个资源包的描述
	public class BundleItemInfo
	{
		public string bundlePath = string.Empty;
		public bool isGlobal = false;
	}

	// 一个已加载的资源包
	public class BundleInfo
	{
		public BundleItemInfo itemInfo = new BundleItemInfo();
		public AssetBundle bundle;
		public bool dontUnload = false;
	}

	/// <summary>
	/// The table starts empty rather than null, so loops over it need no null check.
	/// </summary>
	public static BundleInfo[] bundles = new BundleInfo[0];
	public static bool BreakJail = false;
	public static bool LoadProfile = false;
	/// <summary>
	/// The path ends with a directory separator so a file name can be appended directly.
	/// </summary>
	public static string LocalPath = Path.Combine(PlayerLoop.DataPath, "local") + Path.DirectorySeparatorChar;

	static Dictionary<string, string> s_AppVersion = null;

	public AsyncOperation levelProgress = null;
	public string m_ServerVersionNum = string.Empty;
	public float OrginTimeScale = 1.0f;

	public static Dictionary<string, string> AppVersion()
	{
		if (s_AppVersion == null)
		{
			// The map is created before the file is read, so a missing file still caches an empty
			// map and the file is never read again.
			s_AppVersion = new Dictionary<string, string>();
			string path = Path.Combine(PlayerLoop.DataPath, "settings.json");
			if (File.Exists(path))
			{
				JsonNode root = new JsonNode();
				int cur = 0;
				root.Parse(File.ReadAllText(path), ref cur);
				// Each direct child of AppVersion becomes one key holding its text value; if a
				// name appears twice, the last value wins.
				JsonNode version = root.Find("AppVersion");
				if (version != null)
					foreach (JsonNode node in version.m_Children)
						s_AppVersion[node.name] = node.value;
			}
		}
		return s_AppVersion;
	}

	public static bool IsMobile()
	{
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}

	// 切换场景时不卸载这个包
	public static void SetBundleDontUnload(string path)
	{
		foreach (BundleInfo info in bundles)
		{
			// Contains is a substring match, so one path can mark several bundles; for example,
			// "ui" marks both "ui/main" and "guild/ui".
			if (info != null && info.itemInfo.bundlePath.Contains(path))
				info.dontUnload = true;
		}
	}

	// 关卡异步加载的进度 0..1; 没有在加载时为 1
	public float GetLevelProgress()
	{
		if (levelProgress == null)
			return 1.0f;
		// Only 0 or 1 is returned: 0 while the operation is still running and 1 once it is done.
		return levelProgress.isDone ? 1.0f : 0.0f;
	}

	public void ClearProgress()
	{
		levelProgress = null;
	}

	// 服务器资源版本与本地不一致时提示
	public void VersionCheck()
	{
		// A missing resVersion compares as empty, so any non-empty server version gets logged.
		string local = AppVersion().ContainsKey("resVersion") ? AppVersion()["resVersion"] : string.Empty;
		if (m_ServerVersionNum != local)
			Debug.Log("resource version differs: server " + m_ServerVersionNum + ", client " + local);
	}
}
