/*
 * Keeps the battle HUD in step with the game. Each setter reads a manager singleton, config data
 * or its argument, then writes labels and shows or hides objects, checking most inspector
 * references for null. SwitchATMT also pushes the fight mode into the current sdGameLevel, and
 * InitPetTeam links the two pet shortcut icons to each other. Role names for guild war and camp
 * labels are decoded as UTF-8 from the camp match notification in sdTeamMgr.
 */
using UnityEngine;

/// <summary>
/// 战斗界面：首领血条、连击、自动/手动切换、各种PVP比分显示
/// </summary>
public class sdFightUi_1 : MonoBehaviour
{
	public GameObject monsterHp;			//首领血条
	public UILabel bossName;
	public GameObject btnMT;				//手动按钮(显示时表示当前为自动)
	public GameObject btnAT;				//自动按钮
	public UILabel[] teamScore = new UILabel[2];		//5V5 双方据点分数
	public UILabel[] pvp15Res = new UILabel[2];		//15V15 资源
	public UILabel[] pvp15Kill = new UILabel[2];		//15V15 击杀
	public GameObject guildWarName;
	public UILabel[] teamerName;			//己方成员
	public UILabel[] enemyName;				//敌方成员
	public GameObject guildWarFlag;			//夺旗标志
	public UILabel guildWarFlagOwner;
	public GameObject teamChallengeBuffPnl;
	public UISprite teamChallengeBuff;	//buff图标
	public UILabel killBossNum;
	public sdPetShortCutIcon petTeam1;		//战魂队伍一 (出战队伍0,1格)
	public sdPetShortCutIcon petTeam2;		//战魂队伍二 (出战队伍2,3格)

	public int m_iATMT = 0;					//0 手动 1 自动 2 全自动
	public long m_lComboStartTime = 0;		//连击开始时间(秒)
	public ulong m_uuFlagDBID = 0;			//持旗者
	public int m_iTeamChallengeBuffID = 0;

	/// <summary>
	/// Mode 0 shows the auto button, 1 shows the manual button, and 2 hides both; the level gets
	/// AutoMode for 1 and 2, and FullAutoMode only for 2.
	/// </summary>
	public void SwitchATMT(int iMode)
	{
		m_iATMT = iMode;
		// 关卡的自动战斗(主角的手指控制按它自动放技能), 2 为全自动
		if (sdGameLevel.instance != null)
		{
			sdGameLevel.instance.AutoMode = iMode != 0;
			sdGameLevel.instance.FullAutoMode = iMode == 2;
		}
		if (btnMT != null)
			btnMT.SetActive(iMode == 1);
		if (btnAT != null)
			btnAT.SetActive(iMode == 0);
	}

	// 关卡开始: 两队战魂取出战队伍的格子, 互为另一队, 第一队出战
	public void InitPetTeam()
	{
		// Both icons get their pet ids and mutual mOtherTeam links before either InitPetTeam runs,
		// and ActiveTeam(false) is called on team one only after both are initialised.
		petTeam1.Pet_DBID1 = TeamPet(0);
		petTeam1.Pet_DBID2 = TeamPet(1);
		petTeam2.Pet_DBID1 = TeamPet(2);
		petTeam2.Pet_DBID2 = TeamPet(3);
		petTeam1.mOtherTeam = petTeam2;
		petTeam2.mOtherTeam = petTeam1;
		petTeam1.InitPetTeam();
		petTeam2.InitPetTeam();
		petTeam1.ActiveTeam(false);
	}

	// 空格子(ulong.MaxValue)在队伍图标里为0
	ulong TeamPet(int index)
	{
		ulong dbid = Singleton<sdNewPetMgr>.Instance.GetPetFromTeamByIndex(index);
		return dbid == ulong.MaxValue ? 0 : dbid;
	}

	public void ShowMonsterHp()
	{
		if (monsterHp != null)
			monsterHp.SetActive(true);
	}

	public void HideMonsterHp()
	{
		if (monsterHp != null)
			monsterHp.SetActive(false);
	}

	public void SetBossName(string strName)
	{
		if (bossName != null)
			bossName.text = strName;
	}

	// 过场动画的时间不计入连击
	public void AddComboTime(long lSeconds)
	{
		// Moving the start forward shortens the counted combo; for example, a start of 100 plus 5
		// seconds of cutscene becomes 105.
		m_lComboStartTime += lSeconds;
	}

	public void SetTeamScore()
	{
		int[] score = Singleton<sdTeamMgr>.Instance.m_teamScore;
		// Only as many labels are filled as both arrays allow; with 3 scores and 2 labels, the
		// third score is not shown.
		for (int i = 0; i < teamScore.Length && i < score.Length; i++)
		{
			if (teamScore[i] != null)
				teamScore[i].text = score[i].ToString();
		}
	}

	public void SetPVP15V15Score()
	{
		CliProto.SC_15V15_RESOURCE_INFO_NTF info = Singleton<sdPVP15V15Mgr>.Instance.fightInfo;
		// Until the first resource notification arrives, the labels keep whatever text they had.
		if (info == null)
			return;
		SetText(pvp15Res, info.m_Res1, info.m_Res2);
		SetText(pvp15Kill, info.m_Kill1, info.m_Kill2);
	}

	/// <summary>
	/// The first label gets a and the second gets b; missing or null entries are skipped, so a
	/// one-label array shows only a.
	/// </summary>
	void SetText(UILabel[] labels, int a, int b)
	{
		if (labels.Length > 0 && labels[0] != null)
			labels[0].text = a.ToString();
		if (labels.Length > 1 && labels[1] != null)
			labels[1].text = b.ToString();
	}

	public void SetGuildWarFlag(ulong uuDBID)
	{
		m_uuFlagDBID = uuDBID;
		// A DBID of 0 means nobody holds the flag: the marker hides and FindName returns an empty
		// owner name.
		if (guildWarFlag != null)
			guildWarFlag.SetActive(uuDBID != 0);
		if (guildWarFlagOwner != null)
			guildWarFlagOwner.text = FindName(uuDBID);
	}

	string FindName(ulong uuDBID)
	{
		CliProto.SC_CAMP_MATCH_NTF info = Singleton<sdTeamMgr>.Instance.pvpInfo;
		if (info == null || uuDBID == 0)
			return string.Empty;
		// Our camps are searched first, then enemy camps, each loop bounded by both the sent count
		// and the array length; a DBID in neither list gives an empty string.
		for (int i = 0; i < info.m_OurCount && i < info.m_OurCamps.Length; i++)
		{
			if (info.m_OurCamps[i].m_BaseInfo.m_DBID == uuDBID)
				return System.Text.Encoding.UTF8.GetString(info.m_OurCamps[i].m_BaseInfo.m_Name);
		}
		for (int i = 0; i < info.m_EnemyCount && i < info.m_EnemyCamps.Length; i++)
		{
			if (info.m_EnemyCamps[i].m_BaseInfo.m_DBID == uuDBID)
				return System.Text.Encoding.UTF8.GetString(info.m_EnemyCamps[i].m_BaseInfo.m_Name);
		}
		return string.Empty;
	}

	public void SetGuildWarName()
	{
		if (guildWarName != null)
			guildWarName.SetActive(sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar);
	}

	public void SetTeamer()
	{
		CliProto.SC_CAMP_MATCH_NTF info = Singleton<sdTeamMgr>.Instance.pvpInfo;
		if (info != null)
			SetNames(teamerName, info.m_OurCamps, info.m_OurCount);
	}

	public void SetEnemyCamps()
	{
		CliProto.SC_CAMP_MATCH_NTF info = Singleton<sdTeamMgr>.Instance.pvpInfo;
		if (info != null)
			SetNames(enemyName, info.m_EnemyCamps, info.m_EnemyCount);
	}

	void SetNames(UILabel[] labels, HeaderProto.SRoleRsServerInfo[] camps, int count)
	{
		if (labels == null)
			return;
		for (int i = 0; i < labels.Length; i++)
		{
			if (labels[i] == null)
				continue;
			// Labels past the camp count are set to empty, for example the fourth label when count
			// is 3, so older names do not stay on screen.
			labels[i].text = (i < count && i < camps.Length) ? System.Text.Encoding.UTF8.GetString(camps[i].m_BaseInfo.m_Name) : string.Empty;
		}
	}

	// bClear为true时清空，否则显示购买到的buff
	public void RefreshTeamChallengeBuffInfoPnl(bool bClear, int iBuffID)
	{
		m_iTeamChallengeBuffID = bClear ? 0 : iBuffID;
		if (teamChallengeBuffPnl != null)
			teamChallengeBuffPnl.SetActive(!bClear);
		if (teamChallengeBuff != null)
		{
			// The icon is also cleared when the buff id has no row in the buy-buff table.
			TeamChallengeBuyBuff info = bClear ? null : sdConfDataMgr.Instance().GetItemFromTeamChallengeBuyBuffDBByBuffID(iBuffID);
			teamChallengeBuff.spriteName = info != null ? info.IconName : string.Empty;
		}
	}

	public void setHasKillBossNum(int iCount)
	{
		if (killBossNum != null)
			killBossNum.text = iCount.ToString();
	}
}
