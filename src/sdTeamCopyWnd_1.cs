/*
 * Drives a team dungeon window with two views: a create view that lists selectable copies, and a
 * team view that shows up to three member slots. It also has an invite list, a random-match
 * countdown and a recruiting chat message. ShowWnd is the entry point. It reads state held by the
 * sdTeamMgr singleton (bInGame, CurSenceId, teamerInfo, CurTeamNum, ticket counts) and refreshes
 * the widgets from it. The copy, teammate and invite rows are pooled objects: a template is cloned
 * only when the pool runs short, and existing entries are refilled on later calls. Button handlers
 * check CurSenceId before calling into sdTeamMgr, and Update counts down the timer while timePanel
 * is active.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using static HeaderProto;

public class sdTeamCopyWnd_1 : MonoBehaviour
{
    /// <summary>
    /// Template for copy icons. Each clone takes its parent, scale and local position, then moves
    /// 330 units right per configuration index.
    /// </summary>
    public GameObject copyItem;
    private sdCopyIcon_1 current;
    /// <summary>
    /// Template row for both the friend and the guild invite lists, cloned 130 units lower per row.
    /// ShowInvite expects its parent to carry a UIDraggablePanel.
    /// </summary>
    public GameObject friItem;
    public GameObject createPanel;
    public GameObject teamPanel;
    public GameObject invitePanel;
    public GameObject timePanel;
    /// <summary>
    /// Shown only when the main character is the first entry of teamerInfo.
    /// </summary>
    public GameObject startBtn;
    /// <summary>
    /// Shows the whole seconds left in lifeTime.
    /// </summary>
    public UILabel timeLbl;
    /// <summary>
    /// Mirrors sdTeamMgr.bRandom; Start, ShowWnd and ConfirmRandom keep it in step.
    /// </summary>
    public GameObject checkItem;
    /// <summary>
    /// Visible only when the player's guild DBID is non-zero.
    /// </summary>
    public GameObject guildbtn;

    public UISprite curCopyName;

    public GameObject chatPos;
    /// <summary>
    /// Holds a not-enough-tickets message in the team view, or empty text when the count suffices.
    /// </summary>
    public UILabel tipLbl;
    public UILabel ticketNum;
    /// <summary>
    /// Shown only when the player holds template item 851 and some other team member is at least 8
    /// levels lower.
    /// </summary>
    public UISprite helpIcon;

    /// <summary>
    /// Found by child path in Awake rather than assigned in the inspector; ShowWnd writes its
    /// sprite name.
    /// </summary>
    private UISprite ticketIcon;

    /// <summary>
    /// Unscaled time of the last sent recruiting message. A value of 0 skips the 30-second cooldown
    /// in SendChat.
    /// </summary>
    private float lastTime;

    private List<sdCopyIcon_1> copyList = new List<sdCopyIcon_1>();

    /// <summary>
    /// ShowWnd indexes slots 0 to 2, so all three entries must be assigned.
    /// </summary>
    public sdTeamerIcon_1[] teamerList = new sdTeamerIcon_1[3];

    /// <summary>
    /// One pool shared by the friend and guild invite lists; rows past the current list are hidden,
    /// not destroyed.
    /// </summary>
    private List<sdFriendIcon> friList = new List<sdFriendIcon>();
    /// <summary>
    /// Seconds left on the random-match countdown. RandomTeam resets it to 60, and Update lowers it
    /// and clamps it at 0.
    /// </summary>
    private float lifeTime = 60.0f;
		private void Awake()
    {
        ticketIcon = transform.FindChild("bg_money/icon_money").GetComponent<UISprite>();
    }

    void OnDestroy()
    {
    }

    public void OnHideWnd()
    {
        sdChatMgr.Instance.OnReturnTownChat();
    }
    public void ShowDesc()
    {
        sdTeamFightDescWnd.Instance.OpenPanel();
    }
        /// <summary>
        /// Does nothing in low-memory mode. Otherwise it loads "Music/" plus the name, tagging the
        /// request "AudioSource" so OnLoadAudio recognises it.
        /// </summary>
        public void PlayAudioSource(string filename)
    {
        if (sdConfDataMgr.Instance().IsLowMemory())
        {
            return;
        }

        string path = "Music/" + filename;
        ResLoadParams param = new ResLoadParams();
        param.info = "AudioSource";
        sdResourceMgr.Instance.LoadResourceImmediately(path, new ResLoadDelegate(this.OnLoadAudio), param);
    }

    /// <summary>
    /// Ignores anything that is not an AudioClip, and does nothing if no object is named
    /// "LevelSound-bgm". If that object has no AudioSource, one is added with linear rolloff and a
    /// huge minimum distance, so it plays at full volume anywhere. Any clip already playing is
    /// stopped and replaced.
    /// </summary>
    protected void OnLoadAudio(ResLoadParams param, Object obj)
    {
        AudioClip audioClip = obj as AudioClip;
        if (audioClip != null)
        {
            if (param.info == "AudioSource")
            {
                GameObject audioSrcBGM = GameObject.Find("LevelSound-bgm");
                if (audioSrcBGM == null)
                {
                    return;
                }
                if (audioSrcBGM.audio == null)
                {
                    AudioSource m_BGM = audioSrcBGM.AddComponent<AudioSource>();
                    m_BGM.rolloffMode = AudioRolloffMode.Linear;
                    m_BGM.minDistance = 100000;
                    m_BGM.loop = false;
                    m_BGM.Stop();
                }

                if (audioSrcBGM.audio)
                {
                    audioSrcBGM.audio.Stop();
                    audioSrcBGM.audio.clip = audioClip;
                    audioSrcBGM.audio.Play();
                }
            }
        }
    }

    /// <summary>
    /// Index 1 shows the create view and index 2 the team view; other values refresh only the
    /// shared parts. checkItem and guildbtn are refreshed before the bInGame check, so they update
    /// even when the method returns early.
    /// </summary>
    public void ShowWnd(int index)
    {
        if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
            PlayAudioSource("$theme00_city_01.ogg");

        checkItem.SetActive(Singleton<sdTeamMgr>.Instance.bRandom);
        if (Singleton<sdGuildManager>.Instance.m_DBID == 0)
        {
            guildbtn.SetActive(false);
        }
        else
        {
            guildbtn.SetActive(true);
        }

        // When already in a game, the flag is cleared on the world map; anywhere else the window
        // stays as it is.
        if (Singleton<sdTeamMgr>.Instance.bInGame)
        {
            if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
                Singleton<sdTeamMgr>.Instance.bInGame = false;
            else
                return;
        }

        // The open animation and the switch to PVE chat happen only when the window is hidden, so
        // a refresh of an open window does not replay them.
        if (!this.gameObject.activeSelf)
        {
            WndAni.ShowWndAni(this.gameObject, true, "w_black", 0.1f);
            sdChatMgr.Instance.OnPveChat();
        }

        // PVE teams show the Ticket count; any other scene type shows m_TeamChallengeTicket with a
        // different sprite.
        if (Singleton<sdTeamMgr>.Instance.CreateTeamType == EDSTeamSceneType.EDSTeamSceneType_PVE)
        {
            ticketIcon.spriteName = "menpiao0";
            ticketNum.text = Singleton<sdTeamMgr>.Instance.Ticket.ToString();
        }
        else
        {
            ticketIcon.spriteName = "zdmenpiao01";
            ticketNum.text = Singleton<sdTeamMgr>.Instance.m_TeamChallengeTicket.ToString();
        }
         
        if (index == 1)
        {
            createPanel.SetActive(true);
            teamPanel.SetActive(false);

            // Keys are parsed as integers to get the copy ids; the Hashtable's enumeration order
            // sets the order of the icons.
            Hashtable copys = sdConfDataMgr.Instance().GetCopyList();
            if (copys == null)
                return;

            int count = copys.Count;
            IDictionaryEnumerator ie = copys.GetEnumerator();
            // Clearing the selection here makes CreateTeam and RandomTeam reply NoTeamSelect until
            // a copy is chosen again.
            Singleton<sdTeamMgr>.Instance.CurSenceId = 0;
            int shown = 0;

            for (int i = 0; i < count; i++)
            {
                ie.MoveNext();
                int codeIndex = int.Parse(ie.Key.ToString());
                sdHashtable info = sdConfDataMgr.Instance().GetCopyInfo(codeIndex);

                // Copies with a non-zero SceneType are skipped, but i still advances, so the x
                // offset can leave gaps.
                bool bTypeOk = (int)info["SceneType"] == 0 ? false : true;
                if (bTypeOk)
                    continue;

                // Icons are created lazily and reused later; a new one is only made when the count
                // of shown icons reaches the list length.
                if (shown == copyList.Count)
                {
                    // For example, a copy found at i = 2 is placed 660 units right of the
                    // template.
                    GameObject newItem = Object.Instantiate(copyItem) as GameObject;
                    newItem.transform.parent = copyItem.transform.parent;
                    newItem.transform.localScale = copyItem.transform.localScale;
                    Vector3 pos = copyItem.transform.localPosition;
                    pos.x += 330 * i;
                    newItem.transform.localPosition = pos;
                    newItem.SetActive(true);
                    // The name uses the loop index, not the count of shown icons.
                    newItem.name = "copy" + i.ToString();

                    sdCopyIcon_1 item = newItem.GetComponent<sdCopyIcon_1>();
                    item.SetInfo(codeIndex);
                    copyList.Add(item);
                }
                else
                {
                    // A reused icon is refilled with the new copy id at its existing position.
                    copyList[shown].SetInfo(codeIndex);
                }
                shown++;
            }
        }
        else if (index == 2)
        {
            createPanel.SetActive(false);
            teamPanel.SetActive(true);
            // The panels are switched before this check, so with no member data the team view
            // opens with stale slots.
            if (Singleton<sdTeamMgr>.Instance.teamerInfo == null)
                return;
            // The random-match button is hidden for Challenge teams.
            if (Singleton<sdTeamMgr>.Instance.CreateTeamType == EDSTeamSceneType.EDSTeamSceneType_Challenge)
            {
                teamPanel.transform.FindChild("btn_random").gameObject.SetActive(false);
            }
            else
            {
                teamPanel.transform.FindChild("btn_random").gameObject.SetActive(true);
            }


            // The current copy's configuration supplies both the name sprite and CostItemCount
            // below.
            sdHashtable info = sdConfDataMgr.Instance().GetCopyInfo(Singleton<sdTeamMgr>.Instance.CurSenceId);
            curCopyName.spriteName = info["Name"].ToString();
            curCopyName.MakePixelPerfect();

            // isGuide becomes true when any member other than the main character is at least 8
            // levels lower. For example, a main character at level 30 and a teammate at level 22
            // give 30 >= 30, so it is true.
            int count = Singleton<sdTeamMgr>.Instance.CurTeamNum;
            bool isGuide = false;
            for (int i = 0; i < count; i++)
            {
                teamerList[i].SetInfo(Singleton<sdTeamMgr>.Instance.teamerInfo[i]);

                if (Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_DBID != Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID && Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level >= Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_Level + 8)
                {
                    isGuide = true;
                }
            }

            if (Singleton<sdGameItemMgr>.Instance.GetItemCountByTemplateID(851) > 0 && isGuide)
                helpIcon.gameObject.SetActive(true);
            else
                helpIcon.gameObject.SetActive(false);

            // count starts at CurTeamNum here, so only the unused slots up to three are cleared
            // with null.
            for (; count < 3; count++)
            {
                teamerList[count].SetInfo(null);
            }
            
            if (count > 0 && Singleton<sdTeamMgr>.Instance.teamerInfo[0].m_BaseInfo.m_DBID == Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID)
            {
                startBtn.SetActive(true);
            }
            else
            {
                startBtn.SetActive(false);
            }

            // For example, if CostItemCount is 2 and a PVE Ticket count is 1, the tip shows
            // NoTicket1; with 2 or more, the tip is cleared.
            int needCount = int.Parse(info["CostItemCount"].ToString());
            if (Singleton<sdTeamMgr>.Instance.CreateTeamType == EDSTeamSceneType.EDSTeamSceneType_PVE)
            {
                if (Singleton<sdTeamMgr>.Instance.Ticket < needCount)
                {
                    tipLbl.text = sdConfDataMgr.Instance().GetShowStr("NoTicket1");
                }
                else
                {
                    tipLbl.text = string.Empty;
                }
            }
            else
            {
                if (Singleton<sdTeamMgr>.Instance.m_TeamChallengeTicket < needCount)
                {
                    tipLbl.text = sdConfDataMgr.Instance().GetShowStr("NoTicket2");
                }
                else
                {
                    tipLbl.text = string.Empty;
                }
            }
        }
    }

    private void LoadChat(ResLoadParams param, Object obj)
    {
    }

    /// <summary>
    /// Sets the same checkbox and guild button state as ShowWnd, so they are right before ShowWnd
    /// is ever called.
    /// </summary>
    private void Start()
    {
        checkItem.SetActive(Singleton<sdTeamMgr>.Instance.bRandom);
        if (Singleton<sdGuildManager>.Instance.m_DBID == 0)
        {
            guildbtn.SetActive(false);
        }
        else
        {
            guildbtn.SetActive(true);
        }
    }

    public void OnShowFriInvite()
    {
        ShowInvite(0);
    }

    /// <summary>
    /// Only sends the guild detail request. The guild list itself is drawn by ShowInvite with a
    /// non-zero type.
    /// </summary>
    public void OnShowGuildInvite()
    {
        sdGuildMsg.Send_CSID_GUILD_DETAIL_REQ();
    }

    /// <summary>
    /// Sorts by level, highest first, then by power, highest first. Both are stored as strings, so
    /// int.Parse throws on non-numeric text. For example, levels 40 and 35 return -1, which puts
    /// the level-40 friend ahead.
    /// </summary>
    static int OnSortFriend(sdFriend item, sdFriend compare)
    {
        int itemLv = int.Parse(item.level);
        int compareLv = int.Parse(compare.level);
        if (itemLv > compareLv)
        {
            return -1;
        }
        else if (itemLv < compareLv)
        {
            return 1;
        }

        int itemPw = int.Parse(item.power);
        int comparePw = int.Parse(compare.power);
        if (itemPw > comparePw)
        {
            return -1;
        }
        else if (itemPw < comparePw)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Same order as OnSortGuild's friend counterpart, but on numeric fields: level first, then
    /// attack, both descending.
    /// </summary>
    static int OnSortGuild(stGuildMember item, stGuildMember compare)
    {
        if (item.level > compare.level)
        {
            return -1;
        }
        else if (item.level < compare.level)
        {
            return 1;
        }

        if (item.attack > compare.attack)
        {
            return -1;
        }
        else if (item.attack < compare.attack)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Type 0 lists online friends; any other value lists online guild members. Both fill the
    /// shared friList rows. The list's scroll position is then reset and invitePanel is shown.
    /// </summary>
    public void ShowInvite(int type)
    {
        if (type == 0)
        {
            List<sdFriend> friends = Singleton<sdFriendMgr>.Instance.GetOnlineFriends();
            // With no friend list, every row is hidden and invitePanel is left as it was.
            if (friends == null)
            {
                int totleC = friList.Count;
                for (int i = 0; i < totleC; i++)
                {
                    friList[i].gameObject.SetActive(false);
                }
                return;
            }

            // Friends already on the team are removed, looked up by member DBID as a string.
            for (int i = 0; i < Singleton<sdTeamMgr>.Instance.CurTeamNum; i++)
            {
                sdFriend f = Singleton<sdFriendMgr>.Instance.GetFriend((Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_DBID.ToString()));
                if (f != null)
                {
                    friends.Remove(f);
                }
            }
            friends.Sort(OnSortFriend);

            int count = friends.Count;
            // The enumerator moves in step with j, so row j shows the j-th sorted friend.
            List<sdFriend>.Enumerator ie = friends.GetEnumerator();
            int j = 0;
            for (; j < count; j++)
            {
                ie.MoveNext();

                if (j == friList.Count)
                {
                    GameObject newItem = Object.Instantiate(friItem) as GameObject;
                    newItem.transform.parent = friItem.transform.parent;
                    newItem.transform.localScale = friItem.transform.localScale;
                    Vector3 pos = friItem.transform.localPosition;
                    pos.y -= 130 * j;
                    newItem.transform.localPosition = pos;
                    newItem.SetActive(true);

                    sdFriendIcon item = newItem.GetComponent<sdFriendIcon>();
                    item.SetInfo(ie.Current);
                    friList.Add(item);
                }
                else
                {
                    friList[j].SetInfo(ie.Current);
                }
                friList[j].gameObject.SetActive(true);
            }

            // Rows left over from a longer earlier list are hidden.
            for (; j < friList.Count; j++)
            {
                friList[j].gameObject.SetActive(false);
            }

        }
        else
        {
            // Only members whose bOnline equals 1 are kept.
            List<stGuildMember> members = new List<stGuildMember>();
            foreach (stGuildMember item in Singleton<sdGuildManager>.Instance.m_memberList)
            {
                if (item.bOnline == 1)
                {
                    members.Add(item);
                }
            }

            members.Sort(OnSortGuild);

            if (members == null)
            {
                int totleC = friList.Count;
                for (int i = 0; i < totleC; i++)
                {
                    friList[i].gameObject.SetActive(false);
                }
                return;
            }

            // The loop makes at most Count - 1 rows.
            int count = members.Count-1;
            List<stGuildMember>.Enumerator ie = members.GetEnumerator();
            int j = 0;
            bool hasData = true;
            
            for (; j < count; j++)
            {
                ie.MoveNext();

                // The main character, and then a current teammate, are each stepped over by one
                // extra MoveNext; running off the end stops the loop. For example, with members
                // [me, A, B], count is 2. At j = 0 the enumerator skips me and row 0 shows A. At j
                // = 1 it moves to B, which fills row 1.
                if (ie.Current.RoleID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
                {
                    if (!ie.MoveNext())
                    {
                        hasData = false;
                    }
                }

                for (int i = 0 ; i < Singleton<sdTeamMgr>.Instance.CurTeamNum; i++)
                {
                    if (ie.Current.RoleID == Singleton<sdTeamMgr>.Instance.teamerInfo[i].m_BaseInfo.m_DBID)
                    {
                        if (!ie.MoveNext())
                        {
                            hasData = false;
                        }
                        break;
                    }
                }

                if (!hasData)
                {
                    break;
                }

                if (j == friList.Count)
                {
                    GameObject newItem = Object.Instantiate(friItem) as GameObject;
                    newItem.transform.parent = friItem.transform.parent;
                    newItem.transform.localScale = friItem.transform.localScale;
                    Vector3 pos = friItem.transform.localPosition;
                    pos.y -= 130 * j;
                    newItem.transform.localPosition = pos;
                    newItem.SetActive(true);

                    sdFriendIcon item = newItem.GetComponent<sdFriendIcon>();
                    // Each guild member is copied into an sdFriend so the friend row icon can show
                    // it, with level and attack turned into strings.
                    sdFriend sf = new sdFriend();
                    sf.name = ie.Current.name;
                    sf.level = ie.Current.level.ToString();
                    sf.job = ie.Current.job;
                    sf.power = ie.Current.attack.ToString();
                    sf.gender = ie.Current.gender;
                    sf.color = ie.Current.color;
                    sf.hairStyle = ie.Current.hairStyle;
                    sf.isOnline = ie.Current.bOnline == 1 ? true : false;
                    item.SetInfo(sf);
                    friList.Add(item);
                }
                else
                {
                    sdFriend sf = new sdFriend();
                    sf.name = ie.Current.name;
                    sf.level = ie.Current.level.ToString();
                    sf.job = ie.Current.baseJob;
                    sf.power = ie.Current.attack.ToString();
                    sf.gender = ie.Current.gender;
                    sf.color = ie.Current.color;
                    sf.hairStyle = ie.Current.hairStyle;
                    sf.isOnline = ie.Current.bOnline == 1 ? true : false;
                    friList[j].SetInfo(sf);
                }
                friList[j].gameObject.SetActive(true);
            }

            for (; j < friList.Count; j++)
            {
                friList[j].gameObject.SetActive(false);
            }
        }

        // Resets the scroll position of the row container so the list starts from the top.
        friItem.transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
        invitePanel.SetActive(true);
    }

    public void CloseInvite()
    {
        invitePanel.SetActive(false);
    }

    /// <summary>
    /// Records the icon and marks only that icon as selected; every other pooled icon is cleared.
    /// </summary>
    public void Select(sdCopyIcon_1 icon)
    {
        current = icon;

        int count = copyList.Count;
        for (int i = 0; i < count; i++)
        {
            sdCopyIcon_1 copy = copyList[i];
            copy.SetSelected(copy == icon);
        }
    }

    public void OpenTeamChallengeWnd()
    {
        Singleton<sdUICharacter>.Instance.showTeamChallengeWnd(true);
    }

    /// <summary>
    /// A CurSenceId of 0 means no copy is chosen, and -1 means the level limit blocks it; either
    /// shows a yellow message. Any other id creates a PVE team.
    /// </summary>
    public void CreateTeam()
    {
        if (Singleton<sdTeamMgr>.Instance.CurSenceId == 0)
        {
            sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoTeamSelect"), Color.yellow);
            return;
        }

        if (Singleton<sdTeamMgr>.Instance.CurSenceId == -1)
        {
            sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("LevelLimit"), Color.yellow);
            return;
        }

        Singleton<sdTeamMgr>.Instance.CreateTeam(Singleton<sdTeamMgr>.Instance.CurSenceId, EDSTeamType.DSTEAM_TYPE_PVE);
    }

    /// <summary>
    /// Uses the same guards as CreateTeam, then starts matching and restarts the 60-second
    /// countdown display.
    /// </summary>
    public void RandomTeam()
    {
        if (Singleton<sdTeamMgr>.Instance.CurSenceId == 0)
        {
            sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoTeamSelect"), Color.yellow);
            return;
        }

        if (Singleton<sdTeamMgr>.Instance.CurSenceId == -1)
        {
            sdUICharacter.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("LevelLimit"), Color.yellow);
            return;
        }

        Singleton<sdTeamMgr>.Instance.RandomTeam();
        lifeTime = 60.0f;
        timePanel.SetActive(true);
    }

    /// <summary>
    /// Flips sdTeamMgr.bRandom and updates the checkbox to match.
    /// </summary>
    void ConfirmRandom()
    {
        Singleton<sdTeamMgr>.Instance.bRandom = !Singleton<sdTeamMgr>.Instance.bRandom;
        checkItem.SetActive(Singleton<sdTeamMgr>.Instance.bRandom);
    }

    /// <summary>
    /// Turning random fill on first asks through an OK/cancel dialog with ConfirmRandom as the OK
    /// action; turning it off happens at once.
    /// </summary>
    public void RandomInTeam()
    {
        if (!Singleton<sdTeamMgr>.Instance.bRandom)
        {
            sdUICharacter.Instance.ShowOkCanelMsg(sdConfDataMgr.Instance().GetShowStr("RandomMsg"), ConfirmRandom, null, 0, -710);
        }
        else
        {
            ConfirmRandom();
        }
    }

    /// <summary>
    /// With random fill on, this asks sdTeamMgr to fill the team at random instead of starting with
    /// the current team id.
    /// </summary>
    public void BeginGame()
    {
        if (Singleton<sdTeamMgr>.Instance.bRandom)
        {
            Singleton<sdTeamMgr>.Instance.RandomInTeam();
        }
        else
        {
            Singleton<sdTeamMgr>.Instance.BeginGame(Singleton<sdTeamMgr>.Instance.CurSenceId, Singleton<sdTeamMgr>.Instance.CurTeamId, EDSTeamType.DSTEAM_TYPE_PVE);
        }
    }

    /// <summary>
    /// Hides the window and restores town chat; outside the world map it also jumps there.
    /// </summary>
    public void OnClose()
    {
        sdUICharacter.Instance.HideTeamCopyWnd(true);
        sdChatMgr.Instance.OnReturnTownChat();
        if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
            sdUICharacter.JumpToWorldMap();

    }

    /// <summary>
    /// Hides the window only outside the world map, but always leaves the team.
    /// </summary>
    public void OnCloseTeam()
    {
        if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
            sdUICharacter.Instance.HideTeamCopyWnd(true);

        Singleton<sdTeamMgr>.Instance.LeaveTeam();
    }

    /// <summary>
    /// Stops waiting and hides the countdown; lifeTime keeps its value until RandomTeam resets it.
    /// </summary>
    public void OnLeaveWait()
    {
        Singleton<sdTeamMgr>.Instance.LeaveWait();
        timePanel.SetActive(false);
    }

    /// <summary>
    /// Enforces a 30-second cooldown on unscaled time. For example, with lastTime 100 and now 112,
    /// it shows 18 seconds remaining and sends nothing.
    /// </summary>
    public void SendChat()
    {
        if (lastTime != 0 && Time.unscaledTime - lastTime < 30)
        {
            sdUICharacter.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("ChatTime"), (int)(30 - (Time.unscaledTime - lastTime))), Color.yellow);
            return;
        }

        string levelName = string.Empty;
        // Looks up the display name for CurLevelId; it stays empty if no level matches.
        for (int i = 0; i < sdLevelInfo.levelInfos.Length; i++)
        {
            if (sdLevelInfo.levelInfos[i].ID == Singleton<sdTeamMgr>.Instance.CurLevelId)
            {
                levelName = sdLevelInfo.levelInfos[i].ShowName;
                break;
            }
           
        }
       string chat_text = string.Format(sdConfDataMgr.Instance().GetShowStr("WorldInvitInfo2"),
           Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Name,levelName,
           Singleton<sdTeamMgr>.Instance.CurLimitLv);

       // Challenge teams replace the text with a format that uses the main character's name and
       // level instead of the level name and limit.
       if (Singleton<sdTeamMgr>.Instance.CreateTeamType == EDSTeamSceneType.EDSTeamSceneType_Challenge)
       {

           chat_text = string.Format(sdConfDataMgr.Instance().GetShowStr("WorldInvitInfo3"),
           Singleton<sdGlobalDatabase>.Instance.mainChar.Property.Name,
           Singleton<sdGlobalDatabase>.Instance.mainChar.Level);
       }


       // Wraps the text in underline markup tags.
       chat_text = string.Format("[u]{0}[/u]", chat_text);
       // The data string is "0" followed by the team id; for example, team 57 gives "057".
       sdChatMgr.Instance.MainCharSendChat(EChatType.CHAT_TYPE_APPLYTEAM, chat_text, EChatDataType.CHAT_DATA_TYPE_TEAM, 0.ToString() + Singleton<sdTeamMgr>.Instance.CurTeamId.ToString(),string.Empty);
        // Updated only after a send, so a blocked attempt does not restart the cooldown.
        lastTime = Time.unscaledTime;
    }

    void Update()
    {
        // Counts down only while the countdown panel is active. The label truncates to whole
        // seconds, so 59.4 shows as "59".
        if (timePanel.active)
        {
            lifeTime -= Time.unscaledDeltaTime;
            if (lifeTime < 0)
            {
                lifeTime = 0;
            }
            timeLbl.text = ((int)lifeTime).ToString();
        }
    }

    public void ShowChat()
    {
    }
}
