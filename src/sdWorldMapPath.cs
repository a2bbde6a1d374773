using UnityEngine;

/// <summary>
/// 世界地图: 当前选中的战役, 各难度的关卡进度, 世界地图摄像机的位置和指示箭头.
/// </summary>
public class sdWorldMapPath
{
	// 从主城直接进入世界地图
	public static bool gotoWorldmap = false;

	// 当前选中的战役
	protected static int m_CurCampaign = 0;

	// 各难度(0..2)已开放的最远关卡
	protected static int[] m_LevelProgress = new int[3];

	/// <summary>
	/// Recomputes, per difficulty, the furthest open level (the highest open level ID).
	/// </summary>
	public static void UpdateLevelProgress()
	{
		for (int i = 0; i < m_LevelProgress.Length; ++i)
		{
			m_LevelProgress[i] = 0;
		}
		sdLevelProperty[] levels = sdLevelInfo.levelInfos;
		for (int i = 0; i < levels.Length; ++i)
		{
			sdLevelProperty level = levels[i];
			int difficulty = level.ID % 10;
			if (!level.valid || difficulty < 1 || difficulty > 3)
			{
				continue;
			}
			if (level.ID > m_LevelProgress[difficulty - 1])
			{
				m_LevelProgress[difficulty - 1] = level.ID;
			}
		}
	}

	/// <summary>
	/// The furthest open level of a difficulty (0 normal, 1 elite, 2 expert); 0 when none.
	/// </summary>
	public static int GetLevelProgress(int difficulty)
	{
		if (difficulty < 0 || difficulty >= m_LevelProgress.Length)
		{
			return 0;
		}
		return m_LevelProgress[difficulty];
	}

	public static bool IsLevelValid(int levelID)
	{
		return sdLevelInfo.GetLevelValid(levelID);
	}

	/// <summary>
	/// Stars got in a level (its crystal count), 0 when not played.
	/// </summary>
	public static int GetLevelStar(int levelID)
	{
		sdLevelProperty level = sdLevelInfo.GetLevel(levelID);
		if (level == null || !level.valid)
		{
			return 0;
		}
		return level.crystal;
	}

	/// <summary>
	/// The last campaign with an open level at this difficulty (1..3); the first campaign when none.
	/// </summary>
	public static int GetCampaignValid(int difficulty)
	{
		UpdateLevelProgress();
		int levelID = GetLevelProgress(difficulty - 1);
		if (levelID == 0)
		{
			return sdLevelInfo.BattleIDByIndex(0);
		}
		return levelID / 1000;
	}

	/// <summary>
	/// Selects a campaign on the world map (it becomes the last campaign of the UI).
	/// </summary>
	public static void SetLevel(int campaignID, bool bShowArrow)
	{
		m_CurCampaign = campaignID;
		Singleton<sdUICharacter>.Instance.iLastCampaignID = campaignID;
		if (bShowArrow)
		{
			ShowJiantou();
		}
	}

	/// <summary>
	/// Moves the world map camera over the selected campaign (worldmappath table, column CameraPos "x,y,z").
	/// </summary>
	public static void SetWorldCameraPos()
	{
		if (sdGameLevel.instance == null || sdGameLevel.instance.worldmapCamera == null)
		{
			return;
		}
		sdCSVFile table = sdConfDataMgr.Instance().GetTable("worldmappath");
		if (table == null)
		{
			return;
		}
		sdHashtable row = table[m_CurCampaign] as sdHashtable;
		if (row == null)
		{
			return;
		}
		string pos = row["CameraPos"] as string;
		if (string.IsNullOrEmpty(pos))
		{
			return;
		}
		string[] xyz = pos.Split(',');
		if (xyz.Length < 3)
		{
			return;
		}
		sdGameLevel.instance.worldmapCamera.transform.position = new Vector3(float.Parse(xyz[0]), float.Parse(xyz[1]), float.Parse(xyz[2]));
	}

	/// <summary>
	/// Shows the arrow (jiantou) on the selected campaign's button (bt_campaign{id}).
	/// </summary>
	public static void ShowJiantou()
	{
		GameObject arrow = GameObject.Find("jiantou");
		if (arrow == null)
		{
			return;
		}
		GameObject btn = GameObject.Find("bt_campaign" + m_CurCampaign);
		if (btn != null)
		{
			arrow.transform.position = btn.transform.position;
		}
		arrow.SetActive(true);
	}
}
