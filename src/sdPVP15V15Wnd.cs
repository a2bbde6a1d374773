using System.Collections.Generic;
using System.Text;
using static CliProto;
using static HeaderProto;
using UnityEngine;

/// <summary>
/// Main window of the 15-versus-15 mode. Awake caches child objects by fixed hierarchy paths, so
/// renaming a child in the prefab breaks FindChild and throws on the .gameObject access.
/// </summary>
public class sdPVP15V15Wnd : MonoBehaviour
{
	private GameObject mainPanel;

	private GameObject matchPanel;

	private GameObject introducePanel;

	public GameObject chatPos;

	private UILabel roleInfo;

	private UISprite job;

	private sdScoreShow score;

	private GameObject m_avatar;

	private List<sdFriendIcon> friList = new List<sdFriendIcon>();

	private GameObject reward1;

	private GameObject reward2;

	private GameObject reward3;

	private GameObject reward4;

	private UILabel myScore;

	private UILabel myRank;

	private GameObject rankMainPanel;

	private GameObject noRankShowPanel;

	private GameObject rankPanel;

	private GameObject copyitem;

	public GameObject friItem;

	public GameObject invitePanel;

	private int buyIndex = -1;

	private int buyCost = -1;

	/// <summary>
	/// Starts at -30 so the first guild invite after load passes the 30-second gap check at once,
	/// even when Time.unscaledTime is still near zero.
	/// </summary>
	private float m_lastNotifyTime = -30f;

	private void Awake()
	{
		mainPanel = base.transform.FindChild("mainPanel").gameObject;
		chatPos = base.transform.FindChild("mainPanel/chatpos").gameObject;
		matchPanel = base.transform.FindChild("waitPanel").gameObject;
		introducePanel = base.transform.FindChild("introduceWnd").gameObject;
		roleInfo = base.transform.FindChild("mainPanel/leftFrame/avatar0").GetComponent<sdTeamerIcon_1>().roleInfo;
		job = base.transform.FindChild("mainPanel/leftFrame/avatar0").GetComponent<sdTeamerIcon_1>().job;
		score = base.transform.FindChild("mainPanel/leftFrame/avatar0").GetComponent<sdTeamerIcon_1>().score;
		m_avatar = base.transform.FindChild("mainPanel/leftFrame/avatar0/avatarPic").gameObject;
		myScore = base.transform.FindChild("mainPanel/leftFrame/myscore").GetComponent<UILabel>();
		myRank = base.transform.FindChild("mainPanel/leftFrame/myrank").GetComponent<UILabel>();
		GameObject gameObject = base.transform.FindChild("mainPanel/BackGround/close_copy").gameObject;
		UIEventListener uIEventListener = UIEventListener.Get(gameObject);
		uIEventListener.onClick = CloseMainWnd;
		reward1 = base.transform.FindChild("mainPanel/rewardPanel/rewardbox0").gameObject;
		UIEventListener uIEventListener2 = UIEventListener.Get(reward1);
		uIEventListener2.onClick = OnReward1;
		reward2 = base.transform.FindChild("mainPanel/rewardPanel/rewardbox1").gameObject;
		UIEventListener uIEventListener3 = UIEventListener.Get(reward2);
		uIEventListener3.onClick = OnReward2;
		reward3 = base.transform.FindChild("mainPanel/rewardPanel/rewardbox2").gameObject;
		UIEventListener uIEventListener4 = UIEventListener.Get(reward3);
		uIEventListener4.onClick = OnReward3;
		reward4 = base.transform.FindChild("mainPanel/rewardPanel/rewardbox3").gameObject;
		UIEventListener uIEventListener5 = UIEventListener.Get(reward4);
		uIEventListener5.onClick = OnReward4;
		GameObject gameObject2 = base.transform.FindChild("mainPanel/btn_reward").gameObject;
		UIEventListener uIEventListener6 = UIEventListener.Get(gameObject2);
		uIEventListener6.onClick = ShowRewardView;
		rankMainPanel = base.transform.FindChild("mainPanel/rankPanel").gameObject;
		noRankShowPanel = base.transform.FindChild("mainPanel/noRankPanel").gameObject;
		rankPanel = base.transform.FindChild("mainPanel/rankPanel/panel").gameObject;
		// The first rank row is a hidden template. Rows that are missing are cloned from it, and
		// item0 is also reused as the first visible row.
		copyitem = rankPanel.transform.FindChild("item0").gameObject;
		copyitem.SetActive(false);
		friItem = base.transform.FindChild("InviteWnd/dragpanel/item").gameObject;
		invitePanel = base.transform.FindChild("InviteWnd").gameObject;
		GameObject gameObject3 = base.transform.FindChild("mainPanel/leftFrame/ButtonApply").gameObject;
		UIEventListener uIEventListener7 = UIEventListener.Get(gameObject3);
		uIEventListener7.onClick = ClickStart;
		GameObject gameObject4 = base.transform.FindChild("mainPanel/btn_guild").gameObject;
		UIEventListener uIEventListener8 = UIEventListener.Get(gameObject4);
		uIEventListener8.onClick = Invite_Click;
		GameObject gameObject5 = base.transform.FindChild("mainPanel/btn_invite").gameObject;
		UIEventListener uIEventListener9 = UIEventListener.Get(gameObject5);
		uIEventListener9.onClick = ShowInvite;
		GameObject gameObject6 = base.transform.FindChild("mainPanel/btn_introduce").gameObject;
		UIEventListener uIEventListener10 = UIEventListener.Get(gameObject6);
		uIEventListener10.onClick = ShowIntroduce;
		GameObject gameObject7 = base.transform.FindChild("InviteWnd/btn_close").gameObject;
		UIEventListener uIEventListener11 = UIEventListener.Get(gameObject7);
		uIEventListener11.onClick = CloseInvite;
		GameObject gameObject8 = base.transform.FindChild("waitPanel/btn/close_invite").gameObject;
		UIEventListener uIEventListener12 = UIEventListener.Get(gameObject8);
		uIEventListener12.onClick = OnCloseWaitingPanel;
		GameObject gameObject9 = base.transform.FindChild("introduceWnd/PopwndFrame/frame1/close_copy").gameObject;
		UIEventListener uIEventListener13 = UIEventListener.Get(gameObject9);
		uIEventListener13.onClick = CloseIntroduce;
		GameObject gameObject10 = base.transform.FindChild("mainPanel/leftFrame/buffBtn0").gameObject;
		UIEventListener uIEventListener14 = UIEventListener.Get(gameObject10);
		uIEventListener14.onClick = ClickBuff0;
		GameObject gameObject11 = base.transform.FindChild("mainPanel/leftFrame/buffBtn1").gameObject;
		UIEventListener uIEventListener15 = UIEventListener.Get(gameObject11);
		uIEventListener15.onClick = ClickBuff1;
		GameObject gameObject12 = base.transform.FindChild("mainPanel/leftFrame/buffBtn2").gameObject;
		UIEventListener uIEventListener16 = UIEventListener.Get(gameObject12);
		uIEventListener16.onClick = ClickBuff2;
	}

	private void OnCloseWaitingPanel(GameObject go)
	{
		sdPVP15V15Msg.Send_CS_15V15_CANCEL_REQ();
	}

	public void OpenMatchPanel()
	{
		matchPanel.SetActive(true);
	}

	public void CloseMatchPanel()
	{
		matchPanel.SetActive(false);
	}

	private void ShowIntroduce(GameObject go)
	{
		introducePanel.SetActive(true);
	}

	private void CloseIntroduce(GameObject go)
	{
		introducePanel.SetActive(false);
	}

	private void ClickBuff0(GameObject go)
	{
		int costNum = 0;
		// GetBuffTid fills costNum by ref, so the cost shown in the prompt is the one paired with
		// that buff index.
		if (Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Contains(Singleton<sdPVP15V15Mgr>.Instance.GetBuffTid(0, ref costNum)))
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("已購買過此增益", MSGCOLOR.Yellow);
			return;
		}
		// buyIndex and buyCost hold the pending purchase until the confirm callback runs. A later
		// click on another buff overwrites them before confirmation.
		buyIndex = 0;
		buyCost = costNum;
		Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否花費 " + costNum + " 鑽石購買？", confirmBuy, null, 0, -710f);
	}

	/// <summary>
	/// Runs when the player confirms the purchase. The diamond check uses the cost stored at click
	/// time, but the buff id is looked up again from buyIndex. The costNum returned by that second
	/// lookup is ignored.
	/// </summary>
	private void confirmBuy()
	{
		int costNum = 0;
		sdPlayerProperty sdPlayerProperty2 = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
		uint cash = sdPlayerProperty2.Cash;
		// The comparison is done as long because it mixes uint and int. A buyCost left at -1
		// therefore always passes.
		if (cash >= buyCost)
		{
			sdPVP15V15Msg.notifyBuyBuff(Singleton<sdPVP15V15Mgr>.Instance.GetBuffTid(buyIndex, ref costNum));
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("流通鑽不足", MSGCOLOR.Yellow);
		}
	}

	private void ClickBuff1(GameObject go)
	{
		int costNum = 0;
		if (Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Contains(Singleton<sdPVP15V15Mgr>.Instance.GetBuffTid(1, ref costNum)))
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("已購買過此增益", MSGCOLOR.Yellow);
			return;
		}
		buyIndex = 1;
		buyCost = costNum;
		Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否花費 " + costNum + " 鑽石購買？", confirmBuy, null, 0, -710f);
	}

	private void ClickBuff2(GameObject go)
	{
		int costNum = 0;
		if (Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Contains(Singleton<sdPVP15V15Mgr>.Instance.GetBuffTid(2, ref costNum)))
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("已購買過此增益", MSGCOLOR.Yellow);
		}
		else if (Singleton<sdPVP15V15Mgr>.Instance.numWin + Singleton<sdPVP15V15Mgr>.Instance.numTie + Singleton<sdPVP15V15Mgr>.Instance.numLose >= 5)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("此次戰鬥已無獎勵", MSGCOLOR.Yellow);
		}
		else
		{
			buyIndex = 2;
			buyCost = costNum;
			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否花費 " + costNum + " 鑽石購買？", confirmBuy, null, 0, -710f);
		}
	}

	/// <summary>
	/// First resets all three buff buttons to full colour, then greys the ones already bought. The
	/// reset is needed because a refresh can run after the bought list has changed.
	/// </summary>
	public void CheckBuffIcon()
	{
		for (int i = 0; i < 3; i++)
		{
			UISprite component = base.transform.FindChild("mainPanel/leftFrame/buffBtn" + i + "/Background").GetComponent<UISprite>();
			component.color = new Color(1f, 1f, 1f, 1f);
		}
		if (Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Count != 0)
		{
			int costNum = 0;
			for (int j = 0; j < Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Count; j++)
			{
				// buffIndex must be 0 to 2 to match a button. For any other value FindChild
				// returns null, and GetComponent on it throws before the null check on component2
				// is reached.
				int buffIndex = Singleton<sdPVP15V15Mgr>.Instance.GetBuffIndex(Singleton<sdPVP15V15Mgr>.Instance.buyBuffs[j], ref costNum);
				UISprite component2 = base.transform.FindChild("mainPanel/leftFrame/buffBtn" + buffIndex + "/Background").GetComponent<UISprite>();
				if (component2 != null)
				{
					component2.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				}
			}
		}
	}

	private void Start()
	{
		SetAvatar(sdGameLevel.instance.avatarTexture);
	}

	/// <summary>
	/// Order matters here. CurSenceId has to be set before CreateTeam, which reads it. The rank
	/// request asks for 10 entries starting at 0, and its answer comes back later in OnRoleRankAck.
	/// </summary>
	public void RefreshWnd()
	{
		Singleton<sdChatMgr>.Instance.OnPVP15V15Chat();
		ShowRoleInfo();
		RefreshReward();
		CloseMatchPanel();
		CloseIntroduce(base.gameObject);
		CheckBuffIcon();
		Singleton<sdTeamMgr>.Instance.CurSenceId = Singleton<sdPVP15V15Mgr>.Instance.m_15V15SceneID;
		sdRankLisrMsg.Send_CS_ROLE_RANK_REQ(Singleton<sdGlobalDatabase>.Instance.mainChar.DBID, 10, 0);
		Singleton<sdTeamMgr>.Instance.CreateTeam(Singleton<sdTeamMgr>.Instance.CurSenceId, EDSTeamType.DSTEAM_TYPE_PVP15V15);
		sdTeamMsg.notifyAddTeam(0uL, EDSTeamType.DSTEAM_TYPE_PVP15V15);
		ShowAvatarInfo();
	}

	private void ShowAvatarInfo()
	{
		roleInfo.color = sdConfDataMgr.Instance().GetMilitaryColor(Singleton<sdGlobalDatabase>.Instance.mainChar.MilitaryLevel);
		roleInfo.text = Singleton<sdGlobalDatabase>.Instance.mainChar.Name + " Lv." + Singleton<sdGlobalDatabase>.Instance.mainChar.Level;
		int job2 = Singleton<sdGlobalDatabase>.Instance.mainChar.Job;
		sdConfDataMgr.Instance().LoadJobAtlas(job2, job);
		job.spriteName = sdConfDataMgr.Instance().GetJobIcon(job2);
		score.ShowScore(((sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property).TotalAttack);
	}

	public void SetAvatar(RenderTexture material)
	{
		if (m_avatar != null)
		{
			m_avatar.GetComponent<UITexture>().mainTexture = material;
		}
	}

	private void CloseMainWnd(GameObject go)
	{
		Singleton<sdUICharacter>.Instance.HidePVP15V15Wnd();
		if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
		{
			sdUICharacter.JumpToWorldMap();
		}
	}

	private void ClickStart(GameObject go)
	{
		sdPVP15V15Msg.Send_CS_15V15_APPLY_REQ();
	}

	private void ShowRewardView(GameObject go)
	{
		Singleton<sdUICharacter>.Instance.ShowPVP15V15Rewards(true);
	}

	/// <summary>
	/// rewardFlag is a bitmask of rewards already claimed: bit 1 is the first win, bit 2 is five
	/// wins, bit 4 is ten matches played, and bit 8 is 100 kills. The red point shows only when a
	/// reward is unclaimed and its threshold has been met.
	/// </summary>
	public void RefreshReward()
	{
		reward1.transform.FindChild("end").gameObject.SetActive((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 1) > 0);
		reward1.transform.FindChild("RedPoint").gameObject.SetActive((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 1) == 0 && Singleton<sdPVP15V15Mgr>.Instance.numWin >= 1);
		reward2.transform.FindChild("end").gameObject.SetActive((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 2) > 0);
		reward2.transform.FindChild("RedPoint").gameObject.SetActive((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 2) == 0 && Singleton<sdPVP15V15Mgr>.Instance.numWin >= 5);
		reward3.transform.FindChild("end").gameObject.SetActive((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 4) > 0);
		reward3.transform.FindChild("RedPoint").gameObject.SetActive((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 4) == 0 && Singleton<sdPVP15V15Mgr>.Instance.numWin + Singleton<sdPVP15V15Mgr>.Instance.numTie + Singleton<sdPVP15V15Mgr>.Instance.numLose >= 10);
		reward4.transform.FindChild("end").gameObject.SetActive((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 8) > 0);
		reward4.transform.FindChild("RedPoint").gameObject.SetActive((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 8) == 0 && Singleton<sdPVP15V15Mgr>.Instance.numKill >= 100);
	}

	private void OnReward1(GameObject go)
	{
		// Clicking a reward that is already claimed does nothing. The server decides the grant;
		// this code only blocks requests that clearly do not qualify.
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 1) <= 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numWin < 1)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamPvpRewardError"), Color.yellow);
			}
			else
			{
				sdPVP15V15Msg.notifyBattleReward(1u);
			}
		}
	}

	private void OnReward2(GameObject go)
	{
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 2) <= 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numWin < 5)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamPvpRewardError"), Color.yellow);
			}
			else
			{
				sdPVP15V15Msg.notifyBattleReward(2u);
			}
		}
	}

	private void OnReward3(GameObject go)
	{
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 4) <= 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numWin + Singleton<sdPVP15V15Mgr>.Instance.numTie + Singleton<sdPVP15V15Mgr>.Instance.numLose < 10)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamPvpRewardError"), Color.yellow);
			}
			else
			{
				sdPVP15V15Msg.notifyBattleReward(3u);
			}
		}
	}

	private void OnReward4(GameObject go)
	{
		if ((Singleton<sdPVP15V15Mgr>.Instance.rewardFlag & 8) <= 0)
		{
			if (Singleton<sdPVP15V15Mgr>.Instance.numKill < 100)
			{
				Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("TeamPvpRewardError"), Color.yellow);
			}
			else
			{
				sdPVP15V15Msg.notifyBattleReward(4u);
			}
		}
	}

	/// <summary>
	/// Ignores the answer if the window has not been set up yet. netMsg is used without a guard in
	/// the loop, so the null branch above only switches panels before the loop throws.
	/// </summary>
	public void OnRoleRankAck(SC_ROLE_RANK_ACK netMsg)
	{
		if (rankPanel == null)
		{
			return;
		}
		Singleton<sdPVP15V15Mgr>.Instance.rankList = netMsg;
		if (Singleton<sdPVP15V15Mgr>.Instance.rankList != null)
		{
			rankMainPanel.SetActive(true);
			noRankShowPanel.SetActive(false);
		}
		else
		{
			rankMainPanel.SetActive(false);
			noRankShowPanel.SetActive(true);
		}
		// Read before the loop, so it counts only rows that existed beforehand. Rows created in
		// this pass are never hidden by the cleanup loop at the end.
		int childCount = rankPanel.transform.childCount;
		int i;
		for (i = 0; i < netMsg.m_Ack.m_RankCount; i++)
		{
			SRankRole sRankRole = netMsg.m_Ack.m_Rank[i];
			GameObject gameObject = null;
			Transform transform = rankPanel.transform.FindChild("item" + i);
			if (transform != null)
			{
				gameObject = transform.gameObject;
			}
			else
			{
				gameObject = Object.Instantiate(copyitem) as GameObject;
				gameObject.name = "item" + i;
				gameObject.transform.parent = rankPanel.transform;
				gameObject.transform.localScale = Vector3.one;
				// Each cloned row sits 100 units below the template per index. For example, item3
				// is placed at the template's y minus 300.
				gameObject.transform.localPosition = new Vector3(copyitem.transform.localPosition.x, copyitem.transform.localPosition.y - i * 100, copyitem.transform.localPosition.z);
				gameObject.transform.localRotation = Quaternion.identity;
			}
			gameObject.SetActive(true);
			GameObject gameObject2 = gameObject.transform.FindChild("Sprite_rank").gameObject;
			GameObject gameObject3 = gameObject.transform.FindChild("ranking").gameObject;
			gameObject2.SetActive(true);
			UISprite component = gameObject2.GetComponent<UISprite>();
			// Only the top three ranks get a medal sprite. From the fourth rank on, the sprite is
			// hidden and only the number label shows.
			if (i == 0)
			{
				component.spriteName = "h";
			}
			else if (i == 1)
			{
				component.spriteName = "hu";
			}
			else if (i == 2)
			{
				component.spriteName = "l";
			}
			else
			{
				gameObject2.SetActive(false);
			}
			gameObject3.SetActive(true);
			UILabel component2 = gameObject3.GetComponent<UILabel>();
			component2.text = (i + 1).ToString();
			UILabel component3 = gameObject.transform.FindChild("name").GetComponent<UILabel>();
			component3.color = sdConfDataMgr.Instance().GetMilitaryColor(sRankRole.m_RoleInfo.m_BaseInfo.m_MilitaryLevel);
			component3.text = Encoding.UTF8.GetString(sRankRole.m_RoleInfo.m_BaseInfo.m_Name);
			UILabel component4 = gameObject.transform.FindChild("pkvalue").GetComponent<UILabel>();
			GameObject gameObject4 = gameObject.transform.FindChild("btn_ranklist_view").gameObject;
			UILabel component5 = gameObject.transform.FindChild("pvLv").GetComponent<UILabel>();
			// Shown as wins over total matches. For example, 7 wins, 1 tie and 2 losses displays
			// as "7/10".
			component5.text = $"{sRankRole.m_RoleInfo.m_V15V15Info.m_Win}/{sRankRole.m_RoleInfo.m_V15V15Info.m_Win + sRankRole.m_RoleInfo.m_V15V15Info.m_Tie + sRankRole.m_RoleInfo.m_V15V15Info.m_Lose}";
			gameObject4.SetActive(false);
			string professionText = sdConfDataMgr.Instance().GetProfessionText(sRankRole.m_RoleInfo.m_BaseInfo.m_Job);
			UISprite component6 = gameObject.transform.FindChild("Sprite_profession").GetComponent<UISprite>();
			UIAtlas atlas = sdConfDataMgr.Instance().GetAtlas(sRankRole.m_RoleInfo.m_BaseInfo.m_Job.ToString());
			component6.enabled = true;
			component4.text = sRankRole.m_RoleInfo.m_V15V15Info.m_Point.ToString();
			gameObject.GetComponent<sdDualRankItem>().SetDBID(sRankRole.m_RoleInfo.m_BaseInfo.m_DBID);
			if (component6.enabled)
			{
				if (atlas != null)
				{
					component6.atlas = atlas;
				}
				else
				{
					// When the job atlas is not loaded yet, it is loaded onto the row's sprite and the
					// sprite name is still set.
					JobAtlasInfo jobAtlasInfo = new JobAtlasInfo();
					jobAtlasInfo.jobname = sRankRole.m_RoleInfo.m_BaseInfo.m_Job.ToString();
					jobAtlasInfo.sprite = component6;
					sdConfDataMgr.Instance().LoadJobAtlas(sRankRole.m_RoleInfo.m_BaseInfo.m_Job, jobAtlasInfo.sprite);
				}
				component6.spriteName = sdConfDataMgr.Instance().GetJobIcon(sRankRole.m_RoleInfo.m_BaseInfo.m_Job);
			}
		}
		rankPanel.GetComponent<UIScrollView>().ResetPosition();
		// Hides leftover rows from a previous, longer list. This relies on every index up to
		// childCount being named itemN.
		for (; i < childCount; i++)
		{
			rankPanel.transform.FindChild("item" + i).gameObject.SetActive(false);
		}
	}

	public void ShowRoleInfo()
	{
		myRank.text = "我當前排名：" + Singleton<sdPVP15V15Mgr>.Instance.rank;
		myScore.text = "我當前積分：" + Singleton<sdPVP15V15Mgr>.Instance.score;
	}

	private void Invite_Click(GameObject obj)
	{
		if (Singleton<sdGuildManager>.Instance.m_DBID == 0L)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoGuild"), MSGCOLOR.Yellow);
		}
		else if (Time.unscaledTime - m_lastNotifyTime > 30f)
		{
			m_lastNotifyTime = Time.unscaledTime;
			// The payload is "5" followed by the current team id. It is sent with the 15v15 chat
			// data type.
			Singleton<sdChatMgr>.Instance.MainCharSendChat(EChatType.CHAT_TYPE_GUILD, sdConfDataMgr.Instance().GetShowStr("pvp15v15sendchatinfo"), EChatDataType.CHAT_DATA_TYPE_15V15, 5.ToString() + Singleton<sdTeamMgr>.Instance.CurTeamId, string.Empty);
		}
	}

	private void ShowInvite(GameObject go)
	{
		invitePanel.SetActive(true);
		// Opens whichever tab the radio button currently has selected. If the component is
		// missing, the panel opens with no list filled.
		sdRadioButton component = invitePanel.transform.FindChild("btn_fri").GetComponent<sdRadioButton>();
		if (component != null)
		{
			if (component.isActive)
			{
				OnShowFriInvite(base.gameObject);
			}
			else
			{
				OnShowGuildInvite(base.gameObject);
			}
		}
	}

	public void OnShowFriInvite(GameObject go)
	{
		ShowInvite(0);
	}

	public void OnShowGuildInvite(GameObject go)
	{
		// When the player is in a guild, the detail request is sent first. The guild list is not
		// filled here; it is expected to be filled from the reply.
		if (Singleton<sdGuildManager>.Instance.m_DBID != 0L)
		{
			sdGuildMsg.Send_CSID_GUILD_DETAIL_REQ();
		}
		else
		{
			ShowInvite(1);
		}
	}

	/// <summary>
	/// type 0 fills the list from online friends, and any other value fills it from online guild
	/// members. Row widgets in friList are reused across both lists, and new rows are cloned only
	/// when the list grows.
	/// </summary>
	public void ShowInvite(int type)
	{
		if (type == 0)
		{
			List<sdFriend> onlineFriends = Singleton<sdFriendMgr>.Instance.GetOnlineFriends();
			if (onlineFriends == null)
			{
				int count = friList.Count;
				for (int j = 0; j < count; j++)
				{
					friList[j].gameObject.SetActive(false);
				}
				return;
			}
			// Removes friends who are already in the current team, so they cannot be invited
			// twice.
			for (int k = 0; k < Singleton<sdTeamMgr>.Instance.CurTeamNum; k++)
			{
				sdFriend friend = Singleton<sdFriendMgr>.Instance.GetFriend(Singleton<sdTeamMgr>.Instance.teamerInfo[k].m_BaseInfo.m_DBID.ToString());
				if (friend != null)
				{
					onlineFriends.Remove(friend);
				}
			}
			onlineFriends.Sort(OnSortFriend);
			int count2 = onlineFriends.Count;
			List<sdFriend>.Enumerator enumerator = onlineFriends.GetEnumerator();
			int num = 0;
			while (num < count2)
			{
				enumerator.MoveNext();
				if (num == friList.Count)
				{
					GameObject gameObject = Object.Instantiate(friItem) as GameObject;
					gameObject.transform.parent = friItem.transform.parent;
					gameObject.transform.localScale = friItem.transform.localScale;
					Vector3 localPosition = friItem.transform.localPosition;
					// Rows are spaced 130 units apart below the template item. For example, the
					// third row (num 2) sits 260 lower.
					localPosition.y -= 130 * num;
					gameObject.transform.localPosition = localPosition;
					gameObject.SetActive(true);
					sdFriendIcon component = gameObject.GetComponent<sdFriendIcon>();
					sdFriend current = enumerator.Current;
					component.SetInfo(current);
					friList.Add(component);
				}
				else
				{
					sdFriend current2 = enumerator.Current;
					friList[num].SetInfo(current2);
				}
				friList[num].gameObject.SetActive(true);
				num++;
			}
			for (; num < friList.Count; num++)
			{
				friList[num].gameObject.SetActive(false);
			}
		}
		else
		{
			List<stGuildMember> list = new List<stGuildMember>();
			foreach (stGuildMember member in Singleton<sdGuildManager>.Instance.m_memberList)
			{
				if (member.bOnline == 1)
				{
					list.Add(member);
				}
			}
			list.Sort(OnSortGuild);
			if (list == null)
			{
				int count3 = friList.Count;
				for (int l = 0; l < count3; l++)
				{
					friList[l].gameObject.SetActive(false);
				}
				return;
			}
			// The loop runs list.Count - 1 times because skipping the main character or a teammate
			// uses up an extra entry from the enumerator. flag ends the loop when skipping runs
			// past the last entry.
			int num2 = list.Count - 1;
			List<stGuildMember>.Enumerator enumerator2 = list.GetEnumerator();
			int num3 = 0;
			bool flag = true;
			while (num3 < num2)
			{
				if (!enumerator2.MoveNext())
				{
					break;
				}
				// Skips the main character's own entry by moving ahead one element. The teammate
				// check below then looks at the entry that follows.
				if (enumerator2.Current.RoleID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID && !enumerator2.MoveNext())
				{
					flag = false;
				}
				for (int m = 0; m < Singleton<sdTeamMgr>.Instance.CurTeamNum; m++)
				{
					if (enumerator2.Current.RoleID != Singleton<sdTeamMgr>.Instance.teamerInfo[m].m_BaseInfo.m_DBID)
					{
						continue;
					}
					if (!enumerator2.MoveNext())
					{
						flag = false;
					}
					break;
				}
				if (!flag)
				{
					break;
				}
				if (num3 == friList.Count)
				{
					GameObject gameObject2 = Object.Instantiate(friItem) as GameObject;
					gameObject2.transform.parent = friItem.transform.parent;
					gameObject2.transform.localScale = friItem.transform.localScale;
					Vector3 localPosition2 = friItem.transform.localPosition;
					localPosition2.y -= 130 * num3;
					gameObject2.transform.localPosition = localPosition2;
					gameObject2.SetActive(true);
					sdFriendIcon component2 = gameObject2.GetComponent<sdFriendIcon>();
					sdFriend sdFriend2 = new sdFriend();
					stGuildMember current2 = enumerator2.Current;
					sdFriend2.name = current2.name;
					sdFriend2.level = current2.level.ToString();
					sdFriend2.job = current2.job;
					sdFriend2.power = current2.attack.ToString();
					sdFriend2.gender = current2.gender;
					sdFriend2.color = current2.color;
					sdFriend2.hairStyle = current2.hairStyle;
					sdFriend2.isOnline = current2.bOnline == 1;
					component2.SetInfo(sdFriend2);
					friList.Add(component2);
				}
				else
				{
					sdFriend sdFriend3 = new sdFriend();
					stGuildMember current3 = enumerator2.Current;
					sdFriend3.name = current3.name;
					sdFriend3.level = current3.level.ToString();
					// This path sets job from baseJob, while the new-row path above uses job.
					sdFriend3.job = current3.baseJob;
					sdFriend3.power = current3.attack.ToString();
					sdFriend3.gender = current3.gender;
					sdFriend3.color = current3.color;
					sdFriend3.hairStyle = current3.hairStyle;
					sdFriend3.isOnline = current3.bOnline == 1;
					friList[num3].SetInfo(sdFriend3);
				}
				friList[num3].gameObject.SetActive(true);
				num3++;
			}
			for (; num3 < friList.Count; num3++)
			{
				friList[num3].gameObject.SetActive(false);
			}
		}
		friItem.transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
		invitePanel.SetActive(true);
	}

	public void CloseInvite(GameObject go)
	{
		invitePanel.SetActive(false);
	}

	/// <summary>
	/// Sorts by level from highest to lowest, then by power from highest to lowest. Both values are
	/// stored as strings and parsed here, so a value that is not numeric throws FormatException
	/// during the sort.
	/// </summary>
	private static int OnSortFriend(sdFriend item, sdFriend compare)
	{
		int num = int.Parse(item.level);
		int num2 = int.Parse(compare.level);
		if (num > num2)
		{
			return -1;
		}
		if (num < num2)
		{
			return 1;
		}
		int num3 = int.Parse(item.power);
		int num4 = int.Parse(compare.power);
		if (num3 > num4)
		{
			return -1;
		}
		if (num3 < num4)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Uses the same order as the friend sort, level first and then attack, both highest first, but
	/// on numeric fields directly.
	/// </summary>
	private static int OnSortGuild(stGuildMember item, stGuildMember compare)
	{
		if (item.level > compare.level)
		{
			return -1;
		}
		if (item.level < compare.level)
		{
			return 1;
		}
		if (item.attack > compare.attack)
		{
			return -1;
		}
		if (item.attack < compare.attack)
		{
			return 1;
		}
		return 0;
	}
}
