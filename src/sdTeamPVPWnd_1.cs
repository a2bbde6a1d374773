/*
 * Runs a team PVP window with two tabs. The reward tab shows reward claim marks, recent match
 * results and a rank list; the team tab shows three member slots and a start button. It also
 * builds invite lists from online friends or online guild members, and each frame it turns the
 * invite and chat buttons on or off according to daily time windows from config. Most state lives
 * in the sdTeamMgr singleton (rewardFlag bits, win/tie/lose counts, team members, selected scene,
 * team id); the window reads it and sends requests through sdTeamMsg, sdGuildMsg and
 * sdRankLisrMsg. Result rows and invite rows are cloned from a template once and reused on later
 * refreshes, with extra rows hidden. Rank rows are destroyed and rebuilt on each OnRoleRankAck,
 * and _roleBtns maps each head icon to its row index so OnRoleBtn can find the matching rank
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using static HeaderProto;
using static CliProto;

public class sdTeamPVPWnd_1 : MonoBehaviour 
{
	public  UILabel				limitTime;
	/// <summary>
	/// Fixed at three slots: ShowWnd fills the first CurTeamNum slots from teamerInfo and passes
	/// null to the rest, so CurTeamNum is expected to be between 0 and 3.
	/// </summary>
	public  sdTeamerIcon_1[]	teamerList = new sdTeamerIcon_1[3];	
	public  GameObject			copyItem;
	private sdCopyIcon_1 		current;
	public GameObject 			friItem;
	public GameObject 			rewardPanel;
	public GameObject 			teamPanel;
	public GameObject			invitePanel;
	public GameObject 			startBtn;
	public UILabel				timeLbl;
	public GameObject 			guildbtn;
	public GameObject 			chatPos;
	public UILabel 				tipLbl;
	public UILabel 				tipLbl1;			
	public UILabel 				numLbl;
	public GameObject 			reward1;
	public GameObject 			reward2;
	public GameObject 			reward3;
	public GameObject 			result;
	public BoxCollider 			sendBtn;
	public BoxCollider 			inviteBtn;
	/// <summary>
	/// Unscaled time of the last accepted SendChat; 0 means nothing has been sent yet, so the first
	/// send skips the cooldown.
	/// </summary>
	private float				lastTime = 0;
	/// <summary>
	/// Pool of invite rows cloned from friItem, shared by the friend and guild lists; each refill
	/// starts at index 0 and hides the unused rows.
	/// </summary>
	private List<sdFriendIcon>	friList = new List<sdFriendIcon>();
	/// <summary>
	/// Pool of match result rows cloned from result, each placed 60 units below the one before.
	/// </summary>
	private List<GameObject>	resultList = new List<GameObject>();
	private float				lifeTime = 60;
	#region 玩法攻略
	public void OpenDesPanel()
	{	
		Singleton<TeamPvpDescWnd>.Instance.OpenPanel();
	}
	#endregion	
	void OnDestroy()
	{
		// The chat manager can already be gone during teardown; in that case chat is not switched
		// back.
		if (null == Singleton<sdChatMgr>.Instance)
			return;

		// Returns chat from the PVP mode that ShowWnd enters when the window opens.
		Singleton<sdChatMgr>.Instance.OnReturnTownChat();
	}
			
	public void OnHideWnd()
	{
		Singleton<sdChatMgr>.Instance.OnReturnTownChat();
	}
	
	public void PlayAudioSource(string filename)
	{
		// On low-memory devices no music is loaded. Otherwise Music/<filename> is loaded
		// synchronously, tagged "AudioSource" so that OnLoadAudio accepts it.
		if (sdConfDataMgr.Instance().IsLowMemory())
		{
			return;
		}
		
		string path = "Music/" + filename;
		ResLoadParams args = new ResLoadParams();
		args.info = "AudioSource";
		Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(path, OnLoadAudio, args);
	}
	
	protected void OnLoadAudio(ResLoadParams param, UnityEngine.Object obj)
	{
		// Acts only on an AudioClip carrying the matching tag, and does nothing if no
		// "LevelSound-bgm" object exists in the scene.
		AudioClip clip = obj as AudioClip;
		if (clip != null && param.info == "AudioSource")
		{	
			var levelSound = GameObject.Find("LevelSound-bgm");
			if (levelSound == null)
			{
				return;
			}
			if (levelSound.audio == null)
			{
				AudioSource audioSource = levelSound.AddComponent<AudioSource>();
				audioSource.rolloffMode = AudioRolloffMode.Linear;
				// With linear rolloff, volume stays full inside minDistance, so this very large
				// value keeps the music at full volume wherever the listener is.
				audioSource.minDistance = 100000;
				audioSource.loop = false;
				audioSource.Stop();
			}
			// This also covers a source that AddComponent has just created. Stopping first makes
			// the new clip start from its beginning.
			if (levelSound.audio)
			{
				levelSound.audio.Stop();
				levelSound.audio.clip = clip;
				levelSound.audio.Play();
			}
		}
	}

	public void ShowReward()
	{
		ShowWnd(1);
	}

	public void ShowTeam()
	{
		ShowWnd(2);
	}

	/// <summary>
	/// index 1 opens the reward tab and 2 the team tab; any other value runs only the shared setup.
	/// That setup refreshes the player's labels, plays the town theme when off the world map, and
	/// shows the guild button only when the guild id is nonzero.
	/// </summary>
	public void ShowWnd(int index)
	{
		RefreshSelfInfo();

		if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
			PlayAudioSource("$theme00_city_01.ogg");

		if (Singleton<sdGuildManager>.Instance.m_DBID == 0)
			guildbtn.SetActive(false);
		else
			guildbtn.SetActive(true);
		
		// If the in-game flag is still set, it is cleared on the world map and the method carries
		// on; anywhere else it returns before any panel changes.
		if (Singleton<sdTeamMgr>.Instance.bInGame)
		{
			if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
			{
				Singleton<sdTeamMgr>.Instance.bInGame = false;
			}
			else
				return;
		}
		// The open animation, the switch to PVP chat and the info request run only when the window
		// was hidden, so switching tabs does not repeat them.
		if (!gameObject.activeSelf)
		{
			WndAni.ShowWndAni(gameObject, true, "w_black", 0.1f);
			//   聊天
			Singleton<sdChatMgr>.Instance.OnPvpChat();	
			sdTeamMsg.notifyTeamPVPInfo();
		}

		if (index == 1)
		{
			rewardPanel.SetActive(true);
			teamPanel.SetActive(false);
			// Clears the selected scene, so CreateTeam and RandomTeam will refuse with
			// "NoTeamSelect" until a new one is chosen.
			Singleton<sdTeamMgr>.Instance.CurSenceId = 0;							
			
			// rewardFlag bits 0x1, 0x2 and 0x4 mark rewards 1 to 3 as claimed, which shows "end".
			// RedPoint shows when a reward is unclaimed and its need is met: at least 1 match, at
			// least 5 wins, at least 10 matches. For example, flag 0x1 with 6 wins shows end on
			// reward 1 and the red point on reward 2.
			reward1.transform.FindChild("end").gameObject.SetActive((Singleton<sdTeamMgr>.Instance.rewardFlag & 0x1) > 0);
			reward1.transform.FindChild("RedPoint").gameObject.SetActive((Singleton<sdTeamMgr>.Instance.rewardFlag & 0x1) == 0 && Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numTie + Singleton<sdTeamMgr>.Instance.numLose >= 1);
			reward2.transform.FindChild("end").gameObject.SetActive((Singleton<sdTeamMgr>.Instance.rewardFlag & 0x2) > 0);
			reward2.transform.FindChild("RedPoint").gameObject.SetActive((Singleton<sdTeamMgr>.Instance.rewardFlag & 0x2) == 0 && Singleton<sdTeamMgr>.Instance.numWin >= 5);
			reward3.transform.FindChild("end").gameObject.SetActive((Singleton<sdTeamMgr>.Instance.rewardFlag & 0x4) > 0);
			reward3.transform.FindChild("RedPoint").gameObject.SetActive((Singleton<sdTeamMgr>.Instance.rewardFlag & 0x4) == 0 && Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numTie + Singleton<sdTeamMgr>.Instance.numLose >= 10);
			
			var list = Singleton<sdTeamMgr>.Instance.GetPvpResult();
			var num = list.Count;
			int j;
			for (j = 0; j < num; ++j)
			{
				// The pool grows only when j reaches its size. Each clone sits 60 units per index
				// below the template, so row 2 is 120 units down.
				if (j == resultList.Count)
				{
					GameObject go = GameObject.Instantiate(result) as GameObject;
					go.transform.parent = result.transform.parent;
					Vector3 pos = result.transform.localPosition;
					pos.y -= j * 60;
					go.transform.localPosition = pos;
					go.transform.localScale = result.transform.localScale;
					resultList.Add(go);
				}
				GameObject target = resultList[j];
				target.SetActive(true);
				TeamPVPReult res = list[j];	                
                
				// 1 is a win and -1 a loss; any other value is shown as a tie. Each case sets its
				// own sprite and format string, filled with name, point and rank.
				if (res.result == 1)
				{
					target.transform.FindChild("result").GetComponent<UISprite>().spriteName = "sl";
                    target.transform.FindChild("Label").GetComponent<UILabel>().text = string.Format(sdConfDataMgr.Instance().GetShowStr("TeamPvpResultWin"), res.name, res.point, res.rank);                    
				}
				else if (res.result == -1)
				{
					target.transform.FindChild("result").GetComponent<UISprite>().spriteName = "fl";
                    target.transform.FindChild("Label").GetComponent<UILabel>().text = string.Format(sdConfDataMgr.Instance().GetShowStr("TeamPvpResultLose"), res.name, res.point, res.rank);
				}
				else
				{
					target.transform.FindChild("result").GetComponent<UISprite>().spriteName = "pj";
                    target.transform.FindChild("Label").GetComponent<UILabel>().text = string.Format(sdConfDataMgr.Instance().GetShowStr("TeamPvpResultTie"), res.name, res.point, res.rank);
				}	
			}
			// Hides rows left over from a longer earlier result list.
			for (; j < resultList.Count; ++j)
			{
				resultList[j].SetActive(false);
			}
		}
		else if (index == 2)
		{
            // Asks for rank type 6 each time the team tab opens; OnRoleBtn later reads the same
            // type 6 from sdRankListMgr.
            sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(Singleton<sdGlobalDatabase>.Instance.mainChar.DBID, 6, 0);
            rewardPanel.SetActive(false);
			teamPanel.SetActive(true);
			// Without team info, the slots and the start button keep whatever they showed before.
			if (Singleton<sdTeamMgr>.Instance.teamerInfo == null)
			{
				return;
			}
			// i starts at the member count and the second loop carries it on to 3, clearing every
			// unused slot.
			int i = Singleton<sdTeamMgr>.Instance.CurTeamNum;
			for (int j = 0; j < i; ++j)
			{
				teamerList[j].SetInfo(Singleton<sdTeamMgr>.Instance.teamerInfo[j]);
			}
			for (; i < 3; ++i)
			{
				teamerList[i].SetInfo(null);
			}		
			// The start button appears only when the first listed member is the main character.
			if (i > 0 && Singleton<sdTeamMgr>.Instance.teamerInfo[0].m_BaseInfo.m_DBID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
			{
				startBtn.SetActive(true);
			}
			else
			{
				startBtn.SetActive(false);
			}
			sdTeamMsg.Show_CrossTeamResult();
		}
	}
	
	private void LoadChat(ResLoadParams param, UnityEngine.Object obj)
	{
	}
	
	void Start()	
	{
		if (Singleton<sdGuildManager>.Instance.m_DBID == 0)
			guildbtn.SetActive(false);
		else
			guildbtn.SetActive(true);		
	}
	
	public void OnShowFriInvite()
	{
		ShowInvite(0);
	}
	
	public void OnShowGuildInvite()
	{		
		sdGuildMsg.Send_CSID_GUILD_DETAIL_REQ();
	}
	
	/// <summary>
	/// Orders by level, highest first, then by power, highest first; both are strings read with
	/// int.Parse, so a non-numeric value throws FormatException. For example, level "30" against
	/// "25" returns -1 and puts the level 30 friend first.
	/// </summary>
	static private int OnSortFriend( sdFriend item, sdFriend compare )
    {
        int l1 = int.Parse(item.level);
        int l2 = int.Parse(compare.level);
        if( l1 > l2 )
        {
            return -1;
        }
        else if( l1 < l2 )
        {
            return 1;
        }
        else
        {
            int c1 = int.Parse( item.power );
        	int c2 = int.Parse( compare.power );
          	if( c1 > c2 )
            {
                return -1;
            }
            else if( c1 < c2 )
            {
                return 1;
            }
            else
            	return 0;
        }        
    }
	
	/// <summary>
	/// Same ordering as OnSortFriend, using the numeric level and attack fields.
	/// </summary>
	static private int OnSortGuild( stGuildMember item, stGuildMember compare )
    {
        if( item.level > compare.level )
        {
            return -1;
        }
        else if( item.level < compare.level )
        {
            return 1;
        }
        else
        {
            if( item.attack > compare.attack )
            {
                return -1;
            }
            else if( item.attack < compare.attack )
            {
                return 1;
            }
            else
            	return 0;
        }        
    }
	
	/// <summary>
	/// type 0 lists online friends; any other value lists online guild members. Both fill friList
	/// with rows 130 units apart, then reset the scroll panel and show the invite panel.
	/// </summary>
	public void ShowInvite(int type)
	{
		if (type == 0)
		{
			var friends = Singleton<sdFriendMgr>.Instance.GetOnlineFriends();		
			// With a null friend list, every row is hidden and the method returns before the
			// invite panel opens.
			if (friends == null)
            {
				int j = friList.Count;
				for (int k = 0; k < j; ++k)
				{
					friList[k].gameObject.SetActive(false);
				}
                return;
            }
						
			// Drops friends who are already team members, looked up by their DBID as a string.
			for( int k = 0; k < Singleton<sdTeamMgr>.Instance.CurTeamNum; k++ )
            {
                sdFriend info = Singleton<sdFriendMgr>.Instance.GetFriend( Singleton<sdTeamMgr>.Instance.teamerInfo[k].m_BaseInfo.m_DBID.ToString() );
                if( null != info )
                {
					friends.Remove(info);                
                }
            }
			
			friends.Sort(OnSortFriend);
			var num = friends.Count;
			// The enumerator moves once per index, so Current matches index i for all num entries.
			var firEnum = friends.GetEnumerator();
			int i;
			for (i = 0; i < num; ++i)
			{
				firEnum.MoveNext();
				// A new row is cloned only when i reaches the pool size; otherwise an existing row
				// is reused.
				if (i == friList.Count)
				{
					GameObject go = GameObject.Instantiate(friItem) as GameObject;
					go.transform.parent = friItem.transform.parent;
					go.transform.localScale = friItem.transform.localScale;
					Vector3 pos = friItem.transform.localPosition;
					pos.y -= 130 * i;
					go.transform.localPosition = pos;
					go.SetActive(true);
					sdFriendIcon script = go.GetComponent<sdFriendIcon>();
					var f = firEnum.Current;
					script.SetInfo(f);
					friList.Add(script);
				}
				else
				{
					var f = firEnum.Current;
					friList[i].SetInfo(f);
				}	
				friList[i].gameObject.SetActive(true);
			}
			for (; i < friList.Count; ++i)
			{
				friList[i].gameObject.SetActive(false);
			}
		}
		else
		{
			// Keeps only guild members with bOnline == 1; the loop below also skips the main
			// character and current team members.
			List<stGuildMember> members = new List<stGuildMember>();
			foreach (var member in Singleton<sdGuildManager>.Instance.m_memberList)
			{
				if (member.bOnline == 1)
				{
					members.Add(member);					
				}	
			}
			members.Sort(OnSortGuild);
			if (members == null)
			{
				int j = friList.Count;
				for (int k = 0; k < j; ++k)
				{
					friList[k].gameObject.SetActive(false);
				}
				return;
			}
			var friEnum = members.GetEnumerator();
			// i counts only the rows actually shown, so skipped members leave no gap in the list.
			int i = 0;
			while (friEnum.MoveNext())
			{	
				if (friEnum.Current.RoleID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
				{
					continue;
				}

				bool res = false;
				for( int j = 0; j < Singleton<sdTeamMgr>.Instance.CurTeamNum; j++ )
                {
					if (friEnum.Current.RoleID == Singleton<sdTeamMgr>.Instance.teamerInfo[j].m_BaseInfo.m_DBID)
					{
						res = true;
						break;
					}
				}
                if (res)
					continue;
				if (i == friList.Count)
				{
					GameObject go = GameObject.Instantiate(friItem) as GameObject;
					go.transform.parent = friItem.transform.parent;
					go.transform.localScale = friItem.transform.localScale;
					Vector3 pos = friItem.transform.localPosition;
					pos.y -= 130 * i;
					go.transform.localPosition = pos;
					go.SetActive(true);
					sdFriendIcon script = go.GetComponent<sdFriendIcon>();
					// Turns the guild member into an sdFriend, with level and attack as strings,
					// so sdFriendIcon can show it the same way as a friend.
					sdFriend f = new sdFriend();
					stGuildMember mem = friEnum.Current;
					f.name = mem.name;
					f.level =mem.level.ToString();
					f.job = mem.job;
					f.power = mem.attack.ToString();
					f.gender =mem.gender;
					f.color =mem.color;
					f.hairStyle = mem.hairStyle;
					f.isOnline = mem.bOnline == 1 ?  true : false;
					script.SetInfo(f);
					friList.Add(script);
				}
				else
				{
					sdFriend f = new sdFriend();
					stGuildMember mem = friEnum.Current;
					f.name = mem.name;
					f.level =mem.level.ToString();
					f.job = mem.job;
					f.power = mem.attack.ToString();
					f.gender =mem.gender;
					f.color =mem.color;
					f.hairStyle = mem.hairStyle;
					f.isOnline = mem.bOnline == 1 ?  true : false;
					friList[i].SetInfo(f);
				}	
				friList[i].gameObject.SetActive(true);
				i++;
			}
			for (; i < friList.Count; ++i)
			{
				friList[i].gameObject.SetActive(false);
			}
		}
		// Moves the scroll view back to the top after the rows change.
		friItem.transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
		invitePanel.SetActive(true);
	}

	public void CloseInvite()
	{
		invitePanel.SetActive(false);
	}
	
	public void CreateTeam()
	{
		// CurSenceId 0 means no scene is chosen and -1 means the level limit is not met; any other
		// id creates a PVE team for that scene.
		if (Singleton<sdTeamMgr>.Instance.CurSenceId == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoTeamSelect"), Color.yellow, 0);
			return;
		}
		if ( Singleton<sdTeamMgr>.Instance.CurSenceId == -1)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("LevelLimit"), Color.yellow, 0);
            return;
        }
		Singleton<sdTeamMgr>.Instance.CreateTeam(Singleton<sdTeamMgr>.Instance.CurSenceId, EDSTeamType.DSTEAM_TYPE_PVE);		
	}
	
	public void RandomTeam()
	{
		// Same scene checks as CreateTeam; after requesting a random team, lifeTime is set back to
		// 60.
		if (Singleton<sdTeamMgr>.Instance.CurSenceId == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoTeamSelect"), Color.yellow, 0);
			return;
		}
		if ( Singleton<sdTeamMgr>.Instance.CurSenceId == -1)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("LevelLimit"), Color.yellow, 0);
            return;
        }
		Singleton<sdTeamMgr>.Instance.RandomTeam();	
		lifeTime = 60f;		
	}

	public void BeginGame()
	{
		// Starts a 3v3 PVP match for the current team id.
		Singleton<sdTeamMgr>.Instance.BeginGame(0, Singleton<sdTeamMgr>.Instance.CurTeamId, EDSTeamType.DSTEAM_TYPE_PVP3V3);
	}

	public void OnClose()
	{
		// Full exit: hides the window, restores chat, leaves the team, and jumps to the world map
		// if not already there.
		Singleton<sdUICharacter>.Instance.HideTeamPVPWnd();
		Singleton<sdChatMgr>.Instance.OnReturnTownChat();
		Singleton<sdTeamMgr>.Instance.LeaveTeam();
		if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
			sdUICharacter.JumpToWorldMap();
	}
	
	public void OnCloseTeam()
	{			
		// Unlike OnClose, this hides the window only when off the world map; it always leaves the
		// team, but neither restores chat nor jumps.
		if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
		{
			Singleton<sdUICharacter>.Instance.HideTeamPVPWnd();		
		}				
		
		Singleton<sdTeamMgr>.Instance.LeaveTeam();		
	}
	
	public void SendChat()
	{
		// 30-second cooldown on unscaled time. The message shows the whole seconds left: last send
		// at 100.0 and now 112.4 gives (int)17.6 = 17.
		if (lastTime != 0 && Time.unscaledTime - lastTime < 30)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("ChatTime"), (int)(30 - (Time.unscaledTime - lastTime))), Color.yellow, 0);
			return;
		}
		string content = string.Format(sdConfDataMgr.Instance().GetShowStr("WorldInvitInfo2"), Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Name, sdConfDataMgr.Instance().GetShowStr("TeamPvp"), Singleton<sdTeamMgr>.Instance.CurLimitLv);
		// Wraps the invite in [u] underline markup. The data argument is "2" followed by the team
		// id, so team 57 gives "257".
		content = string.Format("[u]{0}[/u]", content);
		Singleton<sdChatMgr>.Instance.MainCharSendChat(EChatType.CHAT_TYPE_APPLYTEAM, content, EChatDataType.CHAT_DATA_TYPE_TEAM, ((int)2).ToString()+Singleton<sdTeamMgr>.Instance.CurTeamId.ToString());
		lastTime = Time.unscaledTime;
	}
	
	private long StringToLong(string t)
	{
		// Turns "HH:MM" into seconds since midnight and ignores any seconds part, so "20:30"
		// becomes 73800. A value without a colon throws.
		var tmp = t.Split(':');
		var hour = long.Parse(tmp[0]) * 3600;
		var min = long.Parse(tmp[1]) * 60;
		return hour + min;
	}
	
	private bool CheckInTime(long startTime, long stopTime, ref string txt)
	{
		// Compares the server time of day in seconds. Past stopTime it returns false. Before
		// startTime it returns true and writes a countdown to txt. Inside the window it returns
		// true and leaves txt as the caller passed it.
		DateTime now =  Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
		var nowTime = (ulong)(now.Hour * 3600) + (ulong)(now.Minute * 60) + (ulong)(now.Second);
		if (nowTime > (ulong)stopTime)
		{
			return false;
		}
		else if (nowTime < (ulong)startTime)
		{			
			// Example: start 73800 and now 70000 give delta 3800, which is 1 hour with 200 left,
			// so 3 minutes and 20 seconds. When delta is a whole number of hours, minutes and
			// seconds both stay 0.
			int delta = (int)(startTime-(long)nowTime);
			int hour = delta / 3600;
			int min = 0;
			int res = delta % 3600;
			if (res > 0)
			{
				min = res / 60;
				res = res % 60;
			}
			string t = "[FFFFFF]離活動開始還有 ";			
			string hourText = string.Empty;
			string minuteText = string.Empty;
			string secondText = string.Empty;
			hourText = string.Format("[FF0000]{0}時", hour);
			minuteText = string.Format("{0}分", min);
			secondText = string.Format("{0}秒", res);
			txt = t + hourText + minuteText + secondText;
		}
		return true;
	}

	void Update()
	{
		// Checks time windows 1, 2 and 3 in order, and the first one not yet over sets the label.
		// The collider buttons are turned on only while window 1 is in progress (empty txt), and
		// off during its countdown or after it ends. Windows 2 and 3 change only the label.
		var inInvalidTime = true;
		string txt = string.Empty;
		
		// Each window entry holds "Start" and "Stop" values in "HH:MM" form for StringToLong.
		var hash = sdConfDataMgr.Instance().GetTeamPvpTime(1);
		if (hash != null)
		{
			var startTime = StringToLong(hash["Start"].ToString());
			var stopTime = StringToLong(hash["Stop"].ToString());
			if (CheckInTime(startTime, stopTime, ref txt))
			{
				inInvalidTime = false;
				limitTime.text = txt;
				// An empty txt after a true result means the current time is inside the window.
				if (txt == string.Empty)
				{
					// Checking enabled first means the collider and sprite change only on a
					// transition, not on every frame.
					if (!inviteBtn.enabled)
					{
						inviteBtn.enabled = true;
						inviteBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "btn_3";
					}					
					if (!sendBtn.enabled)
					{
						sendBtn.enabled = true;
						sendBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "btn_3";
					}					
				}
				else
				{
					if (inviteBtn.enabled)
					{
						inviteBtn.enabled = false;
						inviteBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "btn_2d";
					}						
					if (sendBtn.enabled)
					{
						sendBtn.enabled = false;
						sendBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "btn_2d";
					}						
				}
			}
			else
			{
				// When window 1 is over, the "ended" text is shown only if no window 2 is
				// configured.
				hash = sdConfDataMgr.Instance().GetTeamPvpTime(2);
				if (hash == null)
				{
					limitTime.text = "今日活動已結束";		
				}	
				if (inviteBtn.enabled)
				{
					inviteBtn.enabled = false;
					inviteBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "btn_2d";
				}						
				if (sendBtn.enabled)
				{
					sendBtn.enabled = false;
					sendBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "btn_2d";
				}						
			}
		}
		
		// inInvalidTime stays true only when window 1 is missing or over, so window 2 is checked
		// next.
		if (inInvalidTime)
		{
			hash = sdConfDataMgr.Instance().GetTeamPvpTime(2);
			if (hash != null)
			{
				var startTime = StringToLong(hash["Start"].ToString());
				var stopTime = StringToLong(hash["Stop"].ToString());
				if (CheckInTime(startTime, stopTime, ref txt))
				{
					inInvalidTime = false;
					limitTime.text = txt;
				}
				else
				{
					hash = sdConfDataMgr.Instance().GetTeamPvpTime(3);
					if (hash == null)
					{
						limitTime.text = "今日活動已結束";		
					}	
				}
			}
		}
		// Reached only when neither window 1 nor window 2 is missing-free and still open; window 3
		// then sets the label, or the ended text if no window 4 exists.
		if (inInvalidTime)
		{
			hash = sdConfDataMgr.Instance().GetTeamPvpTime(3);
			if (hash != null)
			{
				var startTime = StringToLong(hash["Start"].ToString());
				var stopTime = StringToLong(hash["Stop"].ToString());
				if (CheckInTime(startTime, stopTime, ref txt))
				{
					limitTime.text = txt;
				}
				else
				{
					hash = sdConfDataMgr.Instance().GetTeamPvpTime(4);
					if (hash == null)
					{
						limitTime.text = "今日活動已結束";		
					}	
				}
			}
		}
	}
	#region 聊天
	public void ShowChat()
	{
	}
	#endregion

	#region 积分奖励
	public void ShowRewardView()
	{
		Singleton<sdUICharacter>.Instance.ShowPVPRewards(true);
	}

	#region 展示排行榜
	/// <summary>
	/// Maps each rank row's head icon to its row index, for OnRoleBtn.
	/// </summary>
	protected Dictionary<GameObject, int> _roleBtns = new Dictionary<GameObject, int>();

	public void OnRoleRankAck( CliProto.SC_ROLE_RANK_ACK netMsg )
    {
		// Destroys all existing rank rows and clears cached resources before rebuilding, so the
		// grid holds only this reply's rows.
		if (0 < rewardPanel.transform.FindChild("frame2/RankListView/PanelGrid").childCount)
        {
            Transform tmp = rewardPanel.transform.FindChild("frame2/RankListView/PanelGrid");
            foreach (Transform child in tmp)
            {
                UnityEngine.Object.Destroy(child.gameObject);
            }
			CommonMemmory.ClearResource();
        }

        var strText = string.Empty;
        GameObject mFactionRoom = null;
        // Cleared together with the rows, so Add below never meets a duplicate key and no key
        // points at a destroyed icon.
        _roleBtns.Clear();
        for (var i = 0; i < netMsg.m_Ack.m_RankCount; i++)
        {            
            GameObject item = this.CreateItem(i);
            // Rows are 135 units apart: index 3 sits at y = -405.
            item.transform.localPosition = new Vector3(0f, (float)i * -135f, 0f);
            item.transform.FindChild("Sprite_rankicon").gameObject.SetActive(false);
            item.transform.FindChild("NormalRankBg").gameObject.SetActive(false);
            var result = (int)(i + 1);
            // Ranks 1 to 3 get medal sprites; rank 4 and below show the plain background with a
            // numbered label.
            if (result == 1)
            {
                item.transform.FindChild("Sprite_rankicon").gameObject.SetActive(true);
                item.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>().spriteName = "if-n1";
                item.transform.FindChild("Sprite_rankicon/BG").GetComponent<UISprite>().spriteName = "if-n1a";
            }
            else if (result == 2)
            {
                item.transform.FindChild("Sprite_rankicon").gameObject.SetActive(true);
                item.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>().spriteName = "if-n2";
                item.transform.FindChild("Sprite_rankicon/BG").GetComponent<UISprite>().spriteName = "if-n2a";
            }
            else if (result == 3)
            {
                item.transform.FindChild("Sprite_rankicon").gameObject.SetActive(true);
                item.transform.FindChild("Sprite_rankicon").GetComponent<UISprite>().spriteName = "if-n3";
                item.transform.FindChild("Sprite_rankicon/BG").GetComponent<UISprite>().spriteName = "if-n3a";
            }
            else
            {
                item.transform.FindChild("NormalRankBg").gameObject.SetActive(true);
                item.transform.FindChild("NormalRankBg/Rank").GetComponent<UILabel>().text = "第 " + result.ToString() + " 名";
            }

            sdConfDataMgr.Instance().SetHeadPic(netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_Sex, (int)netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_HairStyle, (int)netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_SkinColor, item.transform.FindChild("rankheadicon/HeadIconHYJ").GetComponent<UISprite>());
            // The name is coloured with the hex of the military level colour, decoded from UTF-8
            // bytes, and has trailing NUL padding trimmed.
            strText = "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor((int)netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_MilitaryLevel)) + "]";
            strText += System.Text.Encoding.UTF8.GetString(netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_Name).Trim('\0');
			item.transform.FindChild("frameLeft/Label_ranklistname").GetComponent<UILabel>().text = strText;
            item.transform.FindChild("frameLeft/Label_guildname").GetComponent<UILabel>().text = System.Text.Encoding.UTF8.GetString(netMsg.m_Ack.m_Rank[i].m_CrossServerInfo.m_ServerName).Trim('\0');
            item.transform.FindChild("frameLeft/Label_ranklistlevel").GetComponent<UILabel>().text = "Lv." + netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_Level.ToString();
			item.transform.FindChild("frameRight/Kill").GetComponent<UILabel>().text = "積分：" + netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_V3V3Info.m_Point.ToString();
            // Shows wins over total matches, with the total being win + lose + tie; for example 7
            // wins, 4 losses and 1 tie show 7/12.
            item.transform.FindChild("frameRight/MaxComboKill").GetComponent<UILabel>().text = "勝率：" + netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_V3V3Info.m_Win.ToString() + "/" + (netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_V3V3Info.m_Win + netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_V3V3Info.m_Lose + netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_V3V3Info.m_Tie).ToString();
            mFactionRoom = item.transform.FindChild("Job").gameObject;
            if (mFactionRoom != null)
            {
                mFactionRoom.SetActive(true);
                sdConfDataMgr.Instance().LoadJobAtlas((int)netMsg.m_Ack.m_Rank[i].m_RoleInfo.m_BaseInfo.m_Job, mFactionRoom.GetComponent<UISprite>());
            }                       
            var tmp = item.transform.FindChild("rankheadicon");            
            UIEventListener.Get(tmp.gameObject).onClick = OnRoleBtn;
            _roleBtns.Add(tmp.gameObject, i);
        }
        rewardPanel.transform.FindChild("frame2/RankListView").gameObject.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Clones the rankSlot template into PanelGrid as "Item_&lt;idx&gt;" at unit scale. Returns
    /// null when there is no template.
    /// </summary>
    private GameObject CreateItem(int idx)
    {

		if (rewardPanel.transform.FindChild("frame2/RankListView/rankSlot") == null)
			return null;
			
		GameObject sourceObj = rewardPanel.transform.FindChild("frame2/RankListView/rankSlot").gameObject;
        var itemName = "Item_" + idx;
        GameObject item = GameObject.Instantiate(sourceObj) as GameObject;
        if (item)
        {
            item.transform.name = itemName;
            item.transform.parent = rewardPanel.transform.FindChild("frame2/RankListView/PanelGrid");
            item.transform.localScale = new Vector3(1, 1, 1);
            item.SetActive(true);           
        }

        return item;
    }

    private void OnRoleBtn(GameObject go)
    {
		// Looks up the clicked icon's row index and requests role info for that entry in the
		// type-6 rank list, only when the index is inside the list.
		if (Singleton<sdRankListMgr>.Instance.m_Avatar.ContainsKey(6))
		{
			var rank = (stRankItem)Singleton<sdRankListMgr>.Instance.m_Avatar[6];
	        if (_roleBtns[go] >= 0 && _roleBtns[go] < rank.lst.Count)
	        {
				var friend = rank.lst[_roleBtns[go]];
	            sdGuildMsg.Send_CS_ROLE_INF_REQ(ulong.Parse(friend.id), 101, 0);
	        }
		}
    }
    #endregion
	public void OnReward1()
	{
		// A reward already claimed does nothing. If no match has been played, an error message is
		// shown; otherwise reward 1 is requested.
		if ((Singleton<sdTeamMgr>.Instance.rewardFlag & 0x1) > 0)
		{
			return;
		}
		if (Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numTie + Singleton<sdTeamMgr>.Instance.numLose == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamPvpRewardError"), Color.yellow, 0);
			return;
		}
		sdTeamMsg.notifyGetReward(1);
	}
	
	public void OnReward2()
	{
		// Reward 2 needs at least 5 wins, the same limit ShowWnd uses for its red point.
		if ((Singleton<sdTeamMgr>.Instance.rewardFlag & 0x2) > 0)
		{
			return;
		}
		if (Singleton<sdTeamMgr>.Instance.numWin < 5)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamPvpRewardError"), Color.yellow, 0);
			return;
		}
		sdTeamMsg.notifyGetReward(2);
	}
	
	public void OnReward3()
	{
		if ((Singleton<sdTeamMgr>.Instance.rewardFlag & 0x4) > 0)
		{
			return;
		}
		// Reward 3 needs at least 10 matches in total, counting wins, ties and losses.
		if (Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numTie + Singleton<sdTeamMgr>.Instance.numLose < 10)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamPvpRewardError"), Color.yellow, 0);
			return;
		}
		sdTeamMsg.notifyGetReward(3);
	}
	
	public void RefreshSelfInfo()
	{
		// Both labels come from sdTeamMgr: rank and points, and for the second also wins and total
		// matches.
		tipLbl.text = string.Format(sdConfDataMgr.Instance().GetShowStr("TeamPvpInfo2"), Singleton<sdTeamMgr>.Instance.m_Rank, Singleton<sdTeamMgr>.Instance.m_PvPPoint);
		tipLbl1.text = string.Format(sdConfDataMgr.Instance().GetShowStr("TeamPvpInfo3"), Singleton<sdTeamMgr>.Instance.m_Rank, Singleton<sdTeamMgr>.Instance.m_PvPPoint, Singleton<sdTeamMgr>.Instance.numWin, Singleton<sdTeamMgr>.Instance.numWin + Singleton<sdTeamMgr>.Instance.numLose + Singleton<sdTeamMgr>.Instance.numTie);
		// The remaining-times label uses iCurTimes of activity 1012. If several entries share that
		// id, the last one wins; if none does, numLbl keeps its old text.
		for (int i = 0; i < sdConfDataMgr.Instance().m_actCenterDB.Count; ++i)
		{
			var item = sdConfDataMgr.Instance().m_actCenterDB[i];
			if (item.iActID == 1012)
			{
				numLbl.text = string.Format(sdConfDataMgr.Instance().GetShowStr("TeamPvpLastTime"), item.iCurTimes);
			}
		}
	}

	#endregion
}
