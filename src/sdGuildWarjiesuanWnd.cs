/*
 * Runs the guild war / cross-server PvP result screen. One of the two Refresh overloads fills it
 * from a server result notice: it hides the score, player and damage-button areas, plays the win,
 * draw-style or fail effect, fills the player slots and resets the timers. Update then reveals
 * those areas after m_fEndTime seconds and counts down m_Ticktime seconds, writing the seconds
 * left into the countdown label. When the countdown ends it calls Back_Click, which closes the
 * screen and sends the player on according to level type and team state. Awake must run before
 * Refresh or Update, since both use the labels and damage panel it caches.
 */
using System;
using UnityEngine;

public class sdGuildWarjiesuanWnd : MonoBehaviour
{
	private GameObject m_template;

	private Transform m_trans_Panel;

	private GameObject m_dmgPanel;

	private float m_spaceY = 100f;

	/// <summary>
	/// Scaled seconds since Refresh; compared with m_fEndTime to decide when the hidden result
	/// areas appear.
	/// </summary>
	private float m_fTime;

	private float m_fEndTime;

	/// <summary>
	/// Unscaled seconds counted only after the reveal; the countdown ends once this passes
	/// m_Ticktime.
	/// </summary>
	private float m_fLastTime;

	/// <summary>
	/// False while waiting to reveal the result areas, true during the countdown phase; Refresh
	/// sets it back to false.
	/// </summary>
	private bool m_bEnd;

	private UILabel m_lbScore;

	private UILabel m_lbLastTime;

	/// <summary>
	/// Countdown length in seconds; both Refresh overloads set it to 10.
	/// </summary>
	private int m_Ticktime;

	/// <summary>
	/// Set by the cross-server Refresh and cleared by the 5v5 one; it only chooses which configured
	/// text the countdown label uses.
	/// </summary>
	private bool m_bCrossServer;

	/// <summary>
	/// Caches the damage panel and both labels and wires the damage open/close buttons. It also
	/// stops the background sound, hides the fight UI and clears the countdown label so nothing
	/// shows before Refresh.
	/// </summary>
	private void Awake()
	{
		GameObject goDamage = this.gameObject.transform.FindChild("btn_dmg").gameObject;
		UIEventListener.Get(goDamage).onClick = new UIEventListener.VoidDelegate(this.Dmg_Click);
		GameObject goDamageBlack = this.gameObject.transform.FindChild("w_black").gameObject;
		this.m_dmgPanel = this.gameObject.transform.FindChild("dmgPanel").gameObject;
		// The close button sits inside the damage panel, so it is looked up under m_dmgPanel
		// rather than under the window root.
		GameObject goDamageClose = this.m_dmgPanel.transform.FindChild("Sprite (bgt2)/closeDmg").gameObject;
		UIEventListener.Get(goDamageClose).onClick = new UIEventListener.VoidDelegate(this.DmgClose_Click);
		this.m_lbScore = this.gameObject.transform.FindChild("score/Label_addscore").GetComponent<UILabel>();
		sdJiesuanWnd.StopBgSound();
		Singleton<sdUICharacter>.Instance.HideFightUi();
		this.m_lbLastTime = this.gameObject.transform.FindChild("lastTime").GetComponent<UILabel>();
		this.m_lbLastTime.text = string.Empty;
	}

	public bool IsDmgPanelOpen()
	{
		return this.m_dmgPanel.activeSelf;
	}

	public void DmgClose_Click(GameObject obj)
	{
		this.m_dmgPanel.SetActive(false);
	}

	private void Dmg_Click(GameObject obj)
	{
		this.m_dmgPanel.SetActive(true);
	}

	private void JumpToMainCity()
	{
		sdUICharacter.JumpToWorldMap();
	}

	/// <summary>
	/// Closes this screen through sdUICharacter, passing an empty notice, and closes the damage
	/// panel. In a GuildWar level a player with no team (id 0) goes to the world map, and one still
	/// in a team sees the teammate window while the war is open. Otherwise the player leaves the
	/// team and sees the team list for the stored war scene. A PVP_15V15 level instead requests
	/// fresh 15v15 info. In every case m_bReceiveResult is cleared at the end. Update calls this
	/// with null when the countdown runs out.
	/// </summary>
	public void Back_Click(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowGuildWarJiesuanWnd(false, new CliProto.SC_CROSS_PVPRESULT_NTF());
		this.DmgClose_Click(null);
		if (Singleton<sdGuildManager>.Instance.m_bKickout)
		{
			Singleton<sdGuildManager>.Instance.ClearTeam();
			Singleton<sdGuildManager>.Instance.m_bKickout = false;
		}
		if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
		{
			if (Singleton<sdTeamMgr>.Instance.CurTeamId == 0uL)
			{
				this.JumpToMainCity();
			}
			else if (Singleton<sdGuildManager>.Instance.IsGuildWarOpen())
			{
				Singleton<sdUICharacter>.Instance.ShowGuildWarTeammateWnd(true);
			}
			else
			{
				sdTeamMsg.notifyLeaveTeam(Singleton<sdTeamMgr>.Instance.CurTeamId, Singleton<sdTeamMgr>.Instance.m_eTeamType);
				Singleton<sdUICharacter>.Instance.ShowGuildWarTeamlistWnd(true, Singleton<sdGuildManager>.Instance.m_WarSceneID);
			}
		}
		else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
		{
			sdPVP15V15Msg.Send_CS_15V15_INFO_REQ();
		}
		Singleton<sdGuildManager>.Instance.m_bReceiveResult = false;
	}

	/// <summary>
	/// Two phases: first wait m_fEndTime scaled seconds, then show score, main and the damage
	/// button once; after that, count unscaled time down from m_Ticktime.
	/// </summary>
	private void Update()
	{
		if (!this.m_bEnd)
		{
			this.m_fTime += Time.deltaTime;
			if (this.m_fTime >= this.m_fEndTime)
			{
				this.gameObject.transform.FindChild("score").gameObject.SetActive(true);
				this.gameObject.transform.FindChild("main").gameObject.SetActive(true);
				this.gameObject.transform.FindChild("btn_dmg").gameObject.SetActive(true);
				this.m_bEnd = true;
			}
		}
		else
		{
			// Unscaled time keeps the countdown moving even if Time.timeScale is 0, while the
			// reveal phase above uses scaled time.
			this.m_fLastTime += Time.unscaledDeltaTime;
			if (this.m_fLastTime > (float)this.m_Ticktime)
			{
				this.Back_Click(null);
			}
			else if (this.m_bCrossServer)
			{
				// The shown number is m_Ticktime minus the whole seconds elapsed; with m_Ticktime
				// 10 and m_fLastTime 3.7 it shows 10 - 3 = 7.
				this.m_lbLastTime.text = string.Format(sdConfDataMgr.Instance().GetShowStr("LeaveTeamWindow"), this.m_Ticktime - (int)this.m_fLastTime);
			}
			else
			{
				this.m_lbLastTime.text = string.Format(sdConfDataMgr.Instance().GetShowStr("LeaveTeamResult1"), this.m_Ticktime - (int)this.m_fLastTime);
			}
		}
	}

	/// <summary>
	/// Fills the screen for a cross-server result. m_Result 0 plays the win sound and effect, 2
	/// shows a different effect with no sound, and any other value plays the fail sound and effect.
	/// Each branch writes m_Point into the score label.
	/// </summary>
	public void Refresh(CliProto.SC_CROSS_PVPRESULT_NTF msg)
	{
		this.m_bCrossServer = true;
		this.m_Ticktime = 10;
		this.m_lbLastTime.gameObject.SetActive(true);
		this.m_lbLastTime.text = string.Empty;
		this.gameObject.transform.FindChild("score").gameObject.SetActive(false);
		this.gameObject.transform.FindChild("main").gameObject.SetActive(false);
		this.gameObject.transform.FindChild("btn_dmg").gameObject.SetActive(false);
		if (msg.m_Result == 0)
		{
			Singleton<sdUICharacter>.Instance.PlayAudio("$win.wav", 1f, 0);
			this.m_fEndTime = 1f;
			this.gameObject.transform.FindChild("top/Fx_ Chenggong").gameObject.SetActive(true);
			this.m_lbScore.text = "公會積分 +" + msg.m_Point.ToString();
		}
		else if (msg.m_Result == 2)
		{
			this.m_fEndTime = 1f;
			this.gameObject.transform.FindChild("top/Fx_Zhandoujieshu_001").gameObject.SetActive(true);
			this.m_lbScore.text = "公會積分 +" + msg.m_Point.ToString();
		}
		else
		{
			Singleton<sdUICharacter>.Instance.PlayAudio("$fail.wav", 1f, 0);
			this.m_fEndTime = 1f;
			this.gameObject.transform.FindChild("top/Fx_Shibai").gameObject.SetActive(true);
			this.m_lbScore.text = "公會積分 +" + msg.m_Point.ToString();
		}
		// Type 5 replaces the score text set above with a different prefix, still showing m_Point.
		if (msg.m_Type == 5)
		{
			this.m_lbScore.text = "評級積分 +" + msg.m_Point.ToString();
		}
		// Resetting both timers and m_bEnd restarts Update from the reveal phase, so a repeated
		// Refresh runs the full delay and countdown again.
		this.m_bEnd = false;
		this.m_fTime = 0f;
		this.m_fLastTime = 0f;
		int num = 0;
		// This loop runs once, so only slot player0 is filled, with the local main character's
		// head, name, level and military colour. If player0 is missing the loop ends with num
		// still 0.
		for (int i = 0; i < 1; i++)
		{
			GameObject gameObject = null;
			Transform transform = base.gameObject.transform.FindChild("main/player" + num.ToString());
			if (transform != null)
			{
				gameObject = transform.gameObject;
			}
			else
			{
				continue;
			}
			gameObject.SetActive(true);
			sdGameActor mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
			UISprite headSprite = gameObject.transform.FindChild("color/Sprite_head").GetComponent<UISprite>();
			sdConfDataMgr.Instance().SetHeadPic(mainChar.Property.Sex, mainChar.HairStyle, mainChar.SkinColor, headSprite);
			UILabel nameLabel = gameObject.transform.FindChild("Label_name").GetComponent<UILabel>();
			nameLabel.text = mainChar.Name + " Lv." + mainChar.Level.ToString();
			nameLabel.color = sdConfDataMgr.Instance().GetMilitaryColor(mainChar.MilitaryLevel);
			int j;
			// Shows the first min(m_ItemCount, 4) reward icons; the loop below hides the rest.
			// With m_ItemCount 2, item0 and item1 are filled and item2 and item3 are hidden.
			for (j = 0; j < 4; j++)
			{
				if (j >= msg.m_Items.m_ItemCount)
				{
					break;
				}
				sdItemIcon_1 itemIcon = gameObject.transform.FindChild("item" + j.ToString()).GetComponent<sdItemIcon_1>();
				if (itemIcon != null)
				{
					itemIcon.gameObject.SetActive(true);
					itemIcon.SetInfo((ulong)msg.m_Items.m_Items[j].m_TID, msg.m_Items.m_Items[j].m_CT);
				}
			}
			for (; j < 4; j++)
			{
				sdItemIcon_1 itemIcon = gameObject.transform.FindChild("item" + j.ToString()).GetComponent<sdItemIcon_1>();
				if (itemIcon != null)
				{
					itemIcon.gameObject.SetActive(false);
				}
			}
			num++;
		}
		// Hides every remaining slot up to player4, so slots the loop did not fill stay hidden out
		// of five in all.
		while (num < 5)
		{
			Transform slot = base.gameObject.transform.FindChild("main/player" + num.ToString());
			if (slot != null)
			{
				slot.gameObject.SetActive(false);
			}
			num++;
		}
	}

	/// <summary>
	/// Fills the screen for a 5v5 result from m_Self. It uses the same result-code branches as the
	/// cross-server overload and the non-cross-server countdown text. It tries to fill up to
	/// m_Self.m_Count player slots.
	/// </summary>
	public void Refresh(CliProto.SC_5V5_RESULT_NTF msg)
	{
		this.m_bCrossServer = false;
		this.m_Ticktime = 10;
		this.m_lbLastTime.text = string.Empty;
		this.m_lbLastTime.gameObject.SetActive(true);
		this.gameObject.transform.FindChild("score").gameObject.SetActive(false);
		this.gameObject.transform.FindChild("main").gameObject.SetActive(false);
		this.gameObject.transform.FindChild("btn_dmg").gameObject.SetActive(false);
		if (msg.m_Result == 0)
		{
			Singleton<sdUICharacter>.Instance.PlayAudio("$win.wav", 1f, 0);
			this.m_fEndTime = 1f;
			this.gameObject.transform.FindChild("top/Fx_ Chenggong").gameObject.SetActive(true);
			this.m_lbScore.text = "公會積分 +" + msg.m_Self.m_Point.ToString();
		}
		else if (msg.m_Result == 2)
		{
			this.m_fEndTime = 1f;
			this.gameObject.transform.FindChild("top/Fx_Zhandoujieshu_001").gameObject.SetActive(true);
			this.m_lbScore.text = "公會積分 +" + msg.m_Self.m_Point.ToString();
		}
		else
		{
			Singleton<sdUICharacter>.Instance.PlayAudio("$fail.wav", 1f, 0);
			this.m_fEndTime = 1f;
			this.gameObject.transform.FindChild("top/Fx_Shibai").gameObject.SetActive(true);
			this.m_lbScore.text = "公會積分 +" + msg.m_Self.m_Point.ToString();
		}
		this.m_bEnd = false;
		this.m_fTime = 0f;
		this.m_fLastTime = 0f;
		int num = 0;
		// num indexes both the slot name and m_Roles and rises only when a slot is actually
		// filled, so a skipped iteration does not advance it.
		for (int i = 0; i < (int)msg.m_Self.m_Count; i++)
		{
			GameObject gameObject = null;
			Transform transform = base.gameObject.transform.FindChild("main/player" + num.ToString());
			if (transform != null)
			{
				gameObject = transform.gameObject;
			}
			else
			{
				continue;
			}
			if (Singleton<sdTeamMgr>.Instance.teamerInfo == null)
			{
				Debug.Log("sdguildwarjiesuanwnd sdTeamMgr.Instance.teamerInfo info == null!");
			}
			else
			{
				HeaderProto.SRoleRsServerInfo sRoleRsServerInfo = msg.m_Self.m_Roles[num];
				if (sRoleRsServerInfo == null)
				{
					Debug.Log("sdguildwarjiesuanwnd info == null!");
				}
				else
				{
					gameObject.SetActive(true);
					UISprite headSprite = gameObject.transform.FindChild("color/Sprite_head").GetComponent<UISprite>();
					sdConfDataMgr.Instance().SetHeadPic(sRoleRsServerInfo.m_BaseInfo.m_Sex, sRoleRsServerInfo.m_BaseInfo.m_HairStyle, sRoleRsServerInfo.m_BaseInfo.m_SkinColor, headSprite);
					// The name arrives as UTF-8 bytes; trimChars holds a single '\0', so Trim
					// strips null padding, turning bytes "Ann\0\0" into "Ann".
					string @string = System.Text.Encoding.UTF8.GetString(sRoleRsServerInfo.m_BaseInfo.m_Name);
					char[] trimChars = new char[1];
					UILabel nameLabel = gameObject.transform.FindChild("Label_name").GetComponent<UILabel>();
					nameLabel.text = @string.Trim(trimChars) + " Lv." + sRoleRsServerInfo.m_BaseInfo.m_Level.ToString();
					nameLabel.color = sdConfDataMgr.Instance().GetMilitaryColor(sRoleRsServerInfo.m_BaseInfo.m_MilitaryLevel);
					int j;
					// Each filled player shows the same m_Self.m_Items list, capped at four icons,
					// with unused icons hidden.
					for (j = 0; j < 4; j++)
					{
						if (j >= msg.m_Self.m_Items.m_ItemCount)
						{
							break;
						}
						sdItemIcon_1 itemIcon = gameObject.transform.FindChild("item" + j.ToString()).GetComponent<sdItemIcon_1>();
						if (itemIcon != null)
						{
							itemIcon.gameObject.SetActive(true);
							itemIcon.SetInfo((ulong)msg.m_Self.m_Items.m_Items[j].m_TID, msg.m_Self.m_Items.m_Items[j].m_CT);
						}
					}
					for (; j < 4; j++)
					{
						sdItemIcon_1 itemIcon = gameObject.transform.FindChild("item" + j.ToString()).GetComponent<sdItemIcon_1>();
						if (itemIcon != null)
						{
							itemIcon.gameObject.SetActive(false);
						}
					}
					num++;
				}
			}
		}
		// As in the other overload, any slot up to player4 left unfilled is hidden.
		while (num < 5)
		{
			Transform slot = base.gameObject.transform.FindChild("main/player" + num.ToString());
			if (slot != null)
			{
				slot.gameObject.SetActive(false);
			}
			num++;
		}
	}
}
