/*
 * Drives the detail window for one guild party, whose uid is kept in m_partyUid. ShowAddSauce
 * finds that uid in sdGuildManager's party list, looks up the party type's row in the
 * "dmdsroleconfig.guildparty" table, and fills the seats, the sauce log rows and the energy bonus
 * from it. Refresh, which is subscribed to the manager's RefreshParty event, and AddSauceAck both
 * re-run ShowAddSauce with the stored uid. The add-sauce button checks the sauce cap and the
 * player's money before asking for confirmation and sending a request. The invite button posts to
 * guild chat at most once per 30 seconds, and Update redraws the countdown about once a second.
 */
using UnityEngine;
using System;

public class sdGuildPartyDetail : MonoBehaviour
{
	GameObject addSaucePanel;
	
	/// <summary>
	/// -1 means no party is shown. ShowAddSauce sets this when it finds the uid and resets it to -1
	/// when the uid is gone.
	/// </summary>
	int m_partyUid = -1;
	
	/// <summary>
	/// Collects frame time so that Update calls RefreshTime about once per second. OnEnable resets
	/// it.
	/// </summary>
	float m_deltaTime = 0f;
	
	/// <summary>
	/// Party length in seconds. It stays 900 unless the "config" table has a "guildpartytime"
	/// entry, which Awake reads.
	/// </summary>
	int partyTime = 900;
	
	/// <summary>
	/// Unscaled time of the last invite. Starting at -30 means the first check sees at least 30
	/// elapsed seconds, so the first invite always passes.
	/// </summary>
	float m_lastNotifyTime = -30f;
	
	UILabel lb_time;

    UISprite sprite_cover;

	void Awake()
	{
		// GameObject.Find only returns an active object with exactly this clone name, so the
		// window must already be instantiated and active.
		GameObject wnd = GameObject.Find ("GuildPartyDetail(Clone)");
        addSaucePanel = wnd.transform.FindChild("addSaucePanel").gameObject;
		GameObject btn = addSaucePanel.transform.FindChild("right").FindChild("addsauce").gameObject;
		UIEventListener.Get(btn).onClick = AddSauce;
        btn = wnd.transform.FindChild("FullscreenFrame").FindChild("btn_close").gameObject;
		UIEventListener.Get(btn).onClick = CloseWnd;
		Singleton<sdGuildManager>.Instance.RefreshParty += Refresh;
		btn = addSaucePanel.transform.FindChild("right").FindChild("btn_Invite").gameObject;
		UIEventListener.Get(btn).onClick = NotifyGuildMember;
		lb_time = addSaucePanel.transform.FindChild("left").FindChild("Label_time").GetComponent<UILabel>();

        sprite_cover = wnd.transform.FindChild("Sprite_cover").GetComponent<UISprite>();
        // The cover stays hidden until OnOpen(true) or FadeIn shows it.
        sprite_cover.gameObject.SetActive(false);

		sdHashtable table = sdConfDataMgr.Instance().GetTable("config");
		if(table.ContainsKey("guildpartytime"))
		{
			sdHashtable subTable = table["guildpartytime"] as sdHashtable;
			partyTime = int.Parse(subTable["value"].ToString());
		}
	}

    public void OnOpen(bool bFadeIn)
    {
        if (sprite_cover != null)
        {
            // The cover is reset to opaque white and is only shown when fading in.
            sprite_cover.color = new Color(1f, 1f, 1f, 1f);
            sprite_cover.gameObject.SetActive(bFadeIn);
        }
    }

    public void FadeIn()
    {
        // Called by sdGuildPartyHoldWnd once its own fade-out timer ends.
        sprite_cover.gameObject.SetActive(true);
        Singleton<sdUICharacter>.Instance.OnPlayTweenAnimation(sprite_cover.gameObject);
    }

	public void CloseWnd(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowGuildPartyDetail(false);
	}
	
	void AddSauce(GameObject obj)
	{
		// If the stored uid is no longer listed, or its type has no config row, the click does
		// nothing.
		for(int i=0; i<Singleton<sdGuildManager>.Instance.m_lstParty.Count; i++)
		{
			stParty party = Singleton<sdGuildManager>.Instance.m_lstParty[i];
			if(party.party.m_UID == m_partyUid)
			{
				sdHashtable attTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildparty");
				if(attTable.ContainsKey((int)party.party.m_PartyType))
				{
					sdHashtable attSub = attTable[(int)party.party.m_PartyType] as sdHashtable;

					int maxSauceCount = (int)attSub["MaxAddSauceCount"];
					// Sums AddedSauce over the first m_Count participants. For example, with a cap
					// of 5 and participants who added 2 and 3, the total is 5, so the limit
					// message shows and no request is sent.
					int totalSauce = 0;
					for(int k=0; k<party.party.m_Count; k++)
					{
						totalSauce += party.party.m_Participants[k].m_AddedSauce;
					}
					if(totalSauce >= maxSauceCount)
					{
						Singleton<sdUICharacter>.Instance.ShowMsgLine("加調料次數達到上限！", MSGCOLOR.Yellow);
						return;
					}

					HeaderProto.EMoneyType costType = (HeaderProto.EMoneyType)(int)attSub["AddSauceCostType"];
					int addCost = (int)attSub["AddSauceCostNum"];
					// When money is short, gold shows a message and cash opens the recharge
					// prompt. Any other cost type returns with no message.
					bool bok = Singleton<sdUICharacter>.Instance.CheckMoney(costType, (uint)addCost);
					if(!bok)
					{
						switch(costType)
						{
						case HeaderProto.EMoneyType.MONEYTYPE_MONEY:
							Singleton<sdUICharacter>.Instance.ShowMsgLine("對不起，金幣不足。", MSGCOLOR.Yellow);
							break;
						case HeaderProto.EMoneyType.MONEYTYPE_CASH:
							Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
							break;
						}
						return;
					}

					// The request is not sent here. The confirmation text lists the cost, the
					// currency and the SauceAddEP gain, and only ConfirmAddSauce sends the
					// request.
					string t = "添加調料消耗" + addCost.ToString();	
					switch(costType)
					{
					case HeaderProto.EMoneyType.MONEYTYPE_CASH:
						t += "鑽石";
						break;
					case HeaderProto.EMoneyType.MONEYTYPE_MONEY:
						t += "金幣";
						break;
						
					}
					t += "，全體獲得體力+" + attSub["SauceAddEP"] + "，確定需要添加嗎？";
					Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(t, ConfirmAddSauce, null, 0);

				}
				break;
			}
		}
	}

	void ConfirmAddSauce()
	{
		sdGuildMsg.Send_CS_GUILD_PARTY_ADDSAUCE_REQ(m_partyUid);
	}

	public void AddSauceAck()
	{		
		// Redraws only while the add-sauce panel is visible.
		if(addSaucePanel.activeSelf)
		{						
			ShowAddSauce(m_partyUid);
		}
	}

	void NotifyGuildMember(GameObject obj)
	{
		// Cooldown example: last invite at 100.0 and now 112.4 leaves 17.6 seconds, which the cast
		// truncates to 17. Results that truncate to 0 are raised to 1.
		if(Time.unscaledTime - m_lastNotifyTime < 30)
		{
			int time = (int)(30.0f-Time.unscaledTime+m_lastNotifyTime);
			if(time <= 0)
			{
				time = 1;
			}
			Singleton<sdUICharacter>.Instance.ShowMsgLine(time.ToString() + "秒" + sdConfDataMgr.Instance().GetShowStr("guildinvate"), MSGCOLOR.Yellow);
			return;
		}
		
		// The timestamp is set before the party lookup, so the cooldown starts even if the party
		// is not found.
		m_lastNotifyTime = Time.unscaledTime;
		for(int i=0; i<Singleton<sdGuildManager>.Instance.m_lstParty.Count; i++)
		{
			stParty party = Singleton<sdGuildManager>.Instance.m_lstParty[i];
			if(party.party.m_UID == m_partyUid)
			{
				sdHashtable attTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildparty");
				if(attTable.ContainsKey((int)party.party.m_PartyType))
				{
					sdHashtable attSub = attTable[(int)party.party.m_PartyType] as sdHashtable;
					if(party.bSponsor)
					{
						// m_Sponsor indexes m_Participants. Names are UTF-8 bytes padded with
						// NULs, which Trim removes.
						string name = System.Text.Encoding.UTF8.GetString(party.party.m_Participants[party.party.m_Sponsor].m_Name).Trim('\0');
						string text = name + "開啟了" + attSub["Name"].ToString() + "一起嗨起來吧！（" + attSub["MaxParticipants"].ToString() + "人）。";
						Singleton<sdChatMgr>.Instance.MainCharSendChat(HeaderProto.EChatType.CHAT_TYPE_GUILD, text, HeaderProto.EChatDataType.CHAT_DATA_TYPE_GUILDPARTY, string.Empty, string.Empty);
					}
					else
					{
						// A non-sponsor posts under the currently selected role's name. If no role
						// is selected, no chat is sent, but the confirmation line below still
						// shows.
						sdPlayerInfo mainChar = SDNetGlobal.GetLastSelectRole();
						if(mainChar != null)
						{
							string text = mainChar.mRoleName + "吃起了" + attSub["Name"].ToString() + "，你也來分享吧";
							Singleton<sdChatMgr>.Instance.MainCharSendChat(HeaderProto.EChatType.CHAT_TYPE_GUILD, text, HeaderProto.EChatDataType.CHAT_DATA_TYPE_GUILDPARTY, string.Empty, string.Empty);
						}
					}
					Singleton<sdUICharacter>.Instance.ShowMsgLine("公會宴請已發送至公會頻道。", MSGCOLOR.Yellow);
				}
				break;
			}
		}
	}
	
	public void Refresh()
	{
		// this == null uses Unity's overloaded check, which catches a destroyed component that the
		// event still calls.
		if(this == null || !(this.gameObject.activeSelf))
		{
			return;
		}

		ShowAddSauce(m_partyUid);
	}
	
	public void ShowAddSauce(int uid)
	{
		if(this == null)
		{
			return;
		}

		// Stays false when the uid is not in the list, so the window closes and the uid is
		// cleared.
		bool bshow = false;		
		for(int i=0; i<Singleton<sdGuildManager>.Instance.m_lstParty.Count; i++)
		{
			stParty party = Singleton<sdGuildManager>.Instance.m_lstParty[i];
			if(uid == party.party.m_UID)
			{
				bshow = true;
				
				m_partyUid = uid;
				
				GameObject right = addSaucePanel.transform.FindChild("right").gameObject;
				Transform scrollView = addSaucePanel.transform.FindChild("left").FindChild("Scroll View");
				GameObject item = scrollView.FindChild("item0").gameObject;
				
				sdHashtable attTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildparty");
				if(!attTable.ContainsKey((int)party.party.m_PartyType))
				{
					// With no config row, this returns without closing the window or refreshing
					// the timer.
					return;	
				}

				sdHashtable attSub = attTable[(int)party.party.m_PartyType] as sdHashtable;
				int sauceAddEP = (int)attSub["SauceAddEP"];
				int itemEp = (int)attSub["ParticipantBaseEP"];
				int sponsorEp = (int)attSub["SponsorBaseEP"];
				int[] charIndex = null;

                UISprite typeSp = addSaucePanel.transform.FindChild("right").FindChild("Sprite_type").GetComponent<UISprite>();
				// charIndex maps a participant slot to a seat object. Beer uses seats char0,
				// char2, char3 and char5 and hides char1 and char4, so participant 1 sits in
				// char2. Food uses char0 to char5.
				switch(party.party.m_PartyType)
				{
				case (int)HeaderProto.EPartyType.PARTYTYPE_beer:
					charIndex = new int[]{0,2,3,5};
                    Transform heroTr = right.transform.FindChild("char1");
					heroTr.gameObject.SetActive(false);
					heroTr = right.transform.FindChild("char4");
					heroTr.gameObject.SetActive(false);
					typeSp.spriteName = "dc3";
					break;
				case (int)HeaderProto.EPartyType.PARTYTYPE_food:
					charIndex = new int[]{0,1,2,3,4,5};
					typeSp.spriteName = "dc2";
					break;
				default:
					break;
				}
				
				// seatIndex walks seats and continues into the empty-seat loop; logIndex counts log rows and
				// continues into the hide loop. Both must keep going past their first loops.
				int seatIndex = 0;
				int logIndex = 0;
				// Taken before any rows are cloned, so the hide loop only covers children that
				// existed before this call.
				int childCount = scrollView.childCount;
				int cost = 0;
				for(; seatIndex<party.party.m_Count; seatIndex++)
				{
					Transform tr = right.transform.FindChild("char" + charIndex[seatIndex].ToString());
					GameObject add = tr.FindChild("Sprite_add").gameObject;
					add.SetActive(false);
					GameObject go = tr.gameObject;
					go.SetActive(true);
					UILabel lb = tr.FindChild("Label_name").GetComponent<UILabel>();
					lb.text = System.Text.Encoding.UTF8.GetString(party.party.m_Participants[seatIndex].m_Name).Trim('\0');

					UISprite head = tr.FindChild("ShowPlayer").GetComponent<UISprite>();

					sdConfDataMgr.Instance().SetHeadPic(party.party.m_Participants[seatIndex].m_Sex, party.party.m_Participants[seatIndex].m_HairStyle, party.party.m_Participants[seatIndex].m_HairColor, head);
					
					// Only participants who added sauce get a log row. An existing itemN is
					// reused; otherwise item0 is cloned and placed 50 units lower per row, so row
					// 3 sits at item0's y minus 150.
					if(party.party.m_Participants[seatIndex].m_AddedSauce > 0)
					{
						GameObject logItem = null;
						Transform logTr = scrollView.FindChild("item" + logIndex.ToString());
						if(logTr!=null)
						{
							logItem = logTr.gameObject;
						}
						else
						{
							logItem = GameObject.Instantiate(item) as GameObject;	
							logItem.transform.parent = scrollView;
							logItem.transform.localPosition = new Vector3(item.transform.localPosition.x, item.transform.localPosition.y - 50*logIndex, item.transform.localPosition.z);
							logItem.transform.localScale = Vector3.one;
							logItem.transform.localRotation = Quaternion.identity;
						}
						logItem.name = "item" + logIndex.ToString();
						logItem.SetActive(true);
						UILabel showname = logItem.GetComponent<UILabel>();
						// cost is the sum of AddedSauce × SauceAddEP. For example, SauceAddEP 10
						// with participants adding 2 and 1 gives 30.
						cost += party.party.m_Participants[seatIndex].m_AddedSauce * sauceAddEP;
						showname.text = "[00ff00]" + lb.text + "[dad0c8]放了" + party.party.m_Participants[seatIndex].m_AddedSauce.ToString() + "次調料，全體獲得體力+[ffd200]" + (party.party.m_Participants[seatIndex].m_AddedSauce * sauceAddEP).ToString();
						logIndex++;
					}
				}
				// Seats past m_Count, up to the layout size, show the add sprite with the name and
				// head cleared.
				for(; seatIndex < charIndex.Length; seatIndex++)
				{
					Transform tr = right.transform.FindChild("char" + charIndex[seatIndex].ToString());
					GameObject add = tr.FindChild("Sprite_add").gameObject;
					add.SetActive(true);
					UILabel lb = tr.FindChild("Label_name").GetComponent<UILabel>();
					lb.text = string.Empty;
					UISprite head = tr.FindChild("ShowPlayer").GetComponent<UISprite>();
					head.spriteName = string.Empty;
					head.atlas = null;
				}
				// Hides log rows left over from an earlier, longer list.
				for(; logIndex<childCount; logIndex++)
				{
					Transform tr = scrollView.FindChild("item"+logIndex.ToString());
					if(tr!=null)
					{
						tr.gameObject.SetActive(false);
					}
				}
				UILabel sauceEp = addSaucePanel.transform.FindChild("left").FindChild("Sprite").FindChild("Label_addbaseep").GetComponent<UILabel>();
				// Shows the base energy for the viewer's role plus cost. For example, a sponsor
				// base of 50 plus 30 shows +80.
				if(party.bSponsor)
				{
					sauceEp.text = "食效：體力+" + (sponsorEp+cost).ToString();
				}
				else
				{
					sauceEp.text = "食效：體力+" + (itemEp+cost).ToString();
				}
				
				// Runs after m_partyUid is set, so the timer refers to this party.
				RefreshTime();
				break;
			}
		}
		if(!bshow)
		{
			CloseWnd(null);
			m_partyUid = -1;
		}
	}

	void OnEnable()
	{
		// The first countdown tick comes one second after the window is enabled.
		m_deltaTime = 0.0f;
	}

	void RefreshTime()
	{
		bool bP = false;
		for(int i=0; i<Singleton<sdGuildManager>.Instance.m_lstParty.Count; i++)
		{
			stParty party = Singleton<sdGuildManager>.Instance.m_lstParty[i];
			if(m_partyUid == party.party.m_UID)
			{
				string text = "";
				text = text + "宴會剩餘時間：00:";
				DateTime current = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
				DateTime starttime = sdGlobalDatabase.ConvertServerTimeToClientTime(party.party.m_StartTime);
				// Remaining time is partyTime minus the time elapsed since the party started on
				// the server clock. Each branch pads its value to two digits. Negative values,
				// after the party ends, fall to the "00" branches.
				TimeSpan TS = current - starttime;
				TS = new TimeSpan(0, 0, partyTime) - TS;
				// Example: with 900 seconds and 125 elapsed, 775 remain, giving minutes 12 and
				// seconds 55, which shows as "00:12:55".
				if(TS.Minutes >= 10)
				{
					text = text + TS.Minutes.ToString() + ":";
				}
				else if(TS.Minutes > 0)
				{
					text = text + "0" + TS.Minutes.ToString() + ":";
				}
				else text = text + "00:";
				if(TS.Seconds >= 10)
				{
					text = text + TS.Seconds.ToString();
				}
				else if(TS.Seconds > 0)
				{
					text = text + "0" + TS.Seconds.ToString();
				}
				else text = text + "00";
				lb_time.text = text;
				bP = true;
				break;
			}
		}
		if(!bP)
		{
			// Clears the label when the stored party is not listed.
			lb_time.text = string.Empty;
		}
	}

	void Update()
	{
		m_deltaTime += Time.deltaTime;	
		if(m_deltaTime >= 1.0f)
		{
			// Subtracting 1 rather than zeroing keeps the leftover fraction, so the ticks do not
			// drift.
			m_deltaTime -= 1.0f;
			RefreshTime();
		}
	}
}
