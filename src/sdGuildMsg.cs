/*
 * Connects the client's guild features to the game server. init registers a static handler with
 * SDNetGlobal for each server message ID. When a message arrives, its handler casts the CMessage
 * to the concrete type with as and copies the fields into singletons, mostly sdGuildManager. It
 * then calls that manager's Refresh_ methods or shows a message window. Most Send_ methods build
 * one request and pass it to SDNetGlobal.SendMessage, and the matching reply comes back through a
 * handler registered in init. The only state held here between calls is quickAddMsg, which keeps
 * an incoming guild invite until the player answers it.
 */
using System;
using static HeaderProto;
using static CliProto;
using System.Text;
using UnityEngine;

/// <summary>
/// Every member is static, so the class is never instantiated for its behaviour. Deriving from
/// UnityEngine.Object lets BeKickOut call Destroy without a qualifier.
/// </summary>
public class sdGuildMsg : UnityEngine.Object {
	/// <summary>
	/// Holds a copy of the most recent guild invite shown to the player, because QuickAdd_Confirm
	/// and QuickAdd_Cancel take no arguments and must rebuild the reply from it. A second invite
	/// that arrives before the first is answered overwrites these fields, so whichever button is
	/// pressed answers the newer invite.
	/// </summary>
	static SC_GUILD_QUICKADD_REQ quickAddMsg = new SC_GUILD_QUICKADD_REQ();
	
	/// <summary>
	/// Binds each server message ID to its handler. Handlers in this class run only for IDs bound
	/// here, so a reply whose ID is not registered never reaches this code. Always returns true.
	/// </summary>
	public static bool init() {
		SDGlobal.Log("sdGuildMsg.init");
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_LIST_ACK, msg_SC_GUILD_LIST_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_ENTER_ACK, msg_SC_GUILD_ENTER_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_LEAVE_ACK, msg_SC_GUILD_LEAVE_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_BASEINFO_ACK, msg_SC_GUILD_BASEINFO_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_LOG_ACK, msg_SC_GUILD_LOG_ACK);
		
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_DETAIL_ACK, msg_SC_GUILD_DETAIL_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_ENTERLIST_ACK, msg_SC_GUILD_ENTERLIST_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_ENTER_ACCEPT_ACK, msg_SC_GUILD_ENTER_ACCEPT_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_ENTER_CLEAR_ACK, msg_SC_GUILD_ENTER_CLEAR_ACK);

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_CREATE_ACK, msg_SCID_GUILD_CREATE_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_SEARCH_ACK, msg_SCID_GUILD_SEARCH_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_CHANGE_NOTICE_ACK, msg_SCID_GUILD_CHANGE_NOTICE_ACK);

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PRAY_INFO_ACK, msg_SCID_GUILD_PRAY_INFO_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PRAY_ACK, msg_SCID_GUILD_PRAY_ACK); 

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_CHANGE_AIM_ACK, msg_SCID_GUILD_CHANGE_AIM_ACK);

        // SCID_ROLE_INF_ACK is not guild-only. Its handler also serves the FmTower rank view and
        // the role tip window opened for any player.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_ROLE_INF_ACK, msg_SCID_ROLE_INF_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_SET_POSITION_ACK, msg_SCID_GUILD_SET_POSITION_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_KICKOUT_ACK, msg_SCID_GUILD_KICKOUT_ACK);

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PRESIDENT_IMPEACH_ACK, msg_SCID_GUILD_PRESIDENT_IMPEACH_ACK);

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PARTIES_NTF, msg_SCID_GUILD_PARTIES_NTF);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PARTY_NTF, msg_SCID_GUILD_PARTY_NTF);

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PARTY_OPEN_ACK, msg_SCID_GUILD_PARTY_OPEN_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PARTY_ENTER_ACK, msg_SCID_GUILD_PARTY_ENTER_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_PARTY_ADDSAUCE_ACK, msg_SCID_GUILD_PARTY_ADDSAUCE_ACK);

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_DAY_ACTIVITY_ACK, msg_SCID_GUILD_DAY_ACTIVITY_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_DAY_ACTIVITY_GIFT_ACK, msg_SCID_GUILD_DAY_ACTIVITY_GIFT_ACK);

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_TECH_ACK, msg_SCID_GUILD_TECH_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_TECH_UP_ACK, msg_SCID_GUILD_TECH_UP_ACK);

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_SELF_INFO, msg_SCID_GUILD_SELF_INFO);

		
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_QUICKADD_ACK, msg_SCID_GUILD_QUICKADD_ACK);
		// SCID_GUILD_QUICKADD_REQ is not a reply to something this client sent. It is an invite
		// pushed from the server to this player, and it is answered through
		// Send_CS_GUILD_QUICKADD_ACK.
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_GUILD_QUICKADD_REQ, msg_SCID_GUILD_QUICKADD_REQ);

		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_REDPOINT_NTF, msg_SCID_REDPOINT_NTF);

		// The team list reply is handled here because its only consumer in this class is the guild
		// war team list window.
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_TEAM2_LIST_ACK,msg_SCID_TEAM2_LIST_ACK);
		return true;
	}

	/// <summary>
	/// Stores the team list on sdTeamMgr first and only then redraws the window, so the window's
	/// Refresh reads the new data. When the window is missing or hidden, the data is still stored
	/// but nothing is redrawn.
	/// </summary>
	static void msg_SCID_TEAM2_LIST_ACK(int iMsgID,ref CMessage msg)
	{
		SC_TEAM2_LIST_ACK ack = msg as SC_TEAM2_LIST_ACK;

		Singleton<sdTeamMgr>.Instance.m_teamlstCount = ack.m_Count;
		Singleton<sdTeamMgr>.Instance.m_teamList = ack.m_Teams;

		GameObject go = Singleton<sdUICharacter>.Instance.guildWarTeamlistWnd;

		// activeInHierarchy is false when the window or any of its parents is inactive, so a
		// window hidden under a closed parent is skipped as well.
		if (go != null && go.activeInHierarchy)
		{
			sdGuildWarTeamListWnd tempTeamWnd = go.GetComponent<sdGuildWarTeamListWnd>();
			if (tempTeamWnd != null)
			{
				tempTeamWnd.Refresh(false);
			}
		}
	}

	/// <summary>
	/// Sets the red point flag for every notified type. Only the Guild_Accepted and Guild_EnterReq
	/// types also create a new-info marker; any other type only sets its flag in m_redPoint.
	/// Send_CS_REDPOINT_OPEN is the counterpart that clears the flag and the marker.
	/// </summary>
	static void msg_SCID_REDPOINT_NTF(int iMsgID, ref CMessage msg)
	{
		SC_REDPOINT_NTF ntf = msg as SC_REDPOINT_NTF;
		ERedPointType type = (ERedPointType)ntf.m_Ntf.m_Type;
		// The table is keyed by the raw type value from the notification, and
		// Send_CS_REDPOINT_OPEN looks the same key up before it sends anything. The flag is set
		// before the switch, so unknown types still get an entry.
		Singleton<sdGuildManager>.Instance.m_redPoint[ntf.m_Ntf.m_Type] = true;
		switch (type)
		{
		case ERedPointType.ERedPointType_Guild_Accepted:
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_Guild);
			break;
		case ERedPointType.ERedPointType_Guild_EnterReq:
			Singleton<sdNewInfoMgr>.Instance.CreateNewInfo(NewInfoType.Type_GuildApply);
			break;
		}
	}
	/// <summary>
	/// Overwrites the prayer counters, contribution and position but calls no Refresh_ method.
	/// Windows that are already open keep showing the old values until some other handler refreshes
	/// them.
	/// </summary>
	static void msg_SCID_GUILD_SELF_INFO(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_SELF_INFO ntf = msg as SC_GUILD_SELF_INFO;
		
		Singleton<sdGuildManager>.Instance.m_nPrayTime = (uint)ntf.m_Ack.m_AvaPrayTimes;
		Singleton<sdGuildManager>.Instance.m_contribution = (uint)ntf.m_Ack.m_Contribution;
		Singleton<sdGuildManager>.Instance.m_nPrayMaxTime = (uint)ntf.m_Ack.m_MaxPrayTimes;
		Singleton<sdGuildManager>.Instance.m_position = (EGuildPosition)ntf.m_Ack.m_Position;
	}


	/// <summary>
	/// Result 0 is the only success value. Any non-zero result shows the same failure text from
	/// config and leaves the member list unchanged. On success, Impeach receives the former
	/// president's ID so that sdGuildManager can update positions locally.
	/// </summary>
	static void msg_SCID_GUILD_PRESIDENT_IMPEACH_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_PRESIDENT_IMPEACH_ACK ack = msg as SC_GUILD_PRESIDENT_IMPEACH_ACK;
		
		if (ack.m_Ack.m_Result == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("impeachok"));
			Singleton<sdGuildManager>.Instance.Impeach(ack.m_Ack.m_FormerPresidentId);
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("impeachfail"));
		}
	}

	/// <summary>
	/// Runs when the server reports that this player was removed from the guild. It turns off guild
	/// voice, shows a message line, closes the main guild window and clears sdGuildManager. It then
	/// destroys leftover guild UI under the UI camera, closes a type-1 activity intro, and rebuilds
	/// the player's HP bar without a guild name. The manager is cleared before the windows are
	/// destroyed, so any window code that runs while being torn down sees an empty guild.
	/// </summary>
	public static void BeKickOut()
	{
		sdVoiceBtnControl.SetGuildActive(false);
		Singleton<sdUICharacter>.Instance.ShowMsgLine("您被踢出公會！");
		
		Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(false);
		Transform UICharacter = sdGlobalDatabase.Instance.UICamera.transform;
		
		Singleton<sdGuildManager>.Instance.Clear();	
		// childCount is read once before the loop. Unity's Destroy only takes effect at the end of
		// the frame, so the children stay in place and GetChild(i) still indexes the original list
		// while the loop runs.
		for (int i = 0, childCount = UICharacter.childCount; i < childCount; ++i)
		{
			Transform child = UICharacter.GetChild(i);
			// The match is a case-sensitive substring test on the object name. Any child whose
			// name contains Guild is destroyed, whichever window it is.
			if (child.name.Contains("Guild"))
			{
				Destroy(child.gameObject);
			}
		}		

		// Only an intro window whose m_nType is 1 is closed, and the other types stay open. The
		// GetComponent result is used directly, so the window object is expected to carry
		// sdGuildActivityIntroduce.
		if (Singleton<sdUICharacter>.Instance.guildActivityIntroduce != null
			&& Singleton<sdUICharacter>.Instance.guildActivityIntroduce.GetComponent<sdGuildActivityIntroduce>().m_nType == 1)
		{
			Singleton<sdUICharacter>.Instance.ShowGuildActivityIntroduce(false, 0, 0);
		}

		{
			// Clears the guild fields on the main character and redraws its HP bar. Without this,
			// the head-up label would keep showing the old guild name.
			sdMainChar mainChar = sdGlobalDatabase.Instance.mainChar;
			sdHPBar cHPBar = mainChar.CommonHPBar.GetComponent<sdHPBar>();
			mainChar.GuildID = 0;
			mainChar.GuildName = string.Empty;
			// The server name is shown only in PVP_TeamSync levels. In every other level type an
			// empty string is passed, so no server label is drawn.
			var suerverName = sdGameLevel.LevelType.PVP_TeamSync == sdGameLevel.instance.levelType ? mainChar.ServerName : string.Empty;
			
			// The fifth argument is the guild name slot, and passing string.Empty is what removes
			// the guild label from the bar.
			cHPBar.Init(mainChar.Name, Color.black, mainChar.VipLevel, mainChar.TitleID, string.Empty,  FrameType.First, (uint)ColorMask.TEXT_COLOR_CHAT, suerverName);
		}

	}

	/// <summary>
	/// Result 0 has two branches. If the removed role is this player, BeKickOut tears down local
	/// guild state. Otherwise the member is looked up and, if found, a confirmation is shown and
	/// Kickout drops the member from the local list. Results 1 to 3 show config texts, and any
	/// other result shows nothing.
	/// </summary>
	static void msg_SCID_GUILD_KICKOUT_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_KICKOUT_ACK ack = msg as SC_GUILD_KICKOUT_ACK;
		
		if (ack.m_Ack.m_Result == 0)
		{
			// The ack reaches both the player who kicked and the player who was kicked. Comparing
			// the role ID with this player's DBID is how the two cases are told apart.
			if (ack.m_Ack.m_RoleId == sdGlobalDatabase.Instance.MainCharBaseProp.DBID)
			{
				BeKickOut();
			}
			else
			{
				stGuildMember member = Singleton<sdGuildManager>.Instance.GetMember(ack.m_Ack.m_RoleId);
				
				// GetMember returns null when the role is not in the cached member list, for
				// example when the list has not been loaded yet. In that case no message is shown
				// and Kickout is not called.
				if (member != null)
				{
					string msgStr = "[d6d6d6]您將[58aad9]" + member.name + "[d6d6d6]踢出公會。";
					Singleton<sdUICharacter>.Instance.ShowOkMsg(msgStr);
					Singleton<sdGuildManager>.Instance.Kickout(ack.m_Ack.m_RoleId);
				}
			}
		}
		else if (ack.m_Ack.m_Result == 1)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("kickoutfail"));
		}
		else if (ack.m_Ack.m_Result == 2)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("selfnotmember"));
		}
		else if (ack.m_Ack.m_Result == 3)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("othernotmember"));
		}
	}
	
	/// <summary>
	/// On result 0, the message is built before AdjustPos runs, so it uses the member name already
	/// cached and the position name resolved from the new position. Results 1 and 2 use config
	/// texts, result 3 uses a fixed string, and other results are ignored.
	/// </summary>
	static void msg_SCID_GUILD_SET_POSITION_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_SET_POSITION_ACK ack = msg as SC_GUILD_SET_POSITION_ACK;
		
		if (ack.m_Ack.m_Result == 0)
		{
			stGuildMember member = Singleton<sdGuildManager>.Instance.GetMember(ack.m_Ack.m_RoleId);
			string posStr = Singleton<sdGuildManager>.Instance.GetPosName((EGuildPosition)ack.m_Ack.m_Position);
			
			Singleton<sdUICharacter>.Instance.ShowOkMsg("[d6d6d6]您成功將[58aad9]" + member.name + "[d6d6d6]的職位調整為[ffd200]" + posStr + "[d6d6d6]。");
			
			// AdjustPos takes the position as an int, so the enum value from the ack is cast to
			// its number.
			Singleton<sdGuildManager>.Instance.AdjustPos(ack.m_Ack.m_RoleId, (int)ack.m_Ack.m_Position);
		}
		else if (ack.m_Ack.m_Result == 1)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("guildadjustposfail2"));
		}
		else if (ack.m_Ack.m_Result == 2)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("guildadjustposfail"));
		}			
		else if (ack.m_Ack.m_Result == 3)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg("副會長職位人數已滿。");
		}
	}
	
	/// <summary>
	/// Any non-zero result shows a failure text and stops. On success there are two paths. An
	/// FmTower rank request hands the raw info to sdFmTowerManager and returns. Any other request
	/// type builds an sdFriend from the base info, equipment, battle pets and star array, then
	/// opens the role tip window.
	/// </summary>
	static void msg_SCID_ROLE_INF_ACK(int iMsgID, ref CMessage msg)
	{
        SC_ROLE_INF_ACK ack = msg as SC_ROLE_INF_ACK;

        if (ack.m_Ack.m_Result != 0)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("guildviewfail"));
        }
        else
        {
			// m_ReqType echoes the type passed to Send_CS_ROLE_INF_REQ, so the caller's choice of
			// type decides which of the two paths runs.
			if(ack.m_Ack.m_ReqType == (int)ERankType.RANKTYPE_FMTOWER)
			{
				Singleton<sdFmTowerManager>.Instance.SetFmTowerKillerList(ack.m_Ack.m_Info);
				return;
			}

            sdFriend friend = new sdFriend();
            // id, level and power are stored as strings, while gender, job and VIP level keep
            // their numeric types.
            friend.id = ack.m_Ack.m_Info.m_BaseInfo.m_DBID.ToString();
            friend.gender = ack.m_Ack.m_Info.m_BaseInfo.m_Sex;
            friend.hairStyle = ack.m_Ack.m_Info.m_BaseInfo.m_HairStyle;
            friend.color = ack.m_Ack.m_Info.m_BaseInfo.m_SkinColor;               
            // Trim('\0') removes NUL characters at both ends, so a name buffer padded with zero
            // bytes becomes just its text. The same decode-and-trim pattern is used for every name
            // and text field in this class.
            friend.name = Encoding.UTF8.GetString(ack.m_Ack.m_Info.m_BaseInfo.m_Name).Trim('\0');
            friend.level = ack.m_Ack.m_Info.m_BaseInfo.m_Level.ToString();
            friend.job = ack.m_Ack.m_Info.m_BaseInfo.m_Job;
            friend.power = ack.m_Ack.m_Info.m_BaseInfo.m_Attack.ToString();
            // Only the value 1 means a hat is shown, and any other byte gives false.
            friend.bWithHat = ack.m_Ack.m_Info.m_BaseInfo.m_WithHat == 1 ? true : false;
            friend.bHideAvatar = false;
            friend.vipLevel = ack.m_Ack.m_Info.m_BaseInfo.m_VIPLevel;
            friend.militaryLevel = ack.m_Ack.m_Info.m_BaseInfo.m_MilitaryLevel;

            // RoleTipItemDB is emptied on every successful view, so it only ever holds the
            // equipment of the last role inspected.
            Singleton<sdGameItemMgr>.Instance.RoleTipItemDB.Clear();
            // The loop is bounded by m_Count, not by the array length, so entries after m_Count
            // are ignored.
            for (int i = 0; i < ack.m_Ack.m_Info.m_Equip.m_Count; ++i)
            {
                HeaderProto.SXITEM item = ack.m_Ack.m_Info.m_Equip.m_EquipInfo[i];

                sdItemProperty iproperty = sdConfDataMgr.Instance().GetItemById(item.m_TID);
                // An item whose template ID is not found in config is skipped completely. It is
                // added neither to RoleTipItemDB nor to friend.equipList, so the tip shows fewer
                // items than the server sent.
                if (iproperty == null)
                    continue;
                sdGameItem _item = new sdGameItem();
                sdItemProperty itemProperty = sdConfDataMgr.Instance().GetItemById(item.m_TID);
                // The pack index marks these items as another player's equipment, which keeps them
                // apart from this player's own bags.
                _item.bagIndex = (int)EPackType.ENUM_Package_EquipForOther;
                _item.templateID = item.m_TID;
                _item.instanceID = item.m_UID;
                _item.quility = itemProperty.Quility;
                _item.count = item.m_CT;
                _item.upExp = item.m_EXP;
                _item.upLevel = item.m_UP;
                _item.equipPos = iproperty.Character;
                _item.gemNum = item.m_GEMCount;
                _item.iRDNum2 = item.m_RDCount2;
                // Each array is sized from the count the server sent. A null entry in m_RD2 or
                // m_RD leaves 0 in that slot instead of failing.
                _item.iRDList2 = new int[item.m_RDCount2];
                _item.iRDList = new int[item.m_RDCount];
                _item.templateIDTransform = item.m_TRANTID;
                _item.tradeCD = item.m_CD;
                _item.suitId = itemProperty.SuitID;
                for (int n = 0; n < item.m_RDCount2; ++n)
                {
                    if (item.m_RD2[n] != null)
                    {
                        _item.iRDList2[n] = item.m_RD2[n].m_SID;
                    }
                }
                _item.iRDNum = item.m_RDCount;
                for (int n = 0; n < item.m_RDCount; ++n)
                {
                    if (item.m_RD[n] != null)
                    {
                        _item.iRDList[n] = item.m_RD[n].m_SID;
                    }
                }
                // Gem entries are read without a null check, unlike the two random-attribute lists
                // above.
                _item.gemList = new int[item.m_GEMCount];
                for (int n = 0; n < item.m_GEMCount; ++n)
                {
                    _item.gemList[n] = item.m_GEM[n].m_TID;
                }
                _item.itemClass = iproperty.Class;
                _item.subClass = iproperty.SubClass;
                _item.iEnchantsCount = item.m_AVCount;
                // iEnchantsBuffId and iEnchantsNum are parallel arrays: index n pairs the buff
                // type m_TP with its value m_VL from the same server entry.
                _item.iEnchantsBuffId = new int[item.m_AVCount];
                _item.iEnchantsNum = new int[item.m_AVCount];
                for (int n = 0; n < item.m_AVCount; ++n)
                {
                    _item.iEnchantsBuffId[n] = item.m_AV[n].m_TP;
                    _item.iEnchantsNum[n] = item.m_AV[n].m_VL;
                }
                // Items are keyed by instance UID, so a second item with the same UID replaces the
                // first.
                Singleton<sdGameItemMgr>.Instance.RoleTipItemDB[item.m_UID] = _item;
               

                stEquipID eid = new stEquipID();
                // The transformed template wins when it is set. For example, TID 1001 with TRANTID
                // 0 gives 1001, while TID 1001 with TRANTID 2005 gives 2005. The item stored in
                // RoleTipItemDB keeps both IDs.
                eid.templateID = item.m_TRANTID > 0 ? item.m_TRANTID : item.m_TID;
                eid.uID = item.m_UID;
                eid.num = item.m_CT;
                friend.equipList.Add(eid);
            }
            // Walks every slot of m_PetUUID, using the array length and not m_Count, and looks for
            // the pet whose UID matches among the first m_Count pets. petList keeps the slot order
            // and holds null for slots with no match. For example, UUIDs [7, 0, 9] with pets 9 and
            // 7 give [pet 7, null, pet 9].
            for (int i = 0; i < ack.m_Ack.m_Info.m_BattlePets.m_PetUUID.Length; ++i)
            {
                ulong ns = ack.m_Ack.m_Info.m_BattlePets.m_PetUUID[i];
                bool bIsNull = true;
                for (int j = 0; j < ack.m_Ack.m_Info.m_BattlePets.m_Count; ++j)
                {
                    if (ns == ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_UID)
                    {
                        sdPetProperty pet = new sdPetProperty();
                        pet.TemplateID = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_TID;
						// The template defaults are loaded into pet first, and the server values
						// below then overwrite them. Moving this call later would replace the
						// server's stats with template values.
						Singleton<sdNewPetMgr>.Instance.CreatePetTemplateInfo(pet.TemplateID, ref pet);

                        pet.Level = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_LV;
                        pet.Up = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_UP;
                        // The star count is derived from the Up value, so it changes whenever Up
                        // does.
                        pet.Ability = Singleton<sdNewPetMgr>.Instance.GetPetStarFromUp(pet.Up);
                        pet.Tupo = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_Br;
                        pet.m_Equip = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_EQ;
                        pet.m_Book = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_BK;

                        pet.AtkDmgMax = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_AtkDmgMax;
                        pet.AtkDmgMin = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_AtkDmgMin;
                        pet.Def = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_Def;
                        pet.MaxHP = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_MaxHP;

                        pet.DBID = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_UID;

                        pet.TotalAttack = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_TotalAttack;
                        pet.HP = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_HP;
                        pet.Dodge = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_Dodge;
                        pet.Hit = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_Hit;
                        pet.Cri = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_Cri;
                        pet.Flex = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_Flex;
                        pet.Pierce = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_PiercePer;
                        pet.CriDmg = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_CriDmg;
                        pet.CriDmgDef = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_CriDmgDef;
                        pet.AttSpeed = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_AttSpeed;
                        pet.MoveSpeed = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_MoveSpeed;
                        pet.FireDef = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_FireDef;
                        pet.IceDef = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_IceDef;
                        pet.ThunderDef = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_ThunderDef;
                        pet.PoisonDef = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_PoisonDef;

                        // Fills five skill slots. Each slot starts with the template's base skill
                        // ID. It is then replaced by the first learned skill whose configured
                        // BasePetSkillID equals that base. For example, base 300 with a learned
                        // skill 305 whose BasePetSkillID is 300 gives 305; with no match, the slot
                        // keeps 300.
                        for (int k = 0; k < 5; ++k)
                        {
                            int nSkill = 0;
                            {
                                if (k == 0)
                                {
                                    nSkill = pet.SkillInfo0_SkillID;
                                }
                                else if (k == 1)
                                {
                                    nSkill = pet.SkillInfo1_SkillID;
                                }
                                else if (k == 2)
                                {
                                    nSkill = pet.SkillInfo2_SkillID;
                                }
                                else if (k == 3)
                                {
                                    nSkill = pet.SkillInfo3_SkillID;
                                }
                                else if (k == 4)
                                {
                                    nSkill = pet.SkillInfo4_SkillID;
                                }
                                pet.Skill[k] = nSkill;


                                for (int q = 0; q < ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_SK.m_Count; ++q)
                                {
                                    int skillId = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_SK.m_Skills[q].m_ID;
                                    // int.Parse throws if the configured value is not an integer
                                    // string. That exception would abort the whole handler before
                                    // the role tip opens.
                                    int baseId = int.Parse(sdConfDataMgr.Instance().GetPetLearnSkillValueByStringKey(skillId, "BasePetSkillID"));
                                    if (nSkill == baseId)
                                    {
                                        pet.Skill[k] = ack.m_Ack.m_Info.m_BattlePets.m_Pets[j].m_SK.m_Skills[q].m_ID;
                                        break;
                                    }
                                }
                            }
                        }

                        friend.petList.Add(pet);
                        bIsNull = false;
                        // Stops at the first pet with a matching UID, so a duplicate UID later in
                        // m_Pets is never used.
                        break;
                    }
                }
                // A null entry keeps the slot position, so petList always has one entry per
                // m_PetUUID element.
                if (bIsNull == true)
                {
                    sdPetProperty pet = null;
                    friend.petList.Add(pet);
                }
            }

            // The star array is copied field by field into the client's FreStarArray type that
            // sdFriend carries.
            sdStarArrayMgr.FreStarArray starInfo = new sdStarArrayMgr.FreStarArray();
            starInfo.m_StarID = ack.m_Ack.m_Info.m_StarGroup.m_StarGroup.m_StarID;
            starInfo.m_HoleCount = ack.m_Ack.m_Info.m_StarGroup.m_StarGroup.m_HoleCount;
            starInfo.m_BaseSapCount = ack.m_Ack.m_Info.m_StarGroup.m_StarGroup.m_BaseSapCount;
            starInfo.m_CurSapCount = ack.m_Ack.m_Info.m_StarGroup.m_StarGroup.m_CurSapCount;
            starInfo.m_Hole = ack.m_Ack.m_Info.m_StarGroup.m_StarGroup.m_Hole;
            starInfo.m_BaseSap = ack.m_Ack.m_Info.m_StarGroup.m_StarGroup.m_BaseSap;
            starInfo.m_CurSap = ack.m_Ack.m_Info.m_StarGroup.m_StarGroup.m_CurSap;
            starInfo.m_TmpSap = ack.m_Ack.m_Info.m_StarGroup.m_StarGroup.m_TmpSap;
            friend.FreStarArray = starInfo;
            // The request type is passed through as an ERankType, so the tip window knows which
            // kind of view asked for it.
            Singleton<sdUICharacter>.Instance.ShowRoleTipWnd(friend, true, (ERankType)ack.m_Ack.m_ReqType);


        }
	}
	
	/// <summary>
	/// NotMember and SysError share one message. On OK, the new aim is taken from the server's
	/// echo, not from what the player typed, and the base info view is refreshed. Result values not
	/// listed in the switch show nothing.
	/// </summary>
	static void msg_SCID_GUILD_CHANGE_AIM_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_CHANGE_AIM_ACK ack = msg as SC_GUILD_CHANGE_AIM_ACK;
		
		EGuildChangeAimResult result = (EGuildChangeAimResult)ack.m_Ack.m_Result;
		
		switch (result)
		{
		case EGuildChangeAimResult.EGuildChangeAimResult_NotMember:
		case EGuildChangeAimResult.EGuildChangeAimResult_SysError:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("您不會公會成員，無法修改！");
			break;
		case EGuildChangeAimResult.EGuildChangeAimResult_OK:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("公會宗旨修改成功！");
			Singleton<sdGuildManager>.Instance.m_declaration = Encoding.UTF8.GetString(ack.m_Ack.m_NewAim).Trim('\0');
			Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();
			break;
		case EGuildChangeAimResult.EGuildChangeAimResult_NotPresident:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("您不是會長或副會長，無法修改！");
			break;
		}
	}
	
	/// <summary>
	/// Replaces all four prayer-related values and redraws the base info. It is the read-only
	/// counterpart of the update done after a successful prayer.
	/// </summary>
	static void msg_SCID_GUILD_PRAY_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_PRAY_INFO_ACK ack = msg as SC_GUILD_PRAY_INFO_ACK;
		
		Singleton<sdGuildManager>.Instance.m_contribution = (uint)ack.m_Ack.m_MyContri;
		Singleton<sdGuildManager>.Instance.m_activity = (uint)ack.m_Ack.m_GuildActivity;
		Singleton<sdGuildManager>.Instance.m_nPrayMaxTime = (uint)ack.m_Ack.m_MaxPrayTimes;
		Singleton<sdGuildManager>.Instance.m_nPrayTime = (uint)ack.m_Ack.m_AvaPrayTimes;
		Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();
	}
	
	/// <summary>
	/// On result 0, a reward bubble is shown first, and the stats below are then updated from
	/// m_Info. Results 2 and 5 also call HandlePrayError, which drops the local guild state.
	/// Results 3 and 4 only show a line, and other results do nothing.
	/// </summary>
	static void msg_SCID_GUILD_PRAY_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_PRAY_ACK ack = msg as SC_GUILD_PRAY_ACK;
		
		if (ack.m_Ack.m_Result == 0)
		{
			sdHashtable prayTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildprayconfig");
			
			// Prayer types 1 to 3 map to config rows 0 to 2 by position, so type 2 reads
			// ValueByIndex(1). A type outside this range shows no bubble, but the stats are still
			// updated below.
			if (ack.m_Ack.m_Type >= 1 && ack.m_Ack.m_Type <= 3)
			{
				sdHashtable prayData = prayTable.ValueByIndex(ack.m_Ack.m_Type - 1) as sdHashtable;
				
				if (prayData != null)
				{				
					GameObject go = Singleton<sdUICharacter>.Instance.guildPrayWnd;
					
					// The bubble is shown only when the prayer window exists. The component found
					// on it is used without a null check.
					if (go != null)
					{
						sdGuildPrayWnd guildPrayWnd = go.GetComponent<sdGuildPrayWnd>();					
						// The reward text comes from the Contribution and GuildMoney columns of
						// the config row, not from the server's reply.
						string refreshStr = "個人貢獻值+" + prayData["Contribution"].ToString()
							+ "\n公會活躍度+" + prayData["GuildMoney"].ToString();						
						guildPrayWnd.PrayBubble(ack.m_Ack.m_Type, refreshStr);
					}
				}
			}	
		}
		else if (ack.m_Ack.m_Result == 2)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("您不是該公會成員！");
			HandlePrayError();	
		}
		else if (ack.m_Ack.m_Result == 3)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("祈福次數已用完！");
		}
		else if (ack.m_Ack.m_Result == 4)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("系統出錯！");
		}
		else if (ack.m_Ack.m_Result == 5)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("您已經不在公會中！");
			HandlePrayError();	
		}
		
		// This is a separate success check, so the stored values change after the bubble call and
		// even when the bubble was skipped for an out-of-range type.
		if (ack.m_Ack.m_Result == 0)
		{
			Singleton<sdGuildManager>.Instance.m_contribution = (uint)ack.m_Ack.m_Info.m_MyContri;
			Singleton<sdGuildManager>.Instance.m_activity = (uint)ack.m_Ack.m_Info.m_GuildActivity;
			Singleton<sdGuildManager>.Instance.m_nPrayMaxTime = (uint)ack.m_Ack.m_Info.m_MaxPrayTimes;
			Singleton<sdGuildManager>.Instance.m_nPrayTime = (uint)ack.m_Ack.m_Info.m_AvaPrayTimes;
			Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();
		}
	}
	
	/// <summary>
	/// Closes the prayer and activity windows and runs the local leave path with an OK result. The
	/// client then behaves as if it has left the guild, although no leave request is sent.
	/// </summary>
	static void HandlePrayError()
	{
		Singleton<sdUICharacter>.Instance.ShowGuildPrayWnd(false);
		Singleton<sdUICharacter>.Instance.ShowGuildActWnd(false);
		Singleton<sdGuildManager>.Instance.LeaveGuild(EGuildLeaveResult.EGuildLeaveResult_OK);	
	}
	
	/// <summary>
	/// Mirrors the aim change handler. The notice text comes from the server's echo. There is no
	/// NotPresident case, so that value and any other unlisted result show nothing.
	/// </summary>
	static void msg_SCID_GUILD_CHANGE_NOTICE_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_CHANGE_NOTICE_ACK ack = msg as SC_GUILD_CHANGE_NOTICE_ACK;
		
		EGuildChangeNoticeResult result = (EGuildChangeNoticeResult)ack.m_Ack.m_Result;
		
		switch (result)
		{
		case EGuildChangeNoticeResult.EGuildChangeNoticeResult_NotMember:
		case EGuildChangeNoticeResult.EGuildChangeNoticeResult_SysError:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("您不會公會成員，無法修改！");
			break;
		case EGuildChangeNoticeResult.EGuildChangeNoticeResult_OK:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("修改成功！");
			Singleton<sdGuildManager>.Instance.m_notice = Encoding.UTF8.GetString(ack.m_Ack.m_NewNotice).Trim('\0');
			Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();
			break;
		}
	}

	/// <summary>
	/// m_OpType 1 starts a new listing: the list is cleared, the page is reset to 1 and the view
	/// window opens. Any other op type appends and advances the page. For example, OpType 1 with 10
	/// guilds gives page 1 and 10 entries; a following OpType 2 with 10 more gives page 2 and 20
	/// entries.
	/// </summary>
	static void msg_SC_GUILD_LIST_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_LIST_ACK ack = msg as SC_GUILD_LIST_ACK;
		// The result code is stored before anything else, even on failure, so the list window can
		// read it during Refresh_List.
		Singleton<sdGuildManager>.Instance.m_eGuildListResult = (EGuildListResult)ack.m_Ack.m_Result;
		
		if (ack.m_Ack.m_OpType == 1)
		{
			Singleton<sdGuildManager>.Instance.m_guildlist.Clear();
			Singleton<sdGuildManager>.Instance.m_nGuildlistPage = 1;
			Singleton<sdUICharacter>.Instance.ShowGuildViewWnd(true);
		}
		
		// Only the first m_Count entries of m_Info are appended.
		for (int i = 0; i < ack.m_Ack.m_Count; ++i)
		{
			Singleton<sdGuildManager>.Instance.m_guildlist.Add(ack.m_Ack.m_Info[i]);
		}
		if (ack.m_Ack.m_OpType != 1)
		{
			Singleton<sdGuildManager>.Instance.m_nGuildlistPage++;
		}
		Singleton<sdGuildManager>.Instance.Refresh_List(true);
	}

	/// <summary>
	/// On OK, the create window fades out if it is present and the main guild window opens; guild
	/// data arrives separately through the base info and detail acks. Cash opens the recharge
	/// prompt instead of a message. InGuild also closes the create and view windows. Results not
	/// listed show nothing.
	/// </summary>
	static void msg_SCID_GUILD_CREATE_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_CREATE_ACK ack = msg as SC_GUILD_CREATE_ACK;
		
		EGuildCreateResult result = (EGuildCreateResult)ack.m_Ack.m_Result;
		
		switch (result)
		{
		case EGuildCreateResult.EGuildCreateResult_OK:	
		{
			GameObject go = Singleton<sdUICharacter>.Instance.guildCreate;
			if (go != null)
			{
				sdGuildCreate guildCreate = go.GetComponent<sdGuildCreate>();
				if (guildCreate != null)
				{
					guildCreate.FadeOut();
				}
			}			
			Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true, true);
			
		}
			break;
		case EGuildCreateResult.EGuildCreateResult_NameExist:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("公會名字已存在！");
			break;
		case EGuildCreateResult.EGuildCreateResult_NameShort:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("公會名字太短！");
			break;
		case EGuildCreateResult.EGuildCreateResult_NameLong:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("公會名字太長！");
			break;
		case EGuildCreateResult.EGuildCreateResult_AimShort:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("公會宗旨太短！");
			break;
		case EGuildCreateResult.EGuildCreateResult_AimLong:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("公會宗旨太長！");
			break;
		case EGuildCreateResult.EGuildCreateResult_Money:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("對不起，您的金幣不足！");
			break;
		case EGuildCreateResult.EGuildCreateResult_Cash:
			Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
			break;
		case EGuildCreateResult.EGuildCreateResult_Level:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("對不起，您的角色等級不夠！");
			break;
		case EGuildCreateResult.EGuildCreateResult_SysError:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("系統錯誤，無法創建公會！");
			break;
		case  EGuildCreateResult.EGuildCreateResult_InGuild:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("您已加入公會了！");
			Singleton<sdUICharacter>.Instance.ShowGuildCreateWnd(false);
			Singleton<sdUICharacter>.Instance.ShowGuildViewWnd(false);
			break;
		case EGuildCreateResult.EGuildCreateResult_LeaveCD:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("脫離公會20個小時不得創建公會！");
			break;
		}
	}
	
	/// <summary>
	/// On OK, JoinGuild records the guild the player applied to. EnterMax and ApplyMax show the
	/// same text. Result values not in the switch give no feedback.
	/// </summary>
	static void msg_SC_GUILD_ENTER_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_ENTER_ACK ack = msg as SC_GUILD_ENTER_ACK;
		
		EGuildEnterResult result = (EGuildEnterResult)ack.m_Ack.m_Result;
		
		switch (result)
		{
		case EGuildEnterResult.EGuildEnterResult_OK:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("申請成功！");
			Singleton<sdGuildManager>.Instance.JoinGuild(ack.m_Ack.m_GuildDBId);
			break;
		case EGuildEnterResult.EGuildEnterResult_InGuild:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("您已經加入公會！");
			break;
		case EGuildEnterResult.EGuildEnterResult_EnterMax:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("該公會申請人數達到上限！");
			break;
		case EGuildEnterResult.EGuildEnterResult_MemberMax:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("該公會成員達到上限！");
			break;
		case EGuildEnterResult.EGuildEnterResult_ApplyMax:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("該公會申請人數達到上限！");
			break;
		case EGuildEnterResult.EGuildEnterResult_Level:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("等級不夠！");
			break;
		case EGuildEnterResult.EGuildEnterResult_LeaveCD:
			Singleton<sdUICharacter>.Instance.ShowOkMsg("脫離公會20個小時不得申請入會！");
			break;
		}
	}
	
	/// <summary>
	/// Every result, failures included, is passed to LeaveGuild, so sdGuildManager decides what
	/// each code means.
	/// </summary>
	static void msg_SC_GUILD_LEAVE_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_LEAVE_ACK ack = msg as SC_GUILD_LEAVE_ACK;
		
		Singleton<sdGuildManager>.Instance.LeaveGuild((EGuildLeaveResult)ack.m_Ack.m_Result);
	}
	
	/// <summary>
	/// Syncs the player's own guild header. OpType 1 opens the main window before the fields are
	/// written, and the Refresh_BaseInfo below fills it. The handler then asks for day activity,
	/// turns on guild voice, writes the guild ID and name onto the main character, and updates the
	/// guild mine rank view if that window exists.
	/// </summary>
	static void msg_SC_GUILD_BASEINFO_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_BASEINFO_ACK ack = msg as SC_GUILD_BASEINFO_ACK;
		
		if (ack.m_Ack.m_OpType == 1)
		{
			Singleton<sdUICharacter>.Instance.ShowGuildMainWnd(true, false);
		}
		
		Singleton<sdGuildManager>.Instance.m_ID = (uint)ack.m_Ack.m_GuildId;
		Singleton<sdGuildManager>.Instance.m_DBID = ack.m_Ack.m_GuildDBId;
		Singleton<sdGuildManager>.Instance.m_name = Encoding.UTF8.GetString(ack.m_Ack.m_GuildName).Trim('\0');
		Singleton<sdGuildManager>.Instance.m_declaration = Encoding.UTF8.GetString(ack.m_Ack.m_GuildAim).Trim('\0');
		Singleton<sdGuildManager>.Instance.m_notice = Encoding.UTF8.GetString(ack.m_Ack.m_GuildNotice).Trim('\0');
		Singleton<sdGuildManager>.Instance.m_members = (ushort)ack.m_Ack.m_MemberCount;
		Singleton<sdGuildManager>.Instance.m_membersMax = (ushort)ack.m_Ack.m_MemberMax;
		Singleton<sdGuildManager>.Instance.m_contribution = (uint)ack.m_Ack.m_MyContribution;		
		Singleton<sdGuildManager>.Instance.m_dayActivity = ack.m_Ack.m_DayActivity;
		Singleton<sdGuildManager>.Instance.m_nPrayTime = (uint)ack.m_Ack.m_AvaPrayTimes;
		Singleton<sdGuildManager>.Instance.m_nPrayMaxTime = (uint)ack.m_Ack.m_MaxPrayTimes;
		Singleton<sdGuildManager>.Instance.m_position = (EGuildPosition)ack.m_Ack.m_Position;
		
		Singleton<sdGuildManager>.Instance.m_MineBuff = ack.m_Ack.m_MineBuff;
		Singleton<sdGuildManager>.Instance.m_MineSelfGuildRank = (uint)ack.m_Ack.m_MineRank;
		Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();
		// Every base info ack triggers a day activity request. Its ack rebuilds
		// m_lstDayActivityGift and refreshes the base info a second time.
		Send_CS_GUILD_DAY_ACTIVITY_REQ();

		sdVoiceBtnControl.SetGuildActive(true);

		sdMainChar mainChar = sdGlobalDatabase.Instance.mainChar;
		// GuildID and GuildName on the character are set in every level type, but the HP bar is
		// redrawn only in the main city and the world map.
		if (mainChar != null)
		{
			mainChar.GuildID = Singleton<sdGuildManager>.Instance.m_DBID;
			mainChar.GuildName = Singleton<sdGuildManager>.Instance.m_name;
			
			if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.MainCity
			    || sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
			{
				// A character without a common HP bar gets one created here. An existing bar is
				// shown and re-initialised with the guild name, which is how the name appears over
				// the character's head.
				if (mainChar.CommonHPBar == null)
				{
					mainChar.ActiveCommonHPBar(true, Color.black, true, false, true, true, true, false, FrameType.First);
				}
				else
				{
					mainChar.ShowHPBar(true);
					sdHPBar cHPBar = mainChar.CommonHPBar.GetComponent<sdHPBar>();					
					cHPBar.Init(mainChar.Name, Color.black, mainChar.VipLevel, mainChar.TitleID, mainChar.GuildName, FrameType.First, (uint)ColorMask.TEXT_COLOR_CHAT, string.Empty);
				}
			}
		}
		
		// The mine window is refreshed only if it is still alive. Its component is checked with
		// Unity's bool conversion, which also treats a destroyed component as missing.
		if(sdGuildMineControl.m_GuildMineWnd!=null)
		{
			sdGuildMineWnd wnd = sdGuildMineControl.m_GuildMineWnd.GetComponent<sdGuildMineWnd>();
			if(wnd)
			{
				wnd.ReflashGuildMineRankInfo();
				Debug.Log("recive sdGuildMsg.Send_CSID_GUILD_INFO_REQ() for guild mine jiesuan !!!");
			}
		}
	}
	
	/// <summary>
	/// Rebuilds the guild log. Each entry becomes one rich-text line chosen by log type, with each
	/// role name prefixed by the colour tag for its military level and fixed [rrggbb] tags
	/// colouring the text around it. A type not in the switch still adds an entry, but its logs
	/// text is never set. The list is sorted once after all entries are added.
	/// </summary>
	static void msg_SC_GUILD_LOG_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_LOG_ACK ack = msg as SC_GUILD_LOG_ACK;
		
		Singleton<sdGuildManager>.Instance.m_guildLogs.Clear();
		
		for (int i = 0; i < ack.m_Ack.m_Count; ++i)
		{
			SGuildLog logInfo = ack.m_Ack.m_LogInfo[i];
			stGuildLog _guildLog = new stGuildLog();
			
			// Each entry keeps its type and time, so SortLog and the log window can use them apart
			// from the text.
			EGuildLogType logType = (EGuildLogType)logInfo.m_Type;
			_guildLog.eLogType = logType;
			_guildLog.times = logInfo.m_Time;
			
			switch (logType)
			{
			case EGuildLogType.EGuildLogType_MemberEnter:				
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0') + "[d6d6d6]加入了公會。";
				break;
			case EGuildLogType.EGuildLogType_MemberKick:
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0') + "[d6d6d6]將"
					+ sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel2)
					+ Encoding.UTF8.GetString(logInfo.m_Name2).Trim('\0') + "[d6d6d6]踢出了公會。";		
				break;
			// The new president's name and colour are added twice: once as the one who receives
			// the role, and again as the new president.
			case EGuildLogType.EGuildLogType_PresidentChange:
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0') + "[d6d6d6]將會長職位轉讓給了" 
					+ sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel2) 
					+ Encoding.UTF8.GetString(logInfo.m_Name2).Trim('\0') + "[d6d6d6]，"
					+ sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel2) 
					+ Encoding.UTF8.GetString(logInfo.m_Name2).Trim('\0') + "[d6d6d6]成為新會長。";
				break;
			// Follows the same pattern as a president change: the second role appears twice, as
			// the one impeached and as the new president.
			case EGuildLogType.EGuildLogType_PresidentImpeach:
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0') + "[d6d6d6]彈劾" 
					+ sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel2) 
					+ Encoding.UTF8.GetString(logInfo.m_Name2).Trim('\0') + "[d6d6d6]成功。"
					+ sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel2) 
					+ Encoding.UTF8.GetString(logInfo.m_Name2).Trim('\0') + "[d6d6d6]成為新會長。";
				break;
			// Data1 and Data2 here are the old and new guild levels. No role name is used.
			case EGuildLogType.EGuildLogType_LevelUp:
				_guildLog.logs = "[d6d6d6]經過所有公會成員的努力，公會從[ffd200]"
					+ logInfo.m_Data1.ToString()+ "[d6d6d6]級提升到[ffd200]"
					+ logInfo.m_Data2.ToString() + "[d6d6d6]級。";
				break;
			// Name2 here is the upgraded item's name and is not coloured by military level. Data1
			// and Data2 are the old and new levels.
			case EGuildLogType.EGuildLogType_TechnologyUp:
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0')
					+ "[d6d6d6]將[58aad9]" 
					+ Encoding.UTF8.GetString(logInfo.m_Name2).Trim('\0')
					+ "[d6d6d6]從[ffd200]" 
					+ logInfo.m_Data1.ToString() + "[d6d6d6]級提升到[ffd200]" 
					+ logInfo.m_Data2.ToString() + "[d6d6d6]級。";
				break;
			// Data2 is narrowed to a byte to select the prayer name, and Data1 is the activity
			// gained.
			case EGuildLogType.EGuildLogType_Pray:
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1)
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0')
					+ "[d6d6d6]進行了[ffd200]"
					+ Singleton<sdGuildManager>.Instance.GetPrayName((byte)logInfo.m_Data2) 
					+ "[d6d6d6]祈福，公會活躍度增加了[ffd200]" + logInfo.m_Data1.ToString() + "[d6d6d6]。";
				break;
			case EGuildLogType.EGuildLogType_NoticeChange:
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0') + "[d6d6d6]修改了公會內部公告。";		
				break;
			case EGuildLogType.EGuildLogType_AimChange:
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0') + "[d6d6d6]修改了公會宗旨。";				
				break;
			case EGuildLogType.EGuildLogType_Leave:
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0') + "[d6d6d6]離開了公會。";			
				break;
			// Data1 carries the new position and is turned into its display name by GetPosName.
			case EGuildLogType.EGuildLogType_PotitionChange:
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0') + "[d6d6d6]將"  
					+ sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel2)  
					+ Encoding.UTF8.GetString(logInfo.m_Name2).Trim('\0') 
					+ "[d6d6d6]的職位調整為[ffd200]" 
					+ Singleton<sdGuildManager>.Instance.GetPosName((EGuildPosition)logInfo.m_Data1)
					+ "[d6d6d6]。";

				break;
			case EGuildLogType.EGuildLogType_GuildWorldBossDmg:
				_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
					+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0') 
					+ "[d6d6d6]參與公會世界BOSS的戰鬥，造成" + logInfo.m_Data1.ToString() + "點傷害。";
				break;
			// Data1 must be 1 to 3, and it selects guildTargetDesc[Data1 - 1], so Data1 2 picks
			// the second name. Any other value leaves the text unset, but the entry is still
			// added. Data2 is the activity gained.
			case EGuildLogType.EGuildLogType_Pirate:
				string[] guildTargetDesc = new string[]{"水晶礦洞", "金幣礦山", "神器鑄造廠"};
				if (logInfo.m_Data1 >= 1 && logInfo.m_Data1 <= 3)
				{
					_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
						+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0') 
						+ "[d6d6d6]掠奪了" 
						+ sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel2) 
						+ Encoding.UTF8.GetString(logInfo.m_Name2).Trim('\0') 
						+ "[d6d6d6]的" + guildTargetDesc[logInfo.m_Data1 - 1] 
						+ "，獲得了" + logInfo.m_Data2.ToString() + "點活躍度。";
				}
				break;

			// Data1 picks one of three fixed texts: 3, 1 and 2 each have their own line. Any other
			// value leaves the text unset.
			case EGuildLogType.EGuildLogType_GuildWar:
				if (logInfo.m_Data1 == 3)
				{
					_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
						+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0')
						+ "[d6d6d6]帶領團隊參與了公會戰，擊敗了敵方隊伍。";
				}
				else if (logInfo.m_Data1 == 1)
				{
					_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
						+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0')
						+ "[d6d6d6]帶領團隊參與了公會戰，被敵方隊伍擊敗了。";
				}				
				else if (logInfo.m_Data1 == 2)
				{
					_guildLog.logs = sdConfDataMgr.Instance().GetMilitartyColorStr(logInfo.m_MilitaryLevel1) 
						+ Encoding.UTF8.GetString(logInfo.m_Name1).Trim('\0')
						+ "[d6d6d6]帶領團隊參與了公會戰，與對手不分勝負。";
				}		
				break;
			}	
			// Added whatever the type, so the count of logs always equals m_Count.
			Singleton<sdGuildManager>.Instance.m_guildLogs.Add(_guildLog);		
		}
		
		Singleton<sdGuildManager>.Instance.SortLog();		
		Singleton<sdGuildManager>.Instance.Refresh_GuildLog();
	}
	
	/// <summary>
	/// Replaces the guild header and the full member list from the server. It resets the member
	/// sort to position ascending, then refreshes the base info and member views. Last, any team
	/// invite window that is open (team copy, team PVP, 15v15, or the general invite window)
	/// reloads its member list so it shows the fresh roster.
	/// </summary>
	static void msg_SC_GUILD_DETAIL_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_DETAIL_ACK ack = msg as SC_GUILD_DETAIL_ACK;
		
		Singleton<sdGuildManager>.Instance.m_name = Encoding.UTF8.GetString(ack.m_Ack.m_GuildName).Trim('\0');
		Singleton<sdGuildManager>.Instance.m_ID = (uint)ack.m_Ack.m_GuildId;
		Singleton<sdGuildManager>.Instance.m_DBID = ack.m_Ack.m_GuildDBId;
		Singleton<sdGuildManager>.Instance.m_level = (ushort)ack.m_Ack.m_GuildLevel;
		Singleton<sdGuildManager>.Instance.m_members = (ushort)ack.m_Ack.m_MemberCount;
		Singleton<sdGuildManager>.Instance.m_membersMax = (ushort)ack.m_Ack.m_MemberMax;
		Singleton<sdGuildManager>.Instance.m_attackMax = (uint)ack.m_Ack.m_GuildAttack;
		Singleton<sdGuildManager>.Instance.m_activity = (uint)ack.m_Ack.m_GuildActivity;
		Singleton<sdGuildManager>.Instance.m_declaration = Encoding.UTF8.GetString(ack.m_Ack.m_GuildAim).Trim('\0');
		Singleton<sdGuildManager>.Instance.m_position = (EGuildPosition)ack.m_Ack.m_Position;
		
		// The member list is rebuilt from scratch, so members missing from this ack disappear
		// locally.
		Singleton<sdGuildManager>.Instance.m_memberList.Clear();
		
		for (int i = 0; i < ack.m_Ack.m_Count; ++i)
		{
			stGuildMember member = new stGuildMember();
			
			SGuildMemberListInfo memberInfo = ack.m_Ack.m_MemberList[i];
			
			member.name = Encoding.UTF8.GetString(memberInfo.m_Name).Trim('\0');
			member.level = (ushort)memberInfo.m_Level;
			member.attack = (uint)memberInfo.m_Attack;
			member.gender = memberInfo.m_Sex;
			member.hairStyle = memberInfo.m_HairStyle;
			member.color = memberInfo.m_HairColor;
			member.position = (EGuildPosition)memberInfo.m_Position;
			member.contribution = (uint)memberInfo.m_Contribution;
			member.offlineTime = memberInfo.m_OfflineTime;		
			member.RoleID = memberInfo.m_RoleId;
			member.dayActivity = memberInfo.m_DayActivity;
			member.bOnline = memberInfo.m_IsOnline;
			member.militaryLevel = memberInfo.m_Militery;
			member.Vip = memberInfo.m_VIP;
			member.job = memberInfo.m_Job;
			member.baseJob = memberInfo.m_BaseJob;
			
			Singleton<sdGuildManager>.Instance.m_memberList.Add(member);
		}	
		
		// The sort key and direction are reset on every detail ack, so a sort the player picked
		// earlier is replaced by position ascending.
		Singleton<sdGuildManager>.Instance.m_Member_sortAscend = true;
		Singleton<sdGuildManager>.Instance.m_Member_sortType = EMemberSort.EMS_POSITION;
		Singleton<sdGuildManager>.Instance.SortMembers();		

		Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();
		Singleton<sdGuildManager>.Instance.Refresh_Member();		
		
		// Each invite window is refreshed only while it is open, and ShowInvite(1) is called the
		// same way for all three team windows.
		if (Singleton<sdUICharacter>.Instance.IsTeamCopyWndActive())
		{	
			Singleton<sdUICharacter>.Instance.GetTeamCopyWnd().ShowInvite(1);
		}

		//PVP组队邀请
		if (Singleton<sdUICharacter>.Instance.GetTeamPVPWnd() != null
			&& Singleton<sdUICharacter>.Instance.GetTeamPVPWnd().active)
		{
			Singleton<sdUICharacter>.Instance.GetTeamPVPWnd().ShowInvite(1);
		}

		//15V15组队邀请
		if (Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd() != null
			&& Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd().gameObject.activeSelf)
		{
			Singleton<sdUICharacter>.Instance.GetPVP15V15Wnd().ShowInvite(1);
		}

		if (Singleton<sdUICharacter>.Instance.inviteWnd != null
			&& Singleton<sdUICharacter>.Instance.inviteWnd.activeInHierarchy)
		{
            Singleton<sdUICharacter>.Instance.inviteWnd.GetComponent<sdInviteWnd>().ShowGuildMember();
		}		
	}
	
	/// <summary>
	/// Rebuilds the join application list from the ack, sorts it by level ascending, and redraws
	/// the application view. Any sort the player picked earlier is reset each time.
	/// </summary>
	static void msg_SC_GUILD_ENTERLIST_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_ENTERLIST_ACK ack = msg as SC_GUILD_ENTERLIST_ACK;
		
		Singleton<sdGuildManager>.Instance.m_memberApplyList.Clear();
		
		for (int i = 0; i < ack.m_Ack.m_Count; ++i)
		{
			stGuildMember member = new stGuildMember();
			
			SGuildEnterInfo enterInfo = ack.m_Ack.m_EnterList[i];
			
			member.name = Encoding.UTF8.GetString(enterInfo.m_Name).Trim('\0');
			member.level = (ushort)enterInfo.m_Level;
			member.attack = (uint)enterInfo.m_Attack;
			member.baseJob = enterInfo.m_BaseJob;
			member.job = enterInfo.m_Job;
			member.RoleID = enterInfo.m_RoleId;
			member.militaryLevel = enterInfo.m_Militery;
			member.Vip = enterInfo.m_VIP;
			Singleton<sdGuildManager>.Instance.m_memberApplyList.Add(member);
		}
		
		Singleton<sdGuildManager>.Instance.m_Apply_sortAscend = true;
		Singleton<sdGuildManager>.Instance.m_Apply_sortType = EApplySort.EAS_LEVEL;
		Singleton<sdGuildManager>.Instance.SortGuildApplyList();
		Singleton<sdGuildManager>.Instance.Refresh_MemberApply();
	}
	
	/// <summary>
	/// The role, the result and the accept flag are all passed to JoinGuildAck, which applies them
	/// to sdGuildManager.
	/// </summary>
	static void msg_SC_GUILD_ENTER_ACCEPT_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_ENTER_ACCEPT_ACK ack = msg as SC_GUILD_ENTER_ACCEPT_ACK;
		
		Singleton<sdGuildManager>.Instance.JoinGuildAck(ack.m_Ack.m_RoleId, (EGuildEnterAcceptResult)ack.m_Ack.m_Result, ack.m_Ack.m_Accept);
	}
	
	/// <summary>
	/// Only the result code is forwarded. Clearing the application list itself is left to
	/// JoinGuildClearAck.
	/// </summary>
	static void msg_SC_GUILD_ENTER_CLEAR_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_ENTER_CLEAR_ACK ack = msg as SC_GUILD_ENTER_CLEAR_ACK;
		
		Singleton<sdGuildManager>.Instance.JoinGuildClearAck((EGuildEnterResult)ack.m_Ack.m_Result);
	}
	
	/// <summary>
	/// Result 1 means no guild was found. Any other result is treated as a hit: the found list is
	/// replaced by that single guild, the list sort is reset to ID ascending, and the view list
	/// redraws.
	/// </summary>
	static void msg_SCID_GUILD_SEARCH_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_SEARCH_ACK ack = msg as SC_GUILD_SEARCH_ACK;
		
		if (ack.m_Ack.m_Result == 1)
		{
			Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("guildnotfound"));
		}
		else
		{
			Singleton<sdGuildManager>.Instance.m_guildFoundlist.Clear();
			Singleton<sdGuildManager>.Instance.m_Guildlist_sortAscend = true;
			Singleton<sdGuildManager>.Instance.m_Guildlist_sortType = ESortType.EST_ID;
			Singleton<sdGuildManager>.Instance.m_guildFoundlist.Add(ack.m_Ack.m_GuildInfo);
			Singleton<sdGuildManager>.Instance.RefreshGuildViewList();			
		}
	}
	
	/// <summary>
	/// Replaces the whole party list. Each party and its participants are copied into new objects,
	/// with name bytes cloned so the stored entries do not share arrays with the incoming message.
	/// For each party, bIn records whether this player is a participant. bSponsor records whether
	/// this player is the participant at index m_Sponsor. The remaining daily host and join counts
	/// are stored as well.
	/// </summary>
	static void msg_SCID_GUILD_PARTIES_NTF(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_PARTIES_NTF ntf = msg as SC_GUILD_PARTIES_NTF;
		
		Singleton<sdGuildManager>.Instance.m_lstParty.Clear();
		
		ulong selfDBID = sdGlobalDatabase.Instance.MainCharBaseProp.DBID;
		
		Singleton<sdGuildManager>.Instance.m_HoldPartyTimes = ntf.m_Ntf.m_DayPartySponsorRemain;
		Singleton<sdGuildManager>.Instance.m_JoinPartyTimes = ntf.m_Ntf.m_DayPartyEnterRemain;
		
		for (int i = 0; i < ntf.m_Ntf.m_Count; ++i)
		{
			stParty _party = new stParty();
			SGuildParty party = new SGuildParty();
			
			_party.party = party;
			
			party.m_UID = ntf.m_Ntf.m_GuildParty[i].m_UID;
			party.m_PartyType = ntf.m_Ntf.m_GuildParty[i].m_PartyType;
			party.m_Sponsor = ntf.m_Ntf.m_GuildParty[i].m_Sponsor;
			party.m_Count = ntf.m_Ntf.m_GuildParty[i].m_Count;
			// The participant array is sized from m_Count, and the copy loop below reads that many
			// entries from the message.
			party.m_Participants = new SPartyParticipant[party.m_Count];
			
			bool bIn = false;
			
			for (int j = 0; j < party.m_Count; ++j)
			{
				party.m_Participants[j] = new SPartyParticipant();
				party.m_Participants[j].m_AddedSauce = ntf.m_Ntf.m_GuildParty[i].m_Participants[j].m_AddedSauce;
				party.m_Participants[j].m_Name = (byte[])ntf.m_Ntf.m_GuildParty[i].m_Participants[j].m_Name.Clone();
				
				if (ntf.m_Ntf.m_GuildParty[i].m_Participants[j].m_RoleDBID == selfDBID)
				{
					bIn = true;
				}
				party.m_Participants[j].m_HairColor = ntf.m_Ntf.m_GuildParty[i].m_Participants[j].m_HairColor;
				party.m_Participants[j].m_HairStyle = ntf.m_Ntf.m_GuildParty[i].m_Participants[j].m_HairStyle;
				party.m_Participants[j].m_Sex = ntf.m_Ntf.m_GuildParty[i].m_Participants[j].m_Sex;
				party.m_Participants[j].m_RoleDBID = ntf.m_Ntf.m_GuildParty[i].m_Participants[j].m_RoleDBID;
			}			
			
			_party.bIn = bIn;
			// m_Sponsor is an index into the participant array, not a role ID. For example,
			// Sponsor 0 compares this player's DBID with the first participant's.
			_party.bSponsor = selfDBID == ntf.m_Ntf.m_GuildParty[i].m_Participants[ntf.m_Ntf.m_GuildParty[i].m_Sponsor].m_RoleDBID;
			
			party.m_StartTime = ntf.m_Ntf.m_GuildParty[i].m_StartTime;
			party.m_State = ntf.m_Ntf.m_GuildParty[i].m_State;
			party.m_CanEnter = ntf.m_Ntf.m_GuildParty[i].m_CanEnter;
			
			Singleton<sdGuildManager>.Instance.m_lstParty.Add(_party);
		}
		
		Singleton<sdGuildManager>.Instance.Refresh_Party();
	}
	
	/// <summary>
	/// Updates a single party. A party found by UID is removed when its state is End or Overdue;
	/// otherwise its fields and participants are rewritten, and bSponsor keeps its earlier value. A
	/// UID not in the list is appended in whatever state it arrives. The daily remaining counts are
	/// updated in every case.
	/// </summary>
	public static void msg_SCID_GUILD_PARTY_NTF(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_PARTY_NTF ntf = msg as SC_GUILD_PARTY_NTF;
		
		bool bFound = false;
		
		ulong selfDBID = sdGlobalDatabase.Instance.MainCharBaseProp.DBID;
		
		Singleton<sdGuildManager>.Instance.m_HoldPartyTimes = ntf.m_Ntf.m_DayPartySponsorRemain;
		Singleton<sdGuildManager>.Instance.m_JoinPartyTimes = ntf.m_Ntf.m_DayPartyEnterRemain;
		
		for (int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstParty.Count; ++i)
		{
			stParty party = Singleton<sdGuildManager>.Instance.m_lstParty[i];
			
			if (party.party.m_UID == ntf.m_Ntf.m_UID)
			{
				if (ntf.m_Ntf.m_State == (byte)SGuildPartyState.EGuildParty_PartyEnd 
					|| ntf.m_Ntf.m_State == (byte)SGuildPartyState.EGuildParty_PartyOverdue)
				{					
					// RemoveParty changes m_lstParty while this loop is iterating over it. The
					// break right after keeps the loop from reading past the removed element.
					Singleton<sdGuildManager>.Instance.RemoveParty(ntf.m_Ntf.m_UID);
				}
				else
				{		
					party.party.m_PartyType = ntf.m_Ntf.m_PartyType;
					party.party.m_Sponsor = ntf.m_Ntf.m_Sponsor;
					party.party.m_Count = ntf.m_Ntf.m_Count;
					party.party.m_Participants = new SPartyParticipant[party.party.m_Count];
					
					bool bIn = false;
					
					for (int j = 0; j < party.party.m_Count; ++j)
					{
						party.party.m_Participants[j] = new SPartyParticipant();
						party.party.m_Participants[j].m_AddedSauce = ntf.m_Ntf.m_Participants[j].m_AddedSauce;
						party.party.m_Participants[j].m_RoleDBID = ntf.m_Ntf.m_Participants[j].m_RoleDBID;
						party.party.m_Participants[j].m_Name = (byte[])ntf.m_Ntf.m_Participants[j].m_Name.Clone();
						if (ntf.m_Ntf.m_Participants[j].m_RoleDBID == selfDBID)
						{
							bIn = true;
						}
						party.party.m_Participants[j].m_HairColor = ntf.m_Ntf.m_Participants[j].m_HairColor;
						party.party.m_Participants[j].m_HairStyle = ntf.m_Ntf.m_Participants[j].m_HairStyle;
						party.party.m_Participants[j].m_Sex = ntf.m_Ntf.m_Participants[j].m_Sex;
					}			
					
					party.bIn = bIn;				
					
					party.party.m_StartTime = ntf.m_Ntf.m_StartTime;
					party.party.m_State = ntf.m_Ntf.m_State;
					party.party.m_CanEnter = ntf.m_Ntf.m_CanEnter;					
				}
				bFound = true;				
				break;
			}
		}
		
		// The new-entry branch is the only one that computes bSponsor. It uses m_Sponsor as an
		// index into the participants, as the full list handler does.
		if (bFound == false)
		{
			stParty _party = new stParty();
			_party.party = new SGuildParty();
			
			_party.party.m_UID = ntf.m_Ntf.m_UID;
			_party.party.m_PartyType = ntf.m_Ntf.m_PartyType;
			_party.party.m_Sponsor = ntf.m_Ntf.m_Sponsor;
			_party.party.m_Count = ntf.m_Ntf.m_Count;
			_party.party.m_Participants = new SPartyParticipant[_party.party.m_Count];
			
			bool bIn = false;
			
			for (int j = 0; j < _party.party.m_Count; ++j)
			{
				_party.party.m_Participants[j] = new SPartyParticipant();
				_party.party.m_Participants[j].m_AddedSauce = ntf.m_Ntf.m_Participants[j].m_AddedSauce;
				_party.party.m_Participants[j].m_RoleDBID = ntf.m_Ntf.m_Participants[j].m_RoleDBID;
				_party.party.m_Participants[j].m_Name = (byte[])ntf.m_Ntf.m_Participants[j].m_Name.Clone();
				if (ntf.m_Ntf.m_Participants[j].m_RoleDBID == selfDBID)
				{
					bIn = true;
				}
				_party.party.m_Participants[j].m_HairColor = ntf.m_Ntf.m_Participants[j].m_HairColor;
				_party.party.m_Participants[j].m_HairStyle = ntf.m_Ntf.m_Participants[j].m_HairStyle;
				_party.party.m_Participants[j].m_Sex = ntf.m_Ntf.m_Participants[j].m_Sex;
			}			
			
			_party.bIn = bIn;
			_party.bSponsor = selfDBID == ntf.m_Ntf.m_Participants[ntf.m_Ntf.m_Sponsor].m_RoleDBID;
			
			_party.party.m_StartTime = ntf.m_Ntf.m_StartTime;
			_party.party.m_State = ntf.m_Ntf.m_State;
			_party.party.m_CanEnter = ntf.m_Ntf.m_CanEnter;
			Singleton<sdGuildManager>.Instance.m_lstParty.Add(_party);
		}

		Singleton<sdGuildManager>.Instance.Refresh_Party();
	}
	
	/// <summary>
	/// On result 0, the host window fades out and the detail window opens for the party's UID. If
	/// the party is already in m_lstParty and its type exists in config, a guild chat line is
	/// posted: the sponsor's version includes the configured name and participant cap, while anyone
	/// else's uses the last selected role name. Result 2 also removes the party locally. Results 1
	/// to 6, 8 and 100 show lines, and other codes show nothing.
	/// </summary>
	public static void msg_SCID_GUILD_PARTY_OPEN_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_PARTY_OPEN_ACK ack = msg as SC_GUILD_PARTY_OPEN_ACK;
		
		if (ack.m_Ack.m_Result == 0)
		{
			GameObject go = Singleton<sdUICharacter>.Instance.guildPartyHold;
			
			if (go != null)
			{
				sdGuildPartyHoldWnd host = go.GetComponent<sdGuildPartyHoldWnd>();
				if (host != null)
				{
					host.FadeOut();
				}
			}
			
			Singleton<sdUICharacter>.Instance.ShowGuildPartyDetail(true, ack.m_Ack.m_UID, true);
			
			// The chat line is sent only if a party notification has already put this UID into
			// m_lstParty. Otherwise the loop finds nothing and no chat is posted.
			for (int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstParty.Count; ++i)
			{
				stParty party = Singleton<sdGuildManager>.Instance.m_lstParty[i];
				if (party.party.m_UID == ack.m_Ack.m_UID)
				{
					sdHashtable guildPartyTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildparty");
					
					// The config table is keyed by party type as an int, and it supplies the
					// displayed name and the MaxParticipants value.
					if (guildPartyTable.ContainsKey((int)party.party.m_PartyType) == true)
					{
						sdHashtable guildPartyData = guildPartyTable[(int)party.party.m_PartyType] as sdHashtable;
						
						if (party.bSponsor)
						{
							// The sponsor's name is read from the participant at index m_Sponsor.
							string roleName = Encoding.UTF8.GetString(party.party.m_Participants[party.party.m_Sponsor].m_Name).Trim('\0');
							string sendMsg = roleName + "開啟了" + guildPartyData["Name"].ToString() + "一起嗨起來吧！（" + guildPartyData["MaxParticipants"].ToString() + "人）。";
							Singleton<sdChatMgr>.Instance.MainCharSendChat(EChatType.CHAT_TYPE_GUILD, sendMsg, EChatDataType.CHAT_DATA_TYPE_GUILDPARTY, string.Empty, string.Empty);
						}
						else
						{
							sdPlayerInfo playerInfo = SDNetGlobal.GetLastSelectRole();
							string sendMsg = string.Empty;
							// If GetLastSelectRole returns null, an empty string is still passed
							// to MainCharSendChat.
							if (playerInfo != null)
							{
								sendMsg = playerInfo.mRoleName + "吃起了" + guildPartyData["Name"].ToString() + "，你也來分享吧";
							}
							Singleton<sdChatMgr>.Instance.MainCharSendChat(EChatType.CHAT_TYPE_GUILD, sendMsg, EChatDataType.CHAT_DATA_TYPE_GUILDPARTY, string.Empty, string.Empty);
						}
					}
					
					break;
				}
			}
		}
		else if (ack.m_Ack.m_Result == 1)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("該宴會就餐人數已滿！");
		}
		else if (ack.m_Ack.m_Result == 2)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("公會大餐不存在或已結束！");
			Singleton<sdGuildManager>.Instance.RemoveParty(ack.m_Ack.m_UID);
		}
		else if (ack.m_Ack.m_Result == 3)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("今日舉辦大餐次數已用完！");
		}
		else if (ack.m_Ack.m_Result == 4)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("同時只能參加一個宴會！");
		}
		else if (ack.m_Ack.m_Result == 5)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("達到添加調料上限！");
		}
		else if (ack.m_Ack.m_Result == 6)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有足夠的鑽石！");
		}
		else if (ack.m_Ack.m_Result == 100)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("系統錯誤！");
		}
		else if (ack.m_Ack.m_Result == 8)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("角色等級達到30級才能舉辦大餐！");
		}
	}
	
	/// <summary>
	/// On result 0, the detail window opens, this time without the third argument passed by the
	/// open ack. Results 1 and 7 share one text, and any code not listed falls through to the same
	/// text as 100.
	/// </summary>
	public static void msg_SCID_GUILD_PARTY_ENTER_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_PARTY_ENTER_ACK ack = msg as SC_GUILD_PARTY_ENTER_ACK;
		
		if (ack.m_Ack.m_Result == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowGuildPartyDetail(true, ack.m_Ack.m_UID);
		}
		else if (ack.m_Ack.m_Result == 1 || ack.m_Ack.m_Result == 7)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("公會大餐名額已滿！");
		}
		else if (ack.m_Ack.m_Result == 2)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("公會大餐不存在或已結束！");
		}
		else if (ack.m_Ack.m_Result == 3)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("每日大餐次數已滿！");
		}
		else if (ack.m_Ack.m_Result == 4)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("已經參加該公會大餐！");
		}
		else if (ack.m_Ack.m_Result == 5)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("達到添加調料上限！");
		}
		else if (ack.m_Ack.m_Result == 6)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有足夠的鑽石！");
		}
		else if (ack.m_Ack.m_Result == 100)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("系統錯誤！");
		}
		else
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("系統錯誤！");
		}
	}
	
	/// <summary>
	/// On success, the detail window's AddSauceAck runs if both the window and its component exist.
	/// The failure codes reuse the texts of the enter ack. Any unlisted code shows nothing.
	/// </summary>
	public static void msg_SCID_GUILD_PARTY_ADDSAUCE_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_PARTY_ADDSAUCE_ACK ack = msg as SC_GUILD_PARTY_ADDSAUCE_ACK;
		
		if (ack.m_Ack.m_Result == 0)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("公會大餐加調料成功！");
			
			if (Singleton<sdUICharacter>.Instance.guildPartyDetail != null)
			{				
				sdGuildPartyDetail guildPartyDetail = Singleton<sdUICharacter>.Instance.guildPartyDetail.GetComponent<sdGuildPartyDetail>();
				
				if (guildPartyDetail != null)
				{
					guildPartyDetail.AddSauceAck();
				}
			}
		}
		else if (ack.m_Ack.m_Result == 1)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("公會大餐名額已滿！");
		}
		else if (ack.m_Ack.m_Result == 2)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("公會大餐不存在或已結束！");
		}
		else if (ack.m_Ack.m_Result == 3)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("每日大餐次數已滿！");
		}
		else if (ack.m_Ack.m_Result == 4)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("已經參加該公會大餐！");
		}
		else if (ack.m_Ack.m_Result == 5)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("達到添加調料上限！");
		}
		else if (ack.m_Ack.m_Result == 6)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有足夠的鑽石！");
		}
		else if (ack.m_Ack.m_Result == 100)
		{
			Singleton<sdUICharacter>.Instance.ShowMsgLine("系統錯誤！");
		}
	}
	
	/// <summary>
	/// Rebuilds the day activity gift list. Each gift and its items are copied into new objects,
	/// with the item count taken from each gift's m_Count. The base info view and the gift view are
	/// then redrawn.
	/// </summary>
	public static void msg_SCID_GUILD_DAY_ACTIVITY_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_DAY_ACTIVITY_ACK ack = msg as SC_GUILD_DAY_ACTIVITY_ACK;
		
		
		Singleton<sdGuildManager>.Instance.m_lstDayActivityGift.Clear();
		
		for (int i = 0; i < ack.m_Ack.m_Count; ++i)
		{
			SGuildDayActivityGift dayActivityGift = new SGuildDayActivityGift();
			
			dayActivityGift.m_Count = ack.m_Ack.m_GiftList[i].m_Count;
			dayActivityGift.m_GiftReceived = ack.m_Ack.m_GiftList[i].m_GiftReceived;
			dayActivityGift.m_UID = ack.m_Ack.m_GiftList[i].m_UID;
			dayActivityGift.m_NeedActivity = ack.m_Ack.m_GiftList[i].m_NeedActivity;
			
			dayActivityGift.m_GiftItems = new SBaseItemInfo[dayActivityGift.m_Count];
			for (int j = 0; j < dayActivityGift.m_Count; ++j)
			{
				dayActivityGift.m_GiftItems[j] = new SBaseItemInfo();
				dayActivityGift.m_GiftItems[j].m_TemplateId = ack.m_Ack.m_GiftList[i].m_GiftItems[j].m_TemplateId;
				dayActivityGift.m_GiftItems[j].m_Num = ack.m_Ack.m_GiftList[i].m_GiftItems[j].m_Num;
			}
			
			Singleton<sdGuildManager>.Instance.m_lstDayActivityGift.Add(dayActivityGift);
		}
		
		Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();
		Singleton<sdGuildManager>.Instance.Refresh_DayActivityGift();
	}
	
	/// <summary>
	/// On OK, the gift with the matching UID gets its received flag from the ack, and a reward tip
	/// lists the items the ack carries. If no gift in the list has that UID, nothing is shown or
	/// refreshed. Each other result shows its own line.
	/// </summary>
	public static void msg_SCID_GUILD_DAY_ACTIVITY_GIFT_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_DAY_ACTIVITY_GIFT_ACK ack = msg as SC_GUILD_DAY_ACTIVITY_GIFT_ACK;
		
		
		EGuildOpResult result = (EGuildOpResult)ack.m_Ack.m_Result;
		
		switch (result)
		{
		case EGuildOpResult.EGuildOpResult_OK:
		
			for (int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstDayActivityGift.Count; ++i)
			{
				SGuildDayActivityGift dayActivityGift = Singleton<sdGuildManager>.Instance.m_lstDayActivityGift[i];
				
				if (dayActivityGift.m_UID == ack.m_Ack.m_NewGiftInfo.m_UID)
				{
					dayActivityGift.m_GiftReceived = ack.m_Ack.m_NewGiftInfo.m_GiftReceived;
					
					GetItemTips.ItemInfo[] itemGift = new GetItemTips.ItemInfo[ack.m_Ack.m_NewGiftInfo.m_Count];
					
					for (int j = 0; j < ack.m_Ack.m_NewGiftInfo.m_Count; ++j)
					{
						// Template IDs are narrowed to int for GetItemTips.ItemInfo, and the third
						// argument is ulong.MaxValue for every item.
						itemGift[j] = new GetItemTips.ItemInfo((int)ack.m_Ack.m_NewGiftInfo.m_GiftItems[j].m_TemplateId
							, ack.m_Ack.m_NewGiftInfo.m_GiftItems[j].m_Num, ulong.MaxValue);
					}
					
					GetItemTips.Instance.Init("領取成功：",itemGift,ack.m_Ack.m_NewGiftInfo.m_Count, 0.3f, null, 0, 0, 0);
					GetItemTips.Instance.OpenPanel(false);
					Singleton<sdGuildManager>.Instance.Refresh_DayActivityGift();			
					Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();
					break;
				}
			}
			
			break;
		case EGuildOpResult.EGuildOpResult_Fail:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("領取失敗！");
			break;
		case EGuildOpResult.EGuildOpResult_NotInGuild:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("不在該公會中！");
			break;
		case EGuildOpResult.EGuildOpResult_ParamError:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("參數錯誤！");
			break;
		case EGuildOpResult.EGuildOpResult_Already:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("已領取！");
			break;
		case EGuildOpResult.EGuildOpResult_NoDayActivity:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("活躍度不足！");
			break;
		case EGuildOpResult.EGuildOpResult_SysError:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("系統錯誤！");
			break;
		}
	}
	
	/// <summary>
	/// Stores the guild activity, rebuilds the tech list, and calls Tech_up once per tech as it is
	/// added, so each tech's level is applied to sdGuildManager. Both views are redrawn after the
	/// loop.
	/// </summary>
	public static void msg_SCID_GUILD_TECH_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_TECH_ACK ack = msg as SC_GUILD_TECH_ACK;
		
		Singleton<sdGuildManager>.Instance.m_activity = (uint)ack.m_Ack.m_GuildActivity;
		
		Singleton<sdGuildManager>.Instance.m_lstTech.Clear();
		
		for (int i = 0; i < ack.m_Ack.m_Count; ++i)
		{
			SGuildTech tech = new SGuildTech();
			
			tech.m_TechID = ack.m_Ack.m_GuildTech[i].m_TechID;
			tech.m_Level = ack.m_Ack.m_GuildTech[i].m_Level;
			tech.m_LevelMax = ack.m_Ack.m_GuildTech[i].m_LevelMax;
			
			Singleton<sdGuildManager>.Instance.m_lstTech.Add(tech);

			Singleton<sdGuildManager>.Instance.Tech_up(tech.m_TechID, tech.m_Level);
		}

		Singleton<sdGuildManager>.Instance.Refresh_Tech();
		Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();
	}
	
	/// <summary>
	/// The guild activity is stored before any check. A tech ID missing from guildtechconfig
	/// returns early, before the result switch, so no message is shown even for a failure. On OK,
	/// the matching tech gets the new level and cap, the base info redraws, and Tech_up applies the
	/// level.
	/// </summary>
	public static void msg_SCID_GUILD_TECH_UP_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_TECH_UP_ACK ack = msg as SC_GUILD_TECH_UP_ACK;
		
		EGuildTechUpResult result = (EGuildTechUpResult)ack.m_Ack.m_Result;
		Singleton<sdGuildManager>.Instance.m_activity = (uint)ack.m_Ack.m_GuildActivity;
		
		sdHashtable guildTechTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildtechconfig");		
		
		if (!guildTechTable.ContainsKey(ack.m_Ack.m_TechInfo.m_TechID))
		{
			Debug.Log("msg_SCID_GUILD_TECH_UP_ACK  return");
			return ;
		}
		else
		{
			Debug.Log("msg_SCID_GUILD_TECH_UP_ACK");
		}
		
		sdHashtable guildTechData = guildTechTable[ack.m_Ack.m_TechInfo.m_TechID] as sdHashtable;
		
		// The tech name from config is used in the success and failure texts. The other results
		// use fixed texts.
		string strTechName = guildTechData["Name"].ToString();
		
		switch (result)
		{
		case EGuildTechUpResult.EGuildTechUpResult_OK:
			Singleton<sdUICharacter>.Instance.ShowMsgLine(strTechName + "升級成功！");
			
			for (int i = 0; i < Singleton<sdGuildManager>.Instance.m_lstTech.Count; ++i)
			{
				SGuildTech tech = Singleton<sdGuildManager>.Instance.m_lstTech[i];
				if (tech.m_TechID == ack.m_Ack.m_TechInfo.m_TechID)
				{
					tech.m_Level = ack.m_Ack.m_TechInfo.m_Level;
					tech.m_LevelMax = ack.m_Ack.m_TechInfo.m_LevelMax;
					// Tech ID 1 also stands for the guild level. Its new level is copied into
					// m_level, and the guild details are requested again, so the detail ack
					// rewrites the header and member list.
					if (tech.m_TechID == 1)
					{
						Singleton<sdGuildManager>.Instance.m_level = (ushort)tech.m_Level;
						Send_CSID_GUILD_DETAIL_REQ();
					}
					Singleton<sdGuildManager>.Instance.Refresh_BaseInfo();

					Singleton<sdGuildManager>.Instance.Tech_up(tech.m_TechID, tech.m_Level);

					break;
				}
			}
			
			break;
		case EGuildTechUpResult.EGuildTechUpResult_Fail:
			Singleton<sdUICharacter>.Instance.ShowMsgLine(strTechName + "升級失敗！");
			break;
		case EGuildTechUpResult.EGuildTechUpResult_NotInGuild:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("不是公會成員,無法升級！");
			break;
		case EGuildTechUpResult.EGuildTechUpResult_SysError:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("系統錯誤！");
			break;
		case EGuildTechUpResult.EGuildTechUpResult_NoRight:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有權限，無法升級！");
			break;
		case EGuildTechUpResult.EGuildTechUpResult_ParamError:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("參數錯誤！");
			break;
		case EGuildTechUpResult.EGuildTechUpResult_LevelMax:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("科技最大等級不能超過公會等級！");
			break;
		case EGuildTechUpResult.EGuildTechUpResult_NoMoney:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("活躍度不足！");
			break;
		}
	}
	
	/// <summary>
	/// Reports the outcome of an invite this player sent with Send_CS_GUILD_QUICKADD_REQ. Only five
	/// results give feedback; any other code shows nothing.
	/// </summary>
	public static void msg_SCID_GUILD_QUICKADD_ACK(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_QUICKADD_ACK ack = msg as SC_GUILD_QUICKADD_ACK;
		
		EGuildOpResult result = (EGuildOpResult)ack.m_Ack.m_Result;
		
		switch (result)
		{
		case EGuildOpResult.EGuildOpResult_OK:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("已發出公會邀請！");
			break;
		case EGuildOpResult.EGuildOpResult_Already:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("該角色已加入公會，無法邀請！");
			break;
		case EGuildOpResult.EGuildOpResult_NotOnline:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("角色已下線！");
			break;
		case EGuildOpResult.EGuildOpResult_GuildLvl:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("該玩家等級低於15級，無法邀請入會！");
			break;
		case EGuildOpResult.EGuildOpResult_CD:
			Singleton<sdUICharacter>.Instance.ShowMsgLine("該玩家脫離公會不到20個小時，無法邀請入會！");
			break;
		}
	}
	
	
	/// <summary>
	/// Outside the world map, the invite is declined at once with reply type 3 and no prompt. On
	/// the world map, the invite is copied into quickAddMsg and a confirm dialog opens with
	/// QuickAdd_Confirm and QuickAdd_Cancel as its callbacks, and a sound plays.
	/// </summary>
	public static void msg_SCID_GUILD_QUICKADD_REQ(int iMsgID, ref CMessage msg)
	{
		SC_GUILD_QUICKADD_REQ ack = msg as SC_GUILD_QUICKADD_REQ;

		if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldMap)
		{
			Send_CS_GUILD_QUICKADD_ACK(3, ack.m_Req.m_RoleId, Encoding.UTF8.GetString(ack.m_Req.m_Name).Trim('\0'),
			                           ack.m_Req.m_GuildDBId, Encoding.UTF8.GetString(ack.m_Req.m_GuildName).Trim('\0'));
		}
		else
		{
			string str = Encoding.UTF8.GetString(ack.m_Req.m_Name).Trim('\0') + "邀請你加入公會「"
				+ Encoding.UTF8.GetString(ack.m_Req.m_GuildName).Trim('\0') + "」，是否加入？";
			
			quickAddMsg.m_Req.m_GuildDBId = ack.m_Req.m_GuildDBId;
			// The byte arrays are cloned, so the stored invite does not share arrays with the
			// incoming message object.
			quickAddMsg.m_Req.m_GuildName = (byte[])ack.m_Req.m_GuildName.Clone();
			quickAddMsg.m_Req.m_Name = (byte[])ack.m_Req.m_Name.Clone();
			quickAddMsg.m_Req.m_RoleId = ack.m_Req.m_RoleId;
			quickAddMsg.m_Req.m_Type = ack.m_Req.m_Type;

			// The {0} slot is left in the text for ShowOkCanelMsg, which receives 60 alongside it.
			str = str + "([ff0000]{0}[ffffff]秒後自動拒絕)";
			Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(str, QuickAdd_Confirm, QuickAdd_Cancel, 60, -710.0f);
			
			Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound/guild_invite.wav", 1f, 0);
		}
	}
	
	/// <summary>
	/// Replies with type 2 using the stored invite. Cancel replies with type 3, the same value sent
	/// by the automatic decline outside the world map.
	/// </summary>
	public static void QuickAdd_Confirm()
	{
		Send_CS_GUILD_QUICKADD_ACK(2, quickAddMsg.m_Req.m_RoleId, Encoding.UTF8.GetString(quickAddMsg.m_Req.m_Name).Trim('\0'),
			                           quickAddMsg.m_Req.m_GuildDBId, Encoding.UTF8.GetString(quickAddMsg.m_Req.m_GuildName).Trim('\0'));
	}
	
	public static void QuickAdd_Cancel()
	{
		Send_CS_GUILD_QUICKADD_ACK(3, quickAddMsg.m_Req.m_RoleId, Encoding.UTF8.GetString(quickAddMsg.m_Req.m_Name).Trim('\0'),
			                           quickAddMsg.m_Req.m_GuildDBId, Encoding.UTF8.GetString(quickAddMsg.m_Req.m_GuildName).Trim('\0'));
	}
	  
	/// <summary>
	/// Both texts pass through sdMaskWordMgr.Mask first. A true return stops the request with a
	/// message and returns false, and nothing is sent. A true return from this method means only
	/// that the request was sent; whether the guild was created arrives later in the create ack.
	/// </summary>
	public static bool Send_CSID_GUILD_CREATE_REQ(string name, string declaration, byte costtype)
	{
		CS_GUILD_CREATE_REQ msg = new CS_GUILD_CREATE_REQ();
		
		// Mask takes the string by ref, so the value encoded below is whatever name holds after
		// the call.
		bool bInvalidName = sdMaskWordMgr.Mask(ref name);
		
		if (bInvalidName)
		{			
			Singleton<sdUICharacter>.Instance.ShowOkMsg("公會名字有非法字符，無法創建！");
			return false;
		}
		
		bInvalidName = sdMaskWordMgr.Mask(ref declaration);
		
		if (bInvalidName)
		{			
			Singleton<sdUICharacter>.Instance.ShowOkMsg("公會宣言有非法字符，無法創建！");
			return false;
		}
		
		msg.m_Req.m_GuildName = System.Text.Encoding.UTF8.GetBytes(name);
		msg.m_Req.m_GuildAim = System.Text.Encoding.UTF8.GetBytes(declaration);
		msg.m_Req.m_CostType = costtype;
		SDNetGlobal.SendMessage(msg);
		
		return true;
	}
	
	/// <summary>
	/// Like most Send_ methods below, this one always returns true once the message is handed to
	/// SDNetGlobal. The server's answer arrives through the handler registered for the matching
	/// ack.
	/// </summary>
	public static bool Send_CSID_GUILD_LEAVE_REQ()
	{
		CS_GUILD_LEAVE_REQ msg = new CS_GUILD_LEAVE_REQ();
		SDNetGlobal.SendMessage(msg);
		return true;
	}

	public static bool Send_CSID_GUILD_INFO_REQ()
	{
		CS_GUILD_INFO_REQ msg = new CS_GUILD_INFO_REQ();
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	/// <summary>
	/// Each page arrives in the list ack, which appends entries and advances m_nGuildlistPage
	/// unless the op type marks a fresh listing.
	/// </summary>
	public static bool Send_CSID_GUILD_LIST_REQ(uint page)
	{
		CS_GUILD_LIST_REQ msg = new CS_GUILD_LIST_REQ();
		msg.m_Req.m_Page = page;
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	public static bool Send_CSID_GUILD_ENTER_REQ(ulong guildID)
	{
		CS_GUILD_ENTER_REQ msg = new CS_GUILD_ENTER_REQ();
		msg.m_Req.m_GuildDBId = guildID;
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	public static bool Send_CSID_GUILD_LOG_REQ()
	{
		CS_GUILD_LOG_REQ msg = new CS_GUILD_LOG_REQ();
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	public static bool Send_CSID_GUILD_CHANGE_NOTICE_REQ(string notice)
	{
		CS_GUILD_CHANGE_NOTICE_REQ msg = new CS_GUILD_CHANGE_NOTICE_REQ();
		msg.m_Req.m_NewNotice = Encoding.UTF8.GetBytes(notice);
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	public static bool Send_CS_GUILD_CHANGE_AIM_REQ(string declaration)
	{
		CS_GUILD_CHANGE_AIM_REQ msg = new CS_GUILD_CHANGE_AIM_REQ();
		msg.m_Req.m_NewAim = Encoding.UTF8.GetBytes(declaration);
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	public static bool Send_CSID_GUILD_DETAIL_REQ()
	{
		CS_GUILD_DETAIL_REQ msg = new CS_GUILD_DETAIL_REQ();
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	public static bool Send_CSID_GUILD_ENTERLIST_REQ()
	{
		CS_GUILD_ENTERLIST_REQ msg = new CS_GUILD_ENTERLIST_REQ();
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	/// <summary>
	/// The role ID, name and accept flag go out together, and the server's verdict returns through
	/// the enter accept ack.
	/// </summary>
	public static bool Send_CSID_GUILD_ENTER_ACCEPT_REQ(ulong ID, string name, byte accept)
	{
		CS_GUILD_ENTER_ACCEPT_REQ msg = new CS_GUILD_ENTER_ACCEPT_REQ();
		msg.m_Req.m_Name = Encoding.UTF8.GetBytes(name);
		msg.m_Req.m_Accept = accept;
		msg.m_Req.m_RoleId = ID;
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	public static bool Send_CSID_GUILD_ENTER_CLEAR_REQ()
	{
		CS_GUILD_ENTER_CLEAR_REQ msg = new CS_GUILD_ENTER_CLEAR_REQ();
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	/// <summary>
	/// The prayer ack builds its reward bubble only for types 1 to 3, so other values get no
	/// bubble.
	/// </summary>
	public static bool Send_CS_GUILD_PRAY_REQ(int nType)
	{
		CS_GUILD_PRAY_REQ msg = new CS_GUILD_PRAY_REQ();
		msg.m_Req.m_Type = nType;
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	/// <summary>
	/// The uint ID is cast to int unchecked, so values above int.MaxValue wrap. For example,
	/// 3000000000 is sent as -1294967296.
	/// </summary>
	public static bool Send_CS_GUILD_SEARCH_REQ(uint ID, string name)
	{
		CS_GUILD_SEARCH_REQ msg = new CS_GUILD_SEARCH_REQ();
		msg.m_Req.m_GuildId = (int)ID;
		msg.m_Req.m_GuildName = Encoding.UTF8.GetBytes(name);
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	/// <summary>
	/// This overload sends a prayer request with m_Type left at its default value.
	/// </summary>
	public static bool Send_CS_GUILD_PRAY_REQ()
	{
		CS_GUILD_PRAY_REQ msg = new CS_GUILD_PRAY_REQ();
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	public static bool Send_CS_GUILD_PRAY_INFO_REQ()
	{
		CS_GUILD_PRAY_INFO_REQ msg = new CS_GUILD_PRAY_INFO_REQ();
		SDNetGlobal.SendMessage(msg);
		return true;
	}

    /// <summary>
    /// The Z position is stored on sdUICharacter before sending, so the role tip opened by the
    /// later ack can read it. The type is echoed back and chooses between the FmTower path and the
    /// role tip path.
    /// </summary>
    public static bool Send_CS_ROLE_INF_REQ(ulong  DBID, int type, int RoletipWndPosZ = 0)
    {
        CS_ROLE_INF_REQ msg = new CS_ROLE_INF_REQ();
        msg.m_Req.m_ReqType = type;
        msg.m_Req.m_RoleId = DBID;
        Singleton<sdUICharacter>.Instance.m_nRoleTipPosZ = RoletipWndPosZ;
        SDNetGlobal.SendMessage(msg);
        return true;
    }
	
	public static bool Send_CS_GUILD_KICKOUT_REQ(ulong DBID)
	{
		CS_GUILD_KICKOUT_REQ msg = new CS_GUILD_KICKOUT_REQ();
		msg.m_Req.m_RoleId = DBID;
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	/// <summary>
	/// The position is sent as its int value. The set position ack reports the result and updates
	/// the local list.
	/// </summary>
	public static bool Send_CS_GUILD_SET_POSITION_REQ(ulong DBID, EGuildPosition pos)
	{
		CS_GUILD_SET_POSITION_REQ msg = new CS_GUILD_SET_POSITION_REQ();
		msg.m_Req.m_RoleId = DBID;
		msg.m_Req.m_Position = (int)pos;
		SDNetGlobal.SendMessage(msg);
		return true;
	}	

	public static bool Send_CS_GUILD_PRESIDENT_IMPEACH_REQ()
	{
		SDNetGlobal.SendMessage(new CS_GUILD_PRESIDENT_IMPEACH_REQ());
		return true;
	}
	
	/// <summary>
	/// A result 0 reply to this request opens the party detail window and may post a guild chat
	/// line.
	/// </summary>
	public static bool Send_CS_GUILD_PARTY_OPEN_REQ(byte partyType)
	{
		CS_GUILD_PARTY_OPEN_REQ msg = new CS_GUILD_PARTY_OPEN_REQ();
		msg.m_Req.m_PartyType = partyType;
		SDNetGlobal.SendMessage(msg);
		return true;
	}

	public static bool Send_CS_GUILD_PARTY_ENTER_REQ(int uid)
	{
		CS_GUILD_PARTY_ENTER_REQ msg = new CS_GUILD_PARTY_ENTER_REQ();
		msg.m_Req.m_UID = uid;
		SDNetGlobal.SendMessage(msg);
		return true;
	}

	public static bool Send_CS_GUILD_PARTY_ADDSAUCE_REQ(int uid)
	{
		CS_GUILD_PARTY_ADDSAUCE_REQ msg = new CS_GUILD_PARTY_ADDSAUCE_REQ();
		msg.m_Req.m_UID = uid;
		SDNetGlobal.SendMessage(msg);
		return true;
	}

	public static bool Send_CS_GUILD_DAY_ACTIVITY_REQ()
	{
		SDNetGlobal.SendMessage(new CS_GUILD_DAY_ACTIVITY_REQ());
		return true;
	}
	
	public static bool Send_CS_GUILD_DAY_ACTIVITY_GIFT_REQ(int uid)
	{
		CS_GUILD_DAY_ACTIVITY_GIFT_REQ msg = new CS_GUILD_DAY_ACTIVITY_GIFT_REQ();
		msg.m_Req.m_UID = uid;
		SDNetGlobal.SendMessage(msg);
		return true;
	}

	public static bool Send_CS_GUILD_TECH_REQ()
	{
		SDNetGlobal.SendMessage(new CS_GUILD_TECH_REQ());
		return true;
	}

	public static bool Send_CS_GUILD_TECH_UP_REQ(int id)
	{
		CS_GUILD_TECH_UP_REQ msg = new CS_GUILD_TECH_UP_REQ();
		msg.m_Req.m_TechID = id;
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	/// <summary>
	/// Sends this player's own invite. The outcome comes back in the quick-add ack.
	/// </summary>
	public static bool Send_CS_GUILD_QUICKADD_REQ(byte type, ulong roleID, string roleName, ulong guildID, string guildName)
	{
		CS_GUILD_QUICKADD_REQ msg = new CS_GUILD_QUICKADD_REQ();
		msg.m_Req.m_Type = type;
		msg.m_Req.m_RoleId = roleID;
		msg.m_Req.m_Name = Encoding.UTF8.GetBytes(roleName);
		msg.m_Req.m_GuildDBId = guildID;
		msg.m_Req.m_GuildName = Encoding.UTF8.GetBytes(guildName);
		SDNetGlobal.SendMessage(msg);
		return true;
	}
	
	/// <summary>
	/// Answers an invite received through msg_SCID_GUILD_QUICKADD_REQ. This class sends 2 to accept
	/// and 3 to decline.
	/// </summary>
	public static bool Send_CS_GUILD_QUICKADD_ACK(byte type, ulong roleID, string roleName, ulong guildID, string guildName)
	{
		CS_GUILD_QUICKADD_ACK msg = new CS_GUILD_QUICKADD_ACK();
		msg.m_Ack.m_Type = type;
		msg.m_Ack.m_RoleId = roleID;
		msg.m_Ack.m_Name = Encoding.UTF8.GetBytes(roleName);
		msg.m_Ack.m_GuildDBId = guildID;
		msg.m_Ack.m_GuildName = Encoding.UTF8.GetBytes(guildName);
		SDNetGlobal.SendMessage(msg);
		return true;
	}

	/// <summary>
	/// Sends only when the type has a red point flag that is still true. It then clears the flag,
	/// removes the matching new-info marker for the two guild types, and tells the server. A
	/// missing key or a false flag sends nothing, so repeated calls are harmless. The method always
	/// returns true.
	/// </summary>
	public static bool Send_CS_REDPOINT_OPEN(byte type)
	{
		if (Singleton<sdGuildManager>.Instance.m_redPoint.ContainsKey(type))
		{
			// The stored value is boxed, so it is unboxed with a cast before the test.
			bool isOpen = (bool)Singleton<sdGuildManager>.Instance.m_redPoint[type];
			if (isOpen)
			{
				Singleton<sdGuildManager>.Instance.m_redPoint[type] = false;
				ERedPointType etype = (ERedPointType)type;
				switch (etype)
				{
				case ERedPointType.ERedPointType_Guild_Accepted:
					Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_Guild);
					break;
				case ERedPointType.ERedPointType_Guild_EnterReq:
					Singleton<sdNewInfoMgr>.Instance.ClearNewInfo(NewInfoType.Type_GuildApply);
					break;
				}
				CS_REDPOINT_OPEN msg = new CS_REDPOINT_OPEN();
				msg.m_Ntf.m_Type = type;
				SDNetGlobal.SendMessage(msg);
			}
		}
		return true;
	}

	/// <summary>
	/// The team type is narrowed to a byte. The reply is handled by msg_SCID_TEAM2_LIST_ACK, which
	/// fills sdTeamMgr.
	/// </summary>
	public static bool Send_CS_TEAM2_LIST_REQ(EDSTeamType type, int sceneID)
	{
		CS_TEAM2_LIST_REQ msg = new CS_TEAM2_LIST_REQ();
		msg.m_Type = (byte)type;
		msg.m_SceneID = sceneID;
		SDNetGlobal.SendMessage(msg);
		return true;
	}

}
