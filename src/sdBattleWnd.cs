/*
 * Drives a team-battle screen with two panels: a ready panel showing reward chests, pet heads and
 * a ranking list, and a champion panel showing the top three ranked players as 3D avatars. ShowWnd
 * lazily caches the UI objects through Start, refreshes pets, asks for rank data and notifies
 * battle info. OnRoleRankAck stores the rank reply in the shared sdBattleMgr, and ShowChampion,
 * ShowAvatar and ShowRole later read that stored list. Every frame Update compares server time
 * with the configured activity window, updating the countdown label and the hasOpen flag that
 * stops the champion and role views while the activity runs.
 */
using System;
using System.Text;
using UnityEngine;
using static CliProto;
using static HeaderProto;

public class sdBattleWnd : MonoBehaviour
{
	/// <summary>
	/// Reward chest roots; each has an "end" child shown once claimed and a "RedPoint" child shown
	/// when claimable.
	/// </summary>
	private GameObject reward1;
	private GameObject reward2;
	private GameObject reward3;
	private GameObject pet1;
	private GameObject pet2;

	//result
	GameObject[] ui_wsAvatar = new GameObject[3];
    UILabel[] lb_wsNameLevel = new UILabel[3];
	UILabel[] lb_wsScore = new UILabel[3];
	UILabel[] lb_wsGuild = new UILabel[3];
	UIButton[] btn_worship = new UIButton[3];
	
	private GameObject readyPanel;
	private GameObject championPanel;
		
	private UILabel limitTime;
	private bool hasInit = false;
	
	private GameObject rankPanel;
	private GameObject copyitem;
	
	/// <summary>
	/// Recomputed in Update each frame; true only while server time is inside the activity window
	/// with no countdown pending.
	/// </summary>
	private bool hasOpen = false;
	/// <summary>
	/// Hides the window first, then leaves for the world map unless the current level already is
	/// the world map.
	/// </summary>
	public void OnClose()
	{
		Singleton<sdUICharacter>.Instance.HideBattleWnd();
		if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
		{
			sdUICharacter.JumpToWorldMap();
		}
	}
	// Use this for initialization
	void Start () 
	{	
		// Guards against a second lookup, since ShowWnd may call Start directly before Unity does,
		// and Unity will call it again later.
		if (hasInit)
		{
			return;
		}
		reward1 = transform.FindChild("FullscreenFrame/readypanel/reward1").gameObject;
		reward2 = transform.FindChild("FullscreenFrame/readypanel/reward2").gameObject;
		reward3 = transform.FindChild("FullscreenFrame/readypanel/reward3").gameObject;
		rankPanel = transform.FindChild("FullscreenFrame/readypanel/panel").gameObject;		
		// item0 doubles as the row template and as the first row; it is hidden until a rank reply
		// activates it.
		copyitem = rankPanel.transform.FindChild("item0").gameObject;
		copyitem.SetActive(false);	
		pet1 = transform.FindChild("FullscreenFrame/readypanel/pet/$PetHead1").gameObject;
		pet2 = transform.FindChild("FullscreenFrame/readypanel/pet/$PetHead2").gameObject;

		championPanel = transform.FindChild("FullscreenFrame/Sprite_worship").gameObject;
		readyPanel = transform.FindChild("FullscreenFrame/readypanel").gameObject;
		for(int i = 0;i < 3; i++)
		{
			Transform tabTran = championPanel.transform.FindChild("avatar" + i.ToString());
			ui_wsAvatar[i] = tabTran.FindChild("Sprite_avatar").gameObject;
			lb_wsNameLevel[i] = tabTran.FindChild("Sprite_bg").FindChild("Label_name").GetComponent<UILabel>();			
			lb_wsScore[i] = tabTran.FindChild("Label_cost").GetComponent<UILabel>();
			lb_wsGuild[i] = tabTran.FindChild("Label_get").GetComponent<UILabel>();
			btn_worship[i] = tabTran.FindChild("btn_worship").GetComponent<UIButton>();
		}
		
		limitTime = transform.FindChild("FramePnl/timelimit").GetComponent<UILabel>();	
		hasInit = true;
	}
	
	public void ShowWnd()
	{		
		// ShowWnd can run before Unity's own Start, so the cached objects are created here on
		// demand.
		if (!hasInit)
		{
			Start();
		}


		Singleton<sdBattleMgr>.Instance.RefreshSelfInfo();
		RefreshPet();
        sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(Singleton<sdGlobalDatabase>.Instance.mainChar.DBID, 8, 0);
        sdTeamMsg.notifyBattleInfo();
	}
	
	public void ShowReadyPanel()
	{
		readyPanel.SetActive(true);
		championPanel.SetActive(false);
	}
	
	/// <summary>
	/// rewardFlag holds one claimed bit per chest: 1, 2 and 4. For example, a flag of 5 marks
	/// chests 1 and 3 claimed; chest 2's red point then shows once numWin reaches 5.
	/// </summary>
	public void RefreshReward()
	{
		reward1.transform.FindChild("end").gameObject.SetActive((Singleton<sdBattleMgr>.Instance.rewardFlag & 1) > 0);
		// Chest 1 becomes claimable after at least one match of any outcome, chest 2 after five
		// wins, and chest 3 after ten matches in total.
		reward1.transform.FindChild("RedPoint").gameObject.SetActive((Singleton<sdBattleMgr>.Instance.rewardFlag & 1) == 0 && (Singleton<sdBattleMgr>.Instance.numWin + Singleton<sdBattleMgr>.Instance.numTie + Singleton<sdBattleMgr>.Instance.numLose) >= 1);
		reward2.transform.FindChild("end").gameObject.SetActive((Singleton<sdBattleMgr>.Instance.rewardFlag & 2) > 0);
		reward2.transform.FindChild("RedPoint").gameObject.SetActive((Singleton<sdBattleMgr>.Instance.rewardFlag & 2) == 0 && Singleton<sdBattleMgr>.Instance.numWin >= 5);
		reward3.transform.FindChild("end").gameObject.SetActive((Singleton<sdBattleMgr>.Instance.rewardFlag & 4) > 0);
		reward3.transform.FindChild("RedPoint").gameObject.SetActive((Singleton<sdBattleMgr>.Instance.rewardFlag & 4) == 0 && (Singleton<sdBattleMgr>.Instance.numWin + Singleton<sdBattleMgr>.Instance.numTie + Singleton<sdBattleMgr>.Instance.numLose) >= 10);
	}
		
	public void ShowRewardView()
	{		
		Singleton<sdUICharacter>.Instance.ShowBattleRewards(true);
	}
	
	/// <summary>
	/// Repeats the red-point condition for chest 1: an already claimed chest is ignored silently,
	/// and zero matches shows an error line instead of sending the claim.
	/// </summary>
	public void OnReward1()
	{
		if ((Singleton<sdBattleMgr>.Instance.rewardFlag & 1) > 0)
		{
			return;
		}
		if (Singleton<sdBattleMgr>.Instance.numWin + Singleton<sdBattleMgr>.Instance.numTie + Singleton<sdBattleMgr>.Instance.numLose == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamPvpRewardError"), Color.yellow);
			return;
		}
		sdTeamMsg.notifyBattleReward(1);
	}
	
	/// <summary>
	/// Chest 2 needs at least five wins; the outcome cases match OnReward1.
	/// </summary>
	public void OnReward2()
	{
		if ((Singleton<sdBattleMgr>.Instance.rewardFlag & 2) > 0)
		{
			return;
		}
		if (Singleton<sdBattleMgr>.Instance.numWin < 5)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamPvpRewardError"), Color.yellow);
			return;
		}
		sdTeamMsg.notifyBattleReward(2);
	}
	
	/// <summary>
	/// Chest 3 needs at least ten matches of any outcome; the outcome cases match OnReward1.
	/// </summary>
	public void OnReward3()
	{
		if ((Singleton<sdBattleMgr>.Instance.rewardFlag & 4) > 0)
		{
			return;
		}
		if ((Singleton<sdBattleMgr>.Instance.numWin + Singleton<sdBattleMgr>.Instance.numTie + Singleton<sdBattleMgr>.Instance.numLose) < 10)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamPvpRewardError"), Color.yellow);
			return;
		}
		sdTeamMsg.notifyBattleReward(3);
	}
	
	public void OnRoleRankAck(SC_ROLE_RANK_ACK netMsg)
	{
		if( rankPanel == null )
		{
			return;
		}
		
		// Stored before the rows are built so that ShowChampion and ShowRole read the same reply.
		Singleton<sdBattleMgr>.Instance.rankList = netMsg;
		
		// Captured before any cloning, so the cleanup loop below covers only the rows that existed
		// before this reply.
		int childCount = rankPanel.transform.childCount;
		int i = 0;
		for (;i < netMsg.m_Ack.m_RankCount; i++)
		{
			SRankRole roleRankInfo = netMsg.m_Ack.m_Rank[i];
			GameObject itemObj = null;
			Transform itemTrans = rankPanel.transform.FindChild("item" + i.ToString());
			if (itemTrans != null)
			{
				itemObj = itemTrans.gameObject;
			}
			else
			{
				// A missing row is cloned from the template and placed 100 units below it per
				// index; row 3, for example, sits 300 units lower. Clones of the inactive template
				// start inactive, hence the SetActive below.
				itemObj = Instantiate(copyitem) as GameObject;
				itemObj.name = "item" + i.ToString();
				itemObj.transform.parent = rankPanel.transform;
				itemObj.transform.localScale = Vector3.one;
				itemObj.transform.localPosition = 
					new Vector3(copyitem.transform.localPosition.x, copyitem.transform.localPosition.y - i* 100, copyitem.transform.localPosition.z);
				itemObj.transform.localRotation = Quaternion.identity;
			}
			itemObj.SetActive(true);
			
			GameObject icoObj = itemObj.transform.FindChild("Sprite_rank").gameObject;
			GameObject numObj = itemObj.transform.FindChild("ranking").gameObject;
			icoObj.SetActive(true);
			
			UISprite ico = icoObj.GetComponent<UISprite>();
			// Only the first three ranks get a medal sprite; lower ranks rely on the number label
			// alone.
			if( i == 0 )
			{
				ico.spriteName = "h";
			}
			else if( i == 1 )
			{
				ico.spriteName = "hu";
			}
			else if( i == 2 )
			{
				ico.spriteName = "l";
			}
			else
			{
				icoObj.SetActive(false);
			}
			
			numObj.SetActive(true);	
			
			UILabel labelNum = numObj.GetComponent<UILabel>();
			labelNum.text = (i + 1).ToString();
			
			UILabel nameLabel = itemObj.transform.FindChild("name").GetComponent<UILabel>();
			nameLabel.color = sdConfDataMgr.Instance().GetMilitaryColor(roleRankInfo.m_RoleInfo.m_BaseInfo.m_MilitaryLevel);
			nameLabel.text = Encoding.UTF8.GetString(roleRankInfo.m_RoleInfo.m_BaseInfo.m_Name);
			
			UILabel pkLabel = itemObj.transform.FindChild("pkvalue").GetComponent<UILabel>();
			
			GameObject viewBtnObj = itemObj.transform.FindChild("btn_ranklist_view").gameObject;
			UILabel labelPvLv = itemObj.transform.FindChild("pvLv").GetComponent<UILabel>();
			// Shown as wins over total matches; 4 wins, 1 tie and 2 losses give "4/7".
			labelPvLv.text = string.Format("{0}/{1}",roleRankInfo.m_RoleInfo.m_V1V1Info.m_Win, 
					roleRankInfo.m_RoleInfo.m_V1V1Info.m_Win + roleRankInfo.m_RoleInfo.m_V1V1Info.m_Tie + roleRankInfo.m_RoleInfo.m_V1V1Info.m_Lose);
			viewBtnObj.SetActive(false);
			
			string jobName = sdConfDataMgr.Instance().GetProfessionText(roleRankInfo.m_RoleInfo.m_BaseInfo.m_Job);
			UISprite jobSprite = itemObj.transform.FindChild("Sprite_profession").GetComponent<UISprite>();
			UIAtlas atlas = sdConfDataMgr.Instance().GetAtlas(roleRankInfo.m_RoleInfo.m_BaseInfo.m_Job.ToString());
			jobSprite.enabled = true;
			
			pkLabel.text = roleRankInfo.m_RoleInfo.m_V1V1Info.m_Point.ToString();
			
			itemObj.GetComponent<sdDualRankItem>().SetDBID(roleRankInfo.m_RoleInfo.m_BaseInfo.m_DBID);
			
			if(jobSprite.enabled)
			{
				// With the job atlas not yet loaded, LoadJobAtlas is handed the sprite; the sprite
				// name is still set right away.
				if( atlas != null )
				{
					jobSprite.atlas = atlas;
				}
				else
				{
					JobAtlasInfo info = new JobAtlasInfo();
					info.jobname = roleRankInfo.m_RoleInfo.m_BaseInfo.m_Job.ToString();
					info.sprite = jobSprite;
					sdConfDataMgr.Instance().LoadJobAtlas(roleRankInfo.m_RoleInfo.m_BaseInfo.m_Job, info.sprite);
				}
				jobSprite.spriteName = sdConfDataMgr.Instance().GetJobIcon(roleRankInfo.m_RoleInfo.m_BaseInfo.m_Job, false);
			}
		}
		
		UIScrollView scrollView = rankPanel.GetComponent<UIScrollView>();
		scrollView.ResetPosition();
		
		// i continues from m_RankCount, hiding leftover rows from an earlier, longer list; with
		// zero ranks this also hides item0.
		for (;i < childCount; i++)
		{
			Transform itemTrans = rankPanel.transform.FindChild("item" + i.ToString());
			itemTrans.gameObject.SetActive(false);
		}

	}
	
	public void ShowPetWnd()
	{
		Singleton<sdUIPetControl>.Instance.ActivePetWarPnl(null);
	}
	
	public void RefreshPet()
	{
		// Team slots 0 and 1 feed the two pet heads.
		pet1.GetComponent<sdUIPetHead>().SetPetHead(Singleton<sdNewPetMgr>.Instance.mPetAllTeam[0]);
		pet2.GetComponent<sdUIPetHead>().SetPetHead(Singleton<sdNewPetMgr>.Instance.mPetAllTeam[1]);
	}
	
	public void GameReady()
	{
		// Stops with a message when the activity entry with ID 1024 has no attempts left;
		// otherwise the apply request is sent.
		for (int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; i++)
		{
			ActCenterItem item = sdConfDataMgr.Instance().m_actCenterDB[i];
			if (item.iActID == 1024 && item.iCurTimes <= 0)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine("您的剩餘次數不足",Color.yellow);
				return;
			}
		}
		sdTeamMsg.notifyBattleApply();
	}
	
	/// <summary>
	/// Destroy takes effect at the end of the frame, so childCount stays stable while the loop
	/// runs; DetachChildren then unparents the doomed objects right away so the slots read as
	/// empty.
	/// </summary>
	private void ClearChampion()
	{
		for (int i = 0; i < ui_wsAvatar.Length; i++)
		{
			for (int j = 0; j < ui_wsAvatar[i].transform.childCount; j++)
			{
				Transform tran = ui_wsAvatar[i].transform.GetChild(j);
				if (tran != null)
				{
					Destroy(tran.gameObject);
				}
				
			}
			
			ui_wsAvatar[i].transform.DetachChildren();
		}
		
		CommonMemmory.ClearResource();	
	}
	
	/// <summary>
	/// Handler for an avatar loader finishing; the index it receives selects the slot to reveal.
	/// The Unity null check skips work once this window is destroyed, and the handler unsubscribes
	/// so a later ShowAvatar does not stack handlers.
	/// </summary>
	private void ShowAvatarVisible(int index)
	{
		if(this == null)
		{
			return;
		}
		
		ui_wsAvatar[index].SetActive(true);
		
		sdFriAvatar avatar = ui_wsAvatar[index].GetComponent<sdFriAvatar>();
		if(avatar != null)
		{
			avatar.NotifyOnAllLoadFinished -= ShowAvatarVisible;
		}
	}
	/// <summary>
	/// Needs at least three ranked players. Each avatar is hidden and turned 180 degrees to face
	/// the camera, then loaded from the rank reply; ShowAvatarVisible reveals it once loading ends.
	/// </summary>
	private void ShowAvatar()
	{
		if( Singleton<sdBattleMgr>.Instance.rankList == null )
		{
			return;
		}
		
		if (Singleton<sdBattleMgr>.Instance.rankList.m_Ack.m_RankCount < 3)
		{
			return;
		}
		
		for (int i = 0; i < 3; i++)
		{
			SRoleRsServerInfo roleInfo = Singleton<sdBattleMgr>.Instance.rankList.m_Ack.m_Rank[i].m_RoleInfo;
			ui_wsAvatar[i].SetActive(false);
			ui_wsAvatar[i].transform.localRotation = Quaternion.Euler(0, 180f, 0);
			sdFriAvatar avatarLargeLoader = ui_wsAvatar[i].GetComponent<sdFriAvatar>();
			if (avatarLargeLoader == null)
			{
				avatarLargeLoader = ui_wsAvatar[i].AddComponent<sdFriAvatar>();
			}
	
			avatarLargeLoader.Clear();
			avatarLargeLoader.m_Index = i;
			avatarLargeLoader.NotifyOnAllLoadFinished += ShowAvatarVisible;
			
			sdGameActorCreateInfo avatarInfo = new sdGameActorCreateInfo();
			avatarInfo.mDBID = roleInfo.m_BaseInfo.m_DBID;
			avatarInfo.mGender = roleInfo.m_BaseInfo.m_Sex;
			avatarInfo.mHairStyle = roleInfo.m_BaseInfo.m_HairStyle;
			avatarInfo.mSkinColor = roleInfo.m_BaseInfo.m_SkinColor;
			avatarInfo.mBaseJob = roleInfo.m_BaseInfo.m_BaseJob;
			avatarInfo.mJob = roleInfo.m_BaseInfo.m_Job;
			avatarInfo.mLevel = roleInfo.m_BaseInfo.m_Level;
			avatarInfo.militaryLevel = roleInfo.m_BaseInfo.m_MilitaryLevel;
			avatarInfo.mbWithHat = (roleInfo.m_BaseInfo.m_WithHat == 1 ? true : false);
			avatarInfo.mbHideAvatar = (roleInfo.m_BaseInfo.m_WithAvatar == 1 ? true : false);
			avatarLargeLoader.init(avatarInfo);
			uint[] equips = new uint[(int)roleInfo.m_Equip.m_Count];
			
			for(uint j = 0; j < roleInfo.m_Equip.m_Count; j++)
			{
				// An equipment item with a nonzero m_TRANTID uses that ID for its look; otherwise
				// its m_TID is used.
				equips[j] = (uint)(roleInfo.m_Equip.m_EquipInfo[j].m_TRANTID > 0 ? roleInfo.m_Equip.m_EquipInfo[j].m_TRANTID : roleInfo.m_Equip.m_EquipInfo[j].m_TID);
			}
			avatarLargeLoader.updateAvatar(equips,roleInfo.m_Equip.m_Count);
			avatarLargeLoader.RequestEnd();
		}
	}
	/// <summary>
	/// Labels and old avatars are cleared before the guards, so a missing list, fewer than three
	/// ranks or an open activity leaves the champion panel empty.
	/// </summary>
	public void ShowChampion()
	{
		readyPanel.SetActive(false);
		championPanel.SetActive(true);
		
		for(int i = 0;i < 3; i++)
		{
			lb_wsNameLevel[i].text = string.Empty;
            lb_wsScore[i].text = string.Empty;
			lb_wsGuild[i].text = string.Empty;
		}
		ClearChampion();
		
		if( Singleton<sdBattleMgr>.Instance.rankList == null )
		{
			return;
		}
		if( Singleton<sdBattleMgr>.Instance.rankList.m_Ack.m_RankCount < 3 )
		{
			return;
		}
		
		if (hasOpen)
		{
			return;
		}
		
		ShowAvatar();
		
		for (int i = 0; i < 3; i++)
		{
			SRoleRsServerInfo roleInfo = Singleton<sdBattleMgr>.Instance.rankList.m_Ack.m_Rank[i].m_RoleInfo;
			lb_wsNameLevel[i].color = sdConfDataMgr.Instance().GetMilitaryColor(roleInfo.m_BaseInfo.m_MilitaryLevel);
			// Names arrive as fixed-size UTF-8 buffers, so trailing NUL bytes are trimmed before
			// the level is added.
			lb_wsNameLevel[i].text = Encoding.UTF8.GetString(roleInfo.m_BaseInfo.m_Name).Trim('\0') + "  Lv." + roleInfo.m_BaseInfo.m_Level.ToString();
			lb_wsScore[i].text = Singleton<sdBattleMgr>.Instance.rankList.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_Attack.ToString();
			lb_wsGuild[i].text = Encoding.UTF8.GetString(Singleton<sdBattleMgr>.Instance.rankList.m_Ack.m_Rank[i].m_RoleInfo.m_GuildTech.m_GuildName);
		}
	}
	
	public void ShowRole0()
	{
		ShowRole(0);
	}
	
	public void ShowRole1()
	{
		ShowRole(1);
	}
	
	public void ShowRole2()
	{
		ShowRole(2);
	}
	
	/// <summary>
	/// Asks for the chosen champion's details; it is blocked while the activity is open or when the
	/// index lies past the received rank count.
	/// </summary>
	private void ShowRole(int index)
	{
		if (hasOpen)
		{
			return;
		}
		
		if (Singleton<sdBattleMgr>.Instance.rankList == null)
		{
			return;
		}
		if (index >= Singleton<sdBattleMgr>.Instance.rankList.m_Ack.m_RankCount)
		{
			return;
		}
		sdGuildMsg.Send_CS_ROLE_INF_REQ(Singleton<sdBattleMgr>.Instance.rankList.m_Ack.m_Rank[index].m_RoleInfo.m_BaseInfo.m_DBID, 101, SD_PROTO_TYPE.PANEL_CHARACTER);
	}
	/// <summary>
	/// Converts "HH:MM" to seconds since midnight; "20:30" gives 73800. Any seconds field is
	/// ignored, and input with fewer than two parts or non-numbers makes it throw.
	/// </summary>
	long StringToLong (string t)
	{
		string[] time = t.Split(':');
		long hourSecs =  long.Parse(time[0]) * 3600;
		long minuteSecs =  long.Parse(time[1]) * 60;
		return hourSecs + minuteSecs;
	}
	
	/// <summary>
	/// Returns false once server time passes stopTime. Before startTime it writes a countdown into
	/// txt and still returns true; inside the window txt is left unchanged.
	/// </summary>
	bool CheckInTime(long startTime, long stopTime,ref string txt)
	{
		DateTime serverDateTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
		// Seconds since midnight of server time, comparable with StringToLong's output.
		ulong clientSecs = (ulong)serverDateTime.Hour * 3600 + (ulong)serverDateTime.Minute * 60 + (ulong)(serverDateTime.Second);
		if (clientSecs > (ulong)stopTime)
		{
			return false;
		}
		if (clientSecs < (ulong)startTime)
		{
			// Example: a start of 72000 at a clientSecs of 68430 leaves 3570 seconds, giving 0
			// hours, 59 minutes and 30 seconds.
			int leftTime = (int)startTime - (int)clientSecs;
			
			int leftHour = leftTime / 3600;
			int leftMinute = 0;
			int leftSecond = leftTime % 3600;
			if ( leftSecond > 0)
			{
				leftMinute = leftSecond /60;
				// From here leftSecond holds the remaining seconds, not the seconds within the
				// hour.
				leftSecond = leftSecond %60;
			}
			
			string prefix = "[FFFFFF]離活動開始還有 ";
			string hourText = string.Empty;
			string minuteText = string.Empty;
			string secondText = string.Empty;
			hourText = string.Format("[FF0000]{0}時",leftHour);
			// Minutes and seconds are padded to two digits; hours are not.
			minuteText = string.Format("{0}分",leftMinute.ToString("d2"));
			secondText = string.Format("{0}秒",leftSecond.ToString("d2"));
			txt = prefix + hourText + minuteText + secondText;
		}
		return true;
	}
	public void ShowDesc()
	{
		Singleton<sdBattleDesc>.Instance.OpenPanel();
	}
	
	// Update is called once per frame
	void Update ()
	{
		bool isInTime = true;
		string time = string.Empty;
		sdHashtable table = sdConfDataMgr.Instance().GetDualTime(1);	
		// Reset each frame so the flag is true only for frames found inside the window.
		hasOpen = false;

		if (table != null)
		{
			long lstart = StringToLong(table["Start"].ToString());
			long lend = StringToLong(table["Stop"].ToString());
			isInTime = CheckInTime(lstart,lend,ref time);
			if (isInTime)
			{
				isInTime = false;
				// An empty time string means CheckInTime found no countdown to build, so the
				// activity is running now.
				if (time == string.Empty)
				{
					hasOpen = true;
				}
				limitTime.text = time;
				
			}
			else
			{
				// After the first window ends, the end-of-day text shows only when no second
				// window is configured.
				table = sdConfDataMgr.Instance().GetDualTime(2);
				if (table == null)
				{
					limitTime.text = "今日活動已結束";
				}
			}
		}	
	}
	
}
