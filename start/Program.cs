using System;
using System.Collections;
using System.Threading;
using UnityEngine;

// The start does the engine's part: it makes the first scene's root object (@GameLevel with the game's start class
// LoginUI), builds each level's scene objects when the game loads a level, and runs the player loop a frame at a time,
// paced to the frame time, handing the client's received messages to their handlers each frame. It also plays the
// player: each frame it clicks the login button that is showing. It stops when the town is shown, at the frame
// limit (first argument, default 1800 = 60 s) or on a quit, and prints what it reached.
public static class Program
{
	public static int Main(string[] args)
	{
		bool reached = Run(args.Length > 0 ? int.Parse(args[0]) : 1800);
		Console.WriteLine("frames: " + Time.frameCount + ", login step: " + LoginUI.m_Step + ", level: " + Application.loadedLevelName);
		if (!reached)
		{
			Console.WriteLine("the town was not reached");
			return 1;
		}
		Console.WriteLine("town shown: role " + TownLabel("Name") + ", " + TownLabel("Level"));
		return 0;
	}

	// Runs the game from the login scene until the town is shown, maxFrames frames or a quit; true if the town is shown.
	public static bool Run(int maxFrames)
	{
		PlayerLoop.LevelLoaded = BuildLevel;
		BuildLoginScene();
		for (int frame = 0; frame < maxFrames && !PlayerLoop.QuitRequested && !TownShown(); frame++)
		{
			SDNetGlobal.Update();
			PlayerLoop.RunFrame();
			ClickShowingButton();
			Thread.Sleep((int)(PlayerLoop.FrameTime * 1000));
		}
		return TownShown();
	}

	// The login scene: @GameLevel with the level (login type) and the start class; its objects fill in as used.
	public static void BuildLoginScene()
	{
		GameObject level = PlayerLoop.CreateSceneObject("@GameLevel");
		level.AddComponent<sdGameLevel>().levelType = sdGameLevel.LevelType.Login;
		level.AddComponent<LoginUI>();
	}

	static GameObject s_TownUI;

	// A loaded level's scene objects: @GameLevel with the level; a fight level also has the objects data/prefabs.txt
	// lists for it (its monsters); the main city has the town UI ($TownUi, sdTown),
	// whose head shows the role's name and level (labels kept up to date by sdUICharacter, as the scene file sets them).
	// The town UI is shown once the level has made the main character (ShowTownUI, each frame the level runs).
	public static void BuildLevel(string name)
	{
		// the login scene again, after a log-out (ConfigWndBtn, BackToSelServer)
		if (name == "login")
		{
			BuildLoginScene();
			return;
		}
		GameObject level = PlayerLoop.CreateSceneObject("@GameLevel");
		level.AddComponent<sdGameLevel>().levelType = LevelTypeOf(name);
		// the scenes with a small map (smallMap table) show the others on it: the chaos battle's and the camp war's, the 15v15 battle's own
		level.GetComponent<sdGameLevel>().ShowSmallMap = name == "$Scene10" || name == "$Scene40";
		level.GetComponent<sdGameLevel>().ShowPVP15V15SmallMap = name == "$Scene50";
		if (name != "$MainCity")
		{
			PlayerLoop.CreateSceneObjects(name);
			return;
		}
		GameObject town = PlayerLoop.CreateSceneObject("$TownUi");
		town.SetActive(false);
		AddPropertyLabel(town, "MainCity/lefttop/lb_Name", "Name", string.Empty);
		AddPropertyLabel(town, "MainCity/lefttop/lb_Level", "Level", "Lv.{0}");
		sdTown script = town.AddComponent<sdTown>();
		script.Btn_ActIcon = new GameObject[4];
		for (int i = 0; i < script.Btn_ActIcon.Length; i++)
			script.Btn_ActIcon[i] = town.transform.FindChild("MainCity/actbtns/Btn_ActIcon" + i).gameObject;
		script.YunEffect = new GameObject[] { town.transform.FindChild("YunEffect/yun0").gameObject };
		// System buttons (sdRoleWndButton), locked and unlocked by their systemlock rows (SystemUnlockBtn, sdSystemMgr),
		// checked when their bar starts (systemlock).
		town.transform.FindChild("MainCity/rightbottom/bg1").gameObject.AddComponent<systemlock>();
		foreach (string button in new[] { "Btn_Act", "Btn_Guild" })
		{
			GameObject btn = town.transform.FindChild("MainCity/rightbottom/bg1/" + button).gameObject;
			btn.AddComponent<sdRoleWndButton>();
			btn.AddComponent<SystemUnlockBtn>();
		}
		s_TownUI = town;
		level.GetComponent<sdGameLevel>().StartCoroutine(ShowTownUIWhenReady());
	}

	static IEnumerator ShowTownUIWhenReady()
	{
		while (s_TownUI != null)
		{
			ShowTownUI();
			yield return null;
		}
	}

	// The level type each scene file sets on its @GameLevel: the main city is the world map; a scene the server switches to
	// ("$Scene" + template, sdUICharacter.OnSwitchScene) has its template's type as SC_CHAOS_START_NTF sorts them (10-12
	// free-for-all, 20-22 synced PVP, 30-32 team PVP, 40 the camp war, 50 the 15v15 battle), a team copy's scene (the copy
	// table's SceneResourceID, SC_TEAM_STARTGAME_NTF) is PVE; other levels, as the campaign's ("$Level" + id, the level
	// table's Scene), are fights.
	public static sdGameLevel.LevelType LevelTypeOf(string name)
	{
		if (name == "$MainCity")
			return sdGameLevel.LevelType.WorldMap;
		if (!name.StartsWith("$Scene") || !int.TryParse(name.Substring(6), out int template))
			return sdGameLevel.LevelType.Fight;
		switch (template / 10)
		{
			case 1: return sdGameLevel.LevelType.DeadOrAlive;
			case 2: return sdGameLevel.LevelType.PVP_Sync;
			case 3: return sdGameLevel.LevelType.PVP_TeamSync;
			case 4: return sdGameLevel.LevelType.GuildWar;
			case 5: return sdGameLevel.LevelType.PVP_15V15;
		}
		sdCSVFile copies = sdConfDataMgr.Instance().GetTable("copy");
		for (int i = 0; copies != null && i < copies.Count; i++)
			if (((sdHashtable)copies.ValueByIndex(i))["SceneResourceID"] is int scene && scene == template)
				return sdGameLevel.LevelType.PVE;
		return sdGameLevel.LevelType.Fight;
	}

	// The town UI appears when the main character exists (checked each frame of the main city).
	public static void ShowTownUI()
	{
		if (s_TownUI != null && Singleton<sdGlobalDatabase>.Instance.mainChar != null)
		{
			s_TownUI.SetActive(true);
			s_TownUI = null;
		}
	}

	static void AddPropertyLabel(GameObject ui, string path, string key, string format)
	{
		sdUICharacterChild child = ui.transform.FindChild(path).gameObject.AddComponent<sdUICharacterChild>();
		child.strKey = key;
		child.strFormat = format;
	}

	// The player: clicks the first login button showing (a server in the list, start, create role, enter game).
	public static void ClickShowingButton()
	{
		string[] buttons = { "SdRoleWndSelectServer(Clone)/server0", "@GameLevel/m_LoginPanel/btn_Start", "@GameLevel/m_CreatePanel/btn_Create", "@GameLevel/m_SelectPanel/btn_EnterGame" };
		foreach (string path in buttons)
		{
			GameObject button = GameObject.Find(path);
			if (button != null)
			{
				button.SendMessage("OnClick");
				return;
			}
		}
	}

	public static bool TownShown()
	{
		GameObject town = Singleton<sdUICharacter>.Instance.GetTownUI();
		return town != null && town.activeInHierarchy && Singleton<sdUICharacter>.Instance.isReady;
	}

	// The text of the town UI's label that shows that property.
	public static string TownLabel(string key)
	{
		foreach (sdUICharacterChild child in Singleton<sdUICharacter>.Instance.GetTownUI().GetComponentsInChildren<sdUICharacterChild>())
			if (child.strKey == key)
				return child.GetComponent<UILabel>().text;
		return null;
	}
}
