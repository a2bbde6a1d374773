/*
 * Runs a team PvP lobby window. Awake finds each child widget by hierarchy path and binds the
 * click handlers. RefreshWnd then redraws the player's info, reward boxes and buff buttons,
 * registers a team, and requests the rank list. Reward, buff, score and rank state is read from
 * the shared sdPVP15V15Mgr singleton, and player actions go out as requests through sdPVP15V15Msg
 * and other message classes. Buying a buff takes two steps: a buff button stores buyIndex and
 * buyCost, and confirmBuy reads them after the player accepts the prompt. Invite rows are pooled
 * in friList and reused by both the friend list and the guild list.
 */
using System.Collections.Generic;
using System.Text;
using static CliProto;
using static HeaderProto;
using UnityEngine;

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

	/// <summary>
	/// Pool of invite rows. Row n sits 130 units below friItem. The pool grows only when a list
	/// needs more rows than it holds, and rows past the current list are hidden rather than
	/// destroyed.
	/// </summary>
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

	/// <summary>
	/// Template rank row, named item0 and hidden in Awake. Because it keeps that name,
	/// OnRoleRankAck finds it as row 0 and reuses it, and further rows are cloned from it.
	/// </summary>
	private GameObject copyitem;

	public GameObject friItem;

	public GameObject invitePanel;

	/// <summary>
	/// Set by a buff button just before the confirm prompt opens, and read back by confirmBuy. It
	/// stays -1 until the first button press.
	/// </summary>
	private int buyIndex = -1;

	private int buyCost = -1;

	/// <summary>
	/// Starts at -30 so that the 30-second check in Invite_Click passes on the first click. For
	/// example, at unscaledTime 1 the difference is 31, which is more than 30.
	/// </summary>
	private float m_lastNotifyTime = -30f;

	/// <summary>
	/// Every lookup here uses a fixed child path. If a child is renamed or moved, FindChild returns
	/// null and the .gameObject or GetComponent call after it throws. roleInfo, job and score are
	/// borrowed from the sdTeamerIcon_1 component on avatar0.
	/// </summary>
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
		GameObject closeButton = base.transform.FindChild("mainPanel/BackGround/close_copy").gameObject;
		UIEventListener closeListener = UIEventListener.Get(closeButton);
		closeListener.onClick = CloseMainWnd;
		reward1 = base.transform.FindChild("mainPanel/rewardPanel/rewardbox0").gameObject;
		UIEventListener reward1Listener = UIEventListener.Get(reward1);
		reward1Listener.onClick = OnReward1;
		reward2 = base.transform.FindChild("mainPanel/rewardPanel/rewardbox1").gameObject;
		UIEventListener reward2Listener = UIEventListener.Get(reward2);
		reward2Listener.onClick = OnReward2;
		reward3 = base.transform.FindChild("mainPanel/rewardPanel/rewardbox2").gameObject;
		UIEventListener reward3Listener = UIEventListener.Get(reward3);
		reward3Listener.onClick = OnReward3;
		reward4 = base.transform.FindChild("mainPanel/rewardPanel/rewardbox3").gameObject;
		UIEventListener reward4Listener = UIEventListener.Get(reward4);
		reward4Listener.onClick = OnReward4;
		GameObject rewardViewButton = base.transform.FindChild("mainPanel/btn_reward").gameObject;
		UIEventListener rewardViewListener = UIEventListener.Get(rewardViewButton);
		rewardViewListener.onClick = ShowRewardView;
		rankMainPanel = base.transform.FindChild("mainPanel/rankPanel").gameObject;
		noRankShowPanel = base.transform.FindChild("mainPanel/noRankPanel").gameObject;
		rankPanel = base.transform.FindChild("mainPanel/rankPanel/panel").gameObject;
		copyitem = rankPanel.transform.FindChild("item0").gameObject;
		copyitem.SetActive(false);
		friItem = base.transform.FindChild("InviteWnd/dragpanel/item").gameObject;
		invitePanel = base.transform.FindChild("InviteWnd").gameObject;
		GameObject applyButton = base.transform.FindChild("mainPanel/leftFrame/ButtonApply").gameObject;
		UIEventListener applyListener = UIEventListener.Get(applyButton);
		applyListener.onClick = ClickStart;
		GameObject guildButton = base.transform.FindChild("mainPanel/btn_guild").gameObject;
		UIEventListener guildListener = UIEventListener.Get(guildButton);
		guildListener.onClick = Invite_Click;
		GameObject inviteButton = base.transform.FindChild("mainPanel/btn_invite").gameObject;
		UIEventListener inviteListener = UIEventListener.Get(inviteButton);
		inviteListener.onClick = ShowInvite;
		GameObject introduceButton = base.transform.FindChild("mainPanel/btn_introduce").gameObject;
		UIEventListener introduceListener = UIEventListener.Get(introduceButton);
		introduceListener.onClick = ShowIntroduce;
		GameObject closeInviteButton = base.transform.FindChild("InviteWnd/btn_close").gameObject;
		UIEventListener closeInviteListener = UIEventListener.Get(closeInviteButton);
		closeInviteListener.onClick = CloseInvite;
		GameObject cancelWaitButton = base.transform.FindChild("waitPanel/btn/close_invite").gameObject;
		UIEventListener cancelWaitListener = UIEventListener.Get(cancelWaitButton);
		cancelWaitListener.onClick = OnCloseWaitingPanel;
		GameObject closeIntroduceButton = base.transform.FindChild("introduceWnd/PopwndFrame/frame1/close_copy").gameObject;
		UIEventListener closeIntroduceListener = UIEventListener.Get(closeIntroduceButton);
		closeIntroduceListener.onClick = CloseIntroduce;
		GameObject buff0Button = base.transform.FindChild("mainPanel/leftFrame/buffBtn0").gameObject;
		UIEventListener buff0Listener = UIEventListener.Get(buff0Button);
		buff0Listener.onClick = ClickBuff0;
		GameObject buff1Button = base.transform.FindChild("mainPanel/leftFrame/buffBtn1").gameObject;
		UIEventListener buff1Listener = UIEventListener.Get(buff1Button);
		buff1Listener.onClick = ClickBuff1;
		GameObject buff2Button = base.transform.FindChild("mainPanel/leftFrame/buffBtn2").gameObject;
		UIEventListener buff2Listener = UIEventListener.Get(buff2Button);
		buff2Listener.onClick = ClickBuff2;
	}

	/// <summary>
	/// Only sends the cancel request. The waiting panel stays open until something calls
	/// CloseMatchPanel, for example RefreshWnd.
	/// </summary>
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

	/// <summary>
	/// GetBuffTid returns the buff id for slot 0 and fills costNum with its price. A buff already
	/// in buyBuffs shows a message and stops. Otherwise the slot and price are stored for
	/// confirmBuy, which runs as the OK callback of the prompt.
	/// </summary>
	private void ClickBuff0(GameObject go)
	{
		int costNum = 0;
		if (Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Contains(Singleton<sdPVP15V15Mgr>.Instance.GetBuffTid(0, ref costNum)))
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("已購買過此增益", MSGCOLOR.Yellow);
			return;
		}
		buyIndex = 0;
		buyCost = costNum;
		Singleton<sdUICharacter>.Instance.ShowOkCanelMsg("是否花費 " + costNum + " 鑽石購買？", confirmBuy, null, 0, -710f);
	}

	/// <summary>
	/// Checks the stored buyCost against the player's cash before sending the purchase. For
	/// example, with cash 50 and buyCost 80 only the shortage message appears. The buff id is
	/// fetched again from buyIndex, and the cost it returns here is not used.
	/// </summary>
	private void confirmBuy()
	{
		int costNum = 0;
		sdPlayerProperty sdPlayerProperty2 = (sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property;
		uint cash = sdPlayerProperty2.Cash;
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

	/// <summary>
	/// Same flow as ClickBuff0 for slot 2, with one more gate: once wins, ties and losses add up to
	/// 5 or more, the purchase is refused. For example, 3 wins, 1 tie and 1 loss is 5, so the
	/// refusal message is shown.
	/// </summary>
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
	/// First resets all three buff buttons to full white, so that a button whose buff is no longer
	/// in buyBuffs loses its dimming. Then each purchased buff's button is tinted grey at half
	/// brightness.
	/// </summary>
	public void CheckBuffIcon()
	{
		for (int i = 0; i < 3; i++)
		{
			UISprite buffSprite = base.transform.FindChild("mainPanel/leftFrame/buffBtn" + i + "/Background").GetComponent<UISprite>();
			buffSprite.color = new Color(1f, 1f, 1f, 1f);
		}
		if (Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Count != 0)
		{
			int costNum = 0;
			for (int j = 0; j < Singleton<sdPVP15V15Mgr>.Instance.buyBuffs.Count; j++)
			{
				// buffIndex must be 0 to 2 to match a button. For any other value FindChild
				// returns null, and GetComponent on it throws before the null check on boughtSprite
				// is reached.
				int buffIndex = Singleton<sdPVP15V15Mgr>.Instance.GetBuffIndex(Singleton<sdPVP15V15Mgr>.Instance.buyBuffs[j], ref costNum);
				UISprite boughtSprite = base.transform.FindChild("mainPanel/leftFrame/buffBtn" + buffIndex + "/Background").GetComponent<UISprite>();
				if (boughtSprite != null)
				{
					boughtSprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				}
			}
		}
	}

	/// <summary>
	/// Applies the level's avatar render texture. SetAvatar skips the call when the avatar object
	/// was not found.
	/// </summary>
	private void Start()
	{
		SetAvatar(sdGameLevel.instance.avatarTexture);
	}

	/// <summary>
	/// The order matters: CurSenceId is set from the manager's scene id before CreateTeam reads it.
	/// The rank request is answered later through OnRoleRankAck. The argument passed to
	/// CloseIntroduce is ignored.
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
		int jobId = Singleton<sdGlobalDatabase>.Instance.mainChar.Job;
		sdConfDataMgr.Instance().LoadJobAtlas(jobId, job);
		job.spriteName = sdConfDataMgr.Instance().GetJobIcon(jobId);
		score.ShowScore(((sdPlayerProperty)Singleton<sdGlobalDatabase>.Instance.mainChar.Property).TotalAttack);
	}

	public void SetAvatar(RenderTexture material)
	{
		if (m_avatar != null)
		{
			m_avatar.GetComponent<UITexture>().mainTexture = material;
		}
	}

	/// <summary>
	/// Hides this window and, unless the current level is already the world map, jumps to the world
	/// map.
	/// </summary>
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
	/// rewardFlag holds one claimed bit per box: 1, 2, 4 and 8. "end" marks a claimed box, and
	/// RedPoint marks an unclaimed box whose goal is met. The goals are 1 win, 5 wins, 10 matches
	/// in total, and 100 kills. For example, rewardFlag 5 (bits 1 and 4) marks boxes 1 and 3 as
	/// claimed, and with numWin 6 box 2 gets a red point.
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

	/// <summary>
	/// Uses the same bit and goal as RefreshReward. A claimed box does nothing, an unmet goal shows
	/// the configured error text, and otherwise the claim request goes out. The request carries the
	/// box number 1 to 4, not the flag bit.
	/// </summary>
	private void OnReward1(GameObject go)
	{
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

	/// <summary>
	/// Box 3 tests flag bit 4 but sends box number 3. Its goal counts every finished match (wins,
	/// ties and losses), not only wins.
	/// </summary>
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
	/// Fills the rank rows from the reply. Row i is found by the name "item"+i, or cloned from
	/// copyitem when it does not exist. The number of children is captured before any cloning, so
	/// the final loop only hides older rows at indexes m_RankCount and above. It returns at once if
	/// the rank panel was never found.
	/// </summary>
	public void OnRoleRankAck(SC_ROLE_RANK_ACK netMsg)
	{
		if (rankPanel == null)
		{
			return;
		}
		// The reply is stored in the manager first, and the panel chooses between the rank view
		// and the no-rank view from that stored value.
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
		int childCount = rankPanel.transform.childCount;
		int i;
		for (i = 0; i < netMsg.m_Ack.m_RankCount; i++)
		{
			SRankRole sRankRole = netMsg.m_Ack.m_Rank[i];
			GameObject rowObject = null;
			Transform rowTransform = rankPanel.transform.FindChild("item" + i);
			if (rowTransform != null)
			{
				rowObject = rowTransform.gameObject;
			}
			else
			{
				rowObject = Object.Instantiate(copyitem) as GameObject;
				rowObject.name = "item" + i;
				rowObject.transform.parent = rankPanel.transform;
				rowObject.transform.localScale = Vector3.one;
				// New rows stack 100 units down from the template. For example, row 3 is placed
				// 300 below item0.
				rowObject.transform.localPosition = new Vector3(copyitem.transform.localPosition.x, copyitem.transform.localPosition.y - i * 100, copyitem.transform.localPosition.z);
				rowObject.transform.localRotation = Quaternion.identity;
			}
			rowObject.SetActive(true);
			GameObject rankIcon = rowObject.transform.FindChild("Sprite_rank").gameObject;
			GameObject rankNumber = rowObject.transform.FindChild("ranking").gameObject;
			rankIcon.SetActive(true);
			UISprite rankSprite = rankIcon.GetComponent<UISprite>();
			// Only the first three places get a rank sprite. From the fourth place on, the icon is
			// hidden and only the number label shows.
			if (i == 0)
			{
				rankSprite.spriteName = "h";
			}
			else if (i == 1)
			{
				rankSprite.spriteName = "hu";
			}
			else if (i == 2)
			{
				rankSprite.spriteName = "l";
			}
			else
			{
				rankIcon.SetActive(false);
			}
			rankNumber.SetActive(true);
			UILabel rankLabel = rankNumber.GetComponent<UILabel>();
			rankLabel.text = (i + 1).ToString();
			UILabel nameLabel = rowObject.transform.FindChild("name").GetComponent<UILabel>();
			nameLabel.color = sdConfDataMgr.Instance().GetMilitaryColor(sRankRole.m_RoleInfo.m_BaseInfo.m_MilitaryLevel);
			nameLabel.text = Encoding.UTF8.GetString(sRankRole.m_RoleInfo.m_BaseInfo.m_Name);
			UILabel pointLabel = rowObject.transform.FindChild("pkvalue").GetComponent<UILabel>();
			GameObject viewButton = rowObject.transform.FindChild("btn_ranklist_view").gameObject;
			UILabel winLabel = rowObject.transform.FindChild("pvLv").GetComponent<UILabel>();
			// Shows wins over total matches. For example, 7 wins, 2 ties and 1 loss displays
			// "7/10".
			winLabel.text = $"{sRankRole.m_RoleInfo.m_V15V15Info.m_Win}/{sRankRole.m_RoleInfo.m_V15V15Info.m_Win + sRankRole.m_RoleInfo.m_V15V15Info.m_Tie + sRankRole.m_RoleInfo.m_V15V15Info.m_Lose}";
			viewButton.SetActive(false);
			string professionText = sdConfDataMgr.Instance().GetProfessionText(sRankRole.m_RoleInfo.m_BaseInfo.m_Job);
			UISprite jobSprite = rowObject.transform.FindChild("Sprite_profession").GetComponent<UISprite>();
			UIAtlas atlas = sdConfDataMgr.Instance().GetAtlas(sRankRole.m_RoleInfo.m_BaseInfo.m_Job.ToString());
			jobSprite.enabled = true;
			pointLabel.text = sRankRole.m_RoleInfo.m_V15V15Info.m_Point.ToString();
			rowObject.GetComponent<sdDualRankItem>().SetDBID(sRankRole.m_RoleInfo.m_BaseInfo.m_DBID);
			if (jobSprite.enabled)
			{
				if (atlas != null)
				{
					jobSprite.atlas = atlas;
				}
				else
				{
					// When the job atlas is not loaded yet, it is loaded onto the row's sprite and the
					// sprite name is still set.
					JobAtlasInfo jobAtlasInfo = new JobAtlasInfo();
					jobAtlasInfo.jobname = sRankRole.m_RoleInfo.m_BaseInfo.m_Job.ToString();
					jobAtlasInfo.sprite = jobSprite;
					sdConfDataMgr.Instance().LoadJobAtlas(sRankRole.m_RoleInfo.m_BaseInfo.m_Job, jobAtlasInfo.sprite);
				}
				jobSprite.spriteName = sdConfDataMgr.Instance().GetJobIcon(sRankRole.m_RoleInfo.m_BaseInfo.m_Job);
			}
		}
		// Resets the scroll view after all rows are filled, so that it measures the final set of
		// rows.
		rankPanel.GetComponent<UIScrollView>().ResetPosition();
		// Hides rows left over from a longer earlier list. This relies on the rows being named
		// item0 to itemN without gaps.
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

	/// <summary>
	/// Without a guild (m_DBID 0), only a message is shown. Otherwise a guild chat invite is sent
	/// at most once every 30 seconds of unscaled time, so pausing or slowing time does not change
	/// the wait. The chat data is "5" followed by the team id, for example "5123" for team 123.
	/// </summary>
	private void Invite_Click(GameObject obj)
	{
		if (Singleton<sdGuildManager>.Instance.m_DBID == 0L)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("NoGuild"), MSGCOLOR.Yellow);
		}
		else if (Time.unscaledTime - m_lastNotifyTime > 30f)
		{
			m_lastNotifyTime = Time.unscaledTime;
			Singleton<sdChatMgr>.Instance.MainCharSendChat(EChatType.CHAT_TYPE_GUILD, sdConfDataMgr.Instance().GetShowStr("pvp15v15sendchatinfo"), EChatDataType.CHAT_DATA_TYPE_15V15, 5.ToString() + Singleton<sdTeamMgr>.Instance.CurTeamId, string.Empty);
		}
	}

	/// <summary>
	/// The tab is chosen from the btn_fri radio button's state. If that component is missing, the
	/// panel opens without refreshing its rows.
	/// </summary>
	private void ShowInvite(GameObject go)
	{
		invitePanel.SetActive(true);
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

	/// <summary>
	/// When the player has a guild, this only requests the guild details and draws nothing now.
	/// Without a guild, it draws the guild branch straight away.
	/// </summary>
	public void OnShowGuildInvite(GameObject go)
	{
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
	/// Type 0 lists online friends, and any other value lists online guild members. Both share the
	/// friList row pool.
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
			// Drops current teammates from the online list by looking up each teamer's DBID as a
			// friend key.
			for (int k = 0; k < Singleton<sdTeamMgr>.Instance.CurTeamNum; k++)
			{
				sdFriend friend = Singleton<sdFriendMgr>.Instance.GetFriend(Singleton<sdTeamMgr>.Instance.teamerInfo[k].m_BaseInfo.m_DBID.ToString());
				if (friend != null)
				{
					onlineFriends.Remove(friend);
				}
			}
			// The friend rows are sorted by level, highest first, with power breaking ties.
			onlineFriends.Sort(OnSortFriend);
			int friendCount = onlineFriends.Count;
			List<sdFriend>.Enumerator enumerator = onlineFriends.GetEnumerator();
			int num = 0;
			// The enumerator advances in step with num. A row is cloned only when num reaches the
			// pool size. For example, with 2 pooled rows and 4 friends, rows 0 and 1 are reused,
			// and rows 2 and 3 are cloned 260 and 390 units below friItem.
			while (num < friendCount)
			{
				enumerator.MoveNext();
				if (num == friList.Count)
				{
					GameObject rowObject = Object.Instantiate(friItem) as GameObject;
					rowObject.transform.parent = friItem.transform.parent;
					rowObject.transform.localScale = friItem.transform.localScale;
					Vector3 rowPosition = friItem.transform.localPosition;
					rowPosition.y -= 130 * num;
					rowObject.transform.localPosition = rowPosition;
					rowObject.SetActive(true);
					sdFriendIcon friendIcon = rowObject.GetComponent<sdFriendIcon>();
					sdFriend onlineFriend = enumerator.Current;
					friendIcon.SetInfo(onlineFriend);
					friList.Add(friendIcon);
				}
				else
				{
					sdFriend onlineFriend = enumerator.Current;
					friList[num].SetInfo(onlineFriend);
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
			// Collects only the members marked online (bOnline 1) and sorts them the same way as
			// friends.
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
				int rowCount = friList.Count;
				for (int l = 0; l < rowCount; l++)
				{
					friList[l].gameObject.SetActive(false);
				}
				return;
			}
			// Rows are capped at one fewer than the number of online members. For example, 5
			// online members give at most 4 rows.
			int maxRows = list.Count - 1;
			List<stGuildMember>.Enumerator memberEnumerator = list.GetEnumerator();
			int rowIndex = 0;
			bool flag = true;
			while (rowIndex < maxRows)
			{
				if (!memberEnumerator.MoveNext())
				{
					break;
				}
				// When the current member is the main character, the enumerator steps to the next
				// member. If there is none, flag ends the loop.
				if (memberEnumerator.Current.RoleID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID && !memberEnumerator.MoveNext())
				{
					flag = false;
				}
				// When the current member matches a teammate's DBID, the enumerator steps one more
				// member. Running off the end clears flag.
				for (int m = 0; m < Singleton<sdTeamMgr>.Instance.CurTeamNum; m++)
				{
					if (memberEnumerator.Current.RoleID != Singleton<sdTeamMgr>.Instance.teamerInfo[m].m_BaseInfo.m_DBID)
					{
						continue;
					}
					if (!memberEnumerator.MoveNext())
					{
						flag = false;
					}
					break;
				}
				if (!flag)
				{
					break;
				}
				// Guild members are copied into a fresh sdFriend so that the same sdFriendIcon
				// rows can display them.
				if (rowIndex == friList.Count)
				{
					GameObject rowObject = Object.Instantiate(friItem) as GameObject;
					rowObject.transform.parent = friItem.transform.parent;
					rowObject.transform.localScale = friItem.transform.localScale;
					Vector3 rowPosition = friItem.transform.localPosition;
					rowPosition.y -= 130 * rowIndex;
					rowObject.transform.localPosition = rowPosition;
					rowObject.SetActive(true);
					sdFriendIcon friendIcon = rowObject.GetComponent<sdFriendIcon>();
					sdFriend memberFriend = new sdFriend();
					stGuildMember guildMember = memberEnumerator.Current;
					memberFriend.name = guildMember.name;
					memberFriend.level = guildMember.level.ToString();
					memberFriend.job = guildMember.job;
					memberFriend.power = guildMember.attack.ToString();
					memberFriend.gender = guildMember.gender;
					memberFriend.color = guildMember.color;
					memberFriend.hairStyle = guildMember.hairStyle;
					memberFriend.isOnline = guildMember.bOnline == 1;
					friendIcon.SetInfo(memberFriend);
					friList.Add(friendIcon);
				}
				else
				{
					sdFriend memberFriend = new sdFriend();
					stGuildMember guildMember = memberEnumerator.Current;
					memberFriend.name = guildMember.name;
					memberFriend.level = guildMember.level.ToString();
					memberFriend.job = guildMember.baseJob;
					memberFriend.power = guildMember.attack.ToString();
					memberFriend.gender = guildMember.gender;
					memberFriend.color = guildMember.color;
					memberFriend.hairStyle = guildMember.hairStyle;
					memberFriend.isOnline = guildMember.bOnline == 1;
					friList[rowIndex].SetInfo(memberFriend);
				}
				friList[rowIndex].gameObject.SetActive(true);
				rowIndex++;
			}
			for (; rowIndex < friList.Count; rowIndex++)
			{
				friList[rowIndex].gameObject.SetActive(false);
			}
		}
		// Resets the drag panel after rows change, then makes sure the invite panel is visible.
		friItem.transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
		invitePanel.SetActive(true);
	}

	public void CloseInvite(GameObject go)
	{
		invitePanel.SetActive(false);
	}

	/// <summary>
	/// Orders friends by level, highest first, then by power. level and power are parsed from
	/// strings, so a value that is not a number throws FormatException during Sort. For example,
	/// level 40 against 35 returns -1, placing the level-40 friend first.
	/// </summary>
	private static int OnSortFriend(sdFriend item, sdFriend compare)
	{
		int level = int.Parse(item.level);
		int compareLevel = int.Parse(compare.level);
		if (level > compareLevel)
		{
			return -1;
		}
		if (level < compareLevel)
		{
			return 1;
		}
		int power = int.Parse(item.power);
		int comparePower = int.Parse(compare.power);
		if (power > comparePower)
		{
			return -1;
		}
		if (power < comparePower)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Same ordering as OnSortFriend, but on numeric fields, so nothing is parsed. For example,
	/// equal levels with attack 9000 against 12000 return 1, placing the stronger member first.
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
