/*
 * Drives the client side of the tower mode's request and acknowledgement exchange with the server.
 * init registers one handler per server acknowledgement with SDNetGlobal. The Send_ methods build
 * and send requests, and most of them show the small loading indicator that the matching handler
 * hides. Handlers write the server's state into sdFmTowerManager.Instance, refresh whichever tower
 * windows sdUIFmTowerControl currently holds, and often chain the next request, so a floor moves
 * through open level, enter level, result and step next. Static fields carry state between these
 * calls: bOpenBoxing spans an entry request and its result, and msgList gathers results across a
 * multi-floor quick sweep.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using static CliProto;
using static HeaderProto;

/// <summary>
/// 封魔塔消息处理
/// </summary>
public class sdFmTowerMsg:UnityEngine.Object
{
	//for draw award reward
	public static bool					bOpenBoxing				= false;				// 开箱子流程
	/// <summary>
	/// Read when a buff floor's result succeeds: it becomes the only entry in m_BuffList, so it
	/// must hold the chosen buff before that reply arrives.
	/// </summary>
	public static int 					iBuffID					= 0;					// 封魔塔宝箱奖励的buff
	/// <summary>
	/// Subtracted from m_Stars when a buff floor's result succeeds.
	/// </summary>
	public static int 					iNeedStar				= 0;					// 宝箱消耗的星星数
	
	//for showing saodang
	public static bool					bShowSaoDangPnl			= false;				// 是否显示扫荡面板
	/// <summary>
	/// Holds the results collected during a one-click sweep until the sweep reaches its last floor,
	/// where they are shown together and the list is cleared. Every non-quick result path also
	/// clears it.
	/// </summary>
	public static List<CliProto.SC_FMTOWER_RESULT_ACK>		msgList					= new List<CliProto.SC_FMTOWER_RESULT_ACK>();	
	
	//是否获得了物品
	public static int[]	 				iFmGetItem				= new int[4];			// 获得了哪些物品
	/// <summary>
	/// These three parallel arrays form four slots that match the four tips shown by
	/// ShowFmSaoDangGetItem. An unused slot holds TID 0, count 0 and UID ulong.MaxValue.
	/// </summary>
	public static int[]	 				iFmGetItemCount			= new int[4];			// 获得物品的数量
	public static ulong[]				uuFmGetItem				= new ulong[]{ulong.MaxValue, ulong.MaxValue, ulong.MaxValue, ulong.MaxValue}; // 物品的UID
	
	#region 初始化消息处理接口
	/// <summary>
	/// Must run before any acknowledgement arrives. Each handler casts the incoming CMessage to one
	/// concrete ack type, so an ID paired with the wrong handler would throw InvalidCastException
	/// at the cast. Always returns true.
	/// </summary>
	public static bool init()
	{
		SDGlobal.Log("sdFmTowerMsg.init");
		
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FMTOWER_INFO_ACK,				            msg_SC_FMTOWER_INFO_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FMTOWER_OPENLEVEL_ACK,			            msg_SC_FMTOWER_OPENLEVEL_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FMTOWER_ENTERLEVEL_ACK,			        msg_SC_FMTOWER_ENTERLEVEL_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FMTOWER_RESULT_ACK,					    msg_SC_FMTOWER_RESULT_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FMTOWER_FRESH_ACK,					        msg_SC_FMTOWER_FRESH_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FMTOWER_BUY_TIME_ACK,					    msg_SC_FMTOWER_BUY_TIME_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FMTOWER_STEP_NEXT_ACK,					    msg_SC_FMTOWER_STEP_NEXT_ACK);
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FMTOWER_UNLOCK_ACK,					    msg_SC_FMTOWER_UNLOCK_ACK);
		
		return true;
	}
	#endregion
	
	#region 封魔塔出现面板信息
	#region 发送请求封魔塔信息
	/// <summary>
	/// The loading indicator shown here is hidden by msg_SC_FMTOWER_INFO_ACK when the panel info
	/// comes back.
	/// </summary>
	public static bool Send_CS_FMTOWER_INFO_REQ()
	{
		CliProto.CS_FMTOWER_INFO_REQ	msg		= new CliProto.CS_FMTOWER_INFO_REQ();				// 请求封魔塔信息
		SDNetGlobal.SendMessage(msg);
		
		sdUILoading.ActiveSmallLoadingUI(true);
		
		return true;
	}
	
	/// <summary>
	/// 立即给服务器发消息，不执行任何Loading界面
	/// </summary>
	/// <returns></returns>
	public static bool Send_CS_FMTOWER_INFO_NOLOCK_REQ()
	{
		// Sends the same request as Send_CS_FMTOWER_INFO_REQ. The acknowledgement handler still
		// calls ActiveSmallLoadingUI(false) when the reply arrives.
		CliProto.CS_FMTOWER_INFO_REQ	msg		= new CliProto.CS_FMTOWER_INFO_REQ();				// 请求封魔塔信息
		SDNetGlobal.SendMessage(msg);

		return true;
	}
	#endregion
	
	/// <summary>
	/// Msg_s the C_ FMTOWER_ IN fo_ ACK.
	/// 服务器返回的封魔塔面板信息
	/// </summary>
	/// <param name='iMsgID'>
	/// I message ID.
	/// </param>
	/// <param name='msg'>
	/// Message.
	/// </param>
	private static void msg_SC_FMTOWER_INFO_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_FMTOWER_INFO_ACK	refMsg	= (CliProto.SC_FMTOWER_INFO_ACK)msg;
		
		// The panel info is stored first, so the checks below read the manager's tower type, kill
		// count and tower ID after SetFmTowerInfo has run.
		sdFmTowerManager.Instance.SetFmTowerInfo(refMsg);
		sdUILoading.ActiveSmallLoadingUI(false);

		// The successful result handler also refreshes this cost level.
		sdFmTowerManager.Instance.m_fastkill_cost_level = refMsg.m_MoenySDCurCount;

		// On a treasure floor with a kill count above zero, a step-next request is sent straight
		// away.
		if( sdFmTowerManager.Instance.m_CurTowerType == (int)HeaderProto.EFMTowerType.EFMTowerType_Treasure && sdFmTowerManager.Instance.m_CurKillCount > 0 )
		{
			Send_CS_FMTOWER_STEP_NEXT_REQ();
		}
		
		// bFmTowerFail acts as a one-shot flag. It is cleared here and m_LastTowerID is reset to
		// -1. If a current tower exists (ID above 0), the floor is reopened, which shows loading
		// again.
		if( sdFmTowerManager.bFmTowerFail ) 
		{
			sdFmTowerManager.Instance.m_LastTowerID	= -1;
			sdFmTowerManager.bFmTowerFail		= false;
			
			if( sdFmTowerManager.Instance.m_CurTowerID > 0 )
			{
				Send_CS_FMTOWER_OPENLEVEL_REQ(sdFmTowerManager.Instance.m_CurTowerID);
			}
		}
	}
	#endregion
	
	#region 发送请求封魔塔挑战
	/// <summary>
	/// Sends the C s_ FMTOWE r_ OPENLEVE l_ RE.
	/// 打开关卡请求
	/// </summary>
	/// <param name='iTowerID'>
	/// I tower I.
	/// </param>
	public static bool Send_CS_FMTOWER_OPENLEVEL_REQ(int iTowerID)
	{
		// The reply is routed by floor type in msg_SC_FMTOWER_OPENLEVEL_ACK: battle floors open
		// the kill window, buff floors enter at once, and treasure floors open the box window.
		CliProto.CS_FMTOWER_OPENLEVEL_REQ	msg		= new CliProto.CS_FMTOWER_OPENLEVEL_REQ();
		msg.m_TowerID	= iTowerID;
		SDNetGlobal.SendMessage(msg);
		
		sdUILoading.ActiveSmallLoadingUI(true);
		
		return true;
	}
	
	/// <summary>
	/// Msgs the C_ FMTOWE r_ OPENLEVE l_ A.
	/// 服务器返回的打开关卡请求
	/// </summary>
	private static void msg_SC_FMTOWER_OPENLEVEL_ACK(int iMsgID, ref CMessage msg)
	{
		// Loading is hidden before the result is checked, so a nonzero result does nothing beyond
		// this.
		sdUILoading.ActiveSmallLoadingUI(false);
		
		CliProto.SC_FMTOWER_OPENLEVEL_ACK	refMsg	= (CliProto.SC_FMTOWER_OPENLEVEL_ACK)msg;
		
		if( refMsg.m_Result == 0 )
		{
			sdFmTowerManager.Instance.SetFmTowerCurBattleInfo(refMsg.m_Cur);
			
			// On a battle floor, the kill window opens and killer data is requested.
			if( sdFmTowerManager.Instance.m_CurTowerType == (int)HeaderProto.EFMTowerType.EFMTowerType_Battle )
			{
				sdUIFmTowerControl.Instance.ActiveFmTowerKillWnd(null);
				sdFmTowerManager.Instance.FmTowerGetKillerDataReq();
			}
			else if( sdFmTowerManager.Instance.m_CurTowerType == (int)HeaderProto.EFMTowerType.EFMTowerType_Buff )
			{
				// On a buff floor, entry is requested immediately, with the selected buff index as
				// the battle type and 0 as the sweep flag. Nothing is sent if the tower window or
				// its component is missing.
				if( sdUIFmTowerControl.m_UIFmTowerWnd != null )
				{
					sdUIFmTowerWnd	towerPnl	= sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
					
					if( towerPnl != null )
					{
						// A negative index only logs a warning; the request below is still sent
						// with that index.
						if (towerPnl.m_iSelectBuffIndex < 0)
							UnityEngine.Debug.LogWarning("towerPnl.m_iSelectBuffIndex<0....");
						
						Send_CS_FMTOWER_ENTERLEVEL_REQ(sdFmTowerManager.Instance.m_CurTowerID, towerPnl.m_iSelectBuffIndex, 0);
					}
				}
			}
			else if( sdFmTowerManager.Instance.m_CurTowerType == (int)HeaderProto.EFMTowerType.EFMTowerType_Treasure )
			{
				// On a treasure floor, only the box window opens; no entry request is sent here.
				sdUIFmTowerControl.Instance.ActiveFmTowerBoxWnd(null);
			}
		}
	}
	#endregion
	
	#region 发送关卡进战前请求
	/// <summary>
	/// Sends the C s_ FMTOWE r_ ENTERLEVE l_ RE.
	/// 进入关卡请求
	/// </summary>
	public static bool Send_CS_FMTOWER_ENTERLEVEL_REQ(int iTowerID, int iBattleType, int iIsSaoDang)
	{
		// A normal entry uses iIsSaoDang 0. The quick sweep in msg_SC_FMTOWER_STEP_NEXT_ACK sends
		// 2 or 3, and the entry ack treats both of those values as a sweep that skips the fight.
		SDNetGlobal.SendMessage( new CliProto.CS_FMTOWER_ENTERLEVEL_REQ()
		                        {
									m_TowerID		= iTowerID,
									m_BattleType	= iBattleType,
									m_IsSaoDang		= iIsSaoDang,
		                        } );
		
		sdUILoading.ActiveSmallLoadingUI(true);
		
		//设置开启宝箱的状态
		if( sdFmTowerManager.Instance.m_CurTowerType == (int)HeaderProto.EFMTowerType.EFMTowerType_Treasure )
		{
			// Marks a box opening, so the entry ack leaves loading visible until the result ack
			// clears this flag.
			bOpenBoxing		= true;
		}

		return true;
	}
	
	/// <summary>
	/// Msgs the C_ FMTOWE r_ ENTERLEVE l_ A.
	/// 服务器响应进入关卡请求
	/// </summary>
	private static void msg_SC_FMTOWER_ENTERLEVEL_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_FMTOWER_ENTERLEVEL_ACK		refMsg			= (CliProto.SC_FMTOWER_ENTERLEVEL_ACK)msg;
		
		if( refMsg.m_Result == 0 )
		{
			// On a battle floor with sweep flag 2 or 3, the result is requested at once with
			// bSaodang true; any other flag loads the fight scene.
			if( sdFmTowerManager.Instance.m_CurTowerType == (int)HeaderProto.EFMTowerType.EFMTowerType_Battle )
			{
				if( refMsg.m_IsSaoDang == 2 || refMsg.m_IsSaoDang == 3 )
				{
					Send_CS_FMTOWER_RESULT_REQ(0, true);
				}
				else
				{
					// Shows the level loading screen, sets iCurrentLevelID to 0, switches the
					// scene on the client only, and then notifies the pet manager of the level
					// entry.
					sdLevelLoading.ActiveLoadingUI(sdGameLevel.LevelType.FmTower,
					                               "封魔塔", null, string.Empty, string.Empty);

					sdUICharacter.Instance.iCurrentLevelID 		= 0;     // 修改当前关卡ID
					
					sdUICharacter.SwitchSceneOnlyClient(
						"Level/Tower/SealTower_1F/$SealTower_1F.unity.unity3d",
						"$SealTower_1F");
					
					sdNewPetMgr.Instance.OnEnterLevel();
				}
			}
			else
			{
				// Buff and treasure floors have no fight, so a successful entry immediately asks
				// for the result with iResult 0 as a sweep.
				Send_CS_FMTOWER_RESULT_REQ(0, true);
			}
		}
		else
		{
			// A rejected entry ends any box-opening span.
			bOpenBoxing = false;
		}

		// bOpenBoxing is set only by Send_CS_FMTOWER_ENTERLEVEL_REQ on a box floor. In that case a
		// successful entry is followed by a result request, and the loading indicator stays visible until
		// msg_SC_FMTOWER_RESULT_ACK clears the flag and hides it. A rejected entry clears the flag here.
		if( !bOpenBoxing )  //战斗结算不触发Loading
		{
			sdUILoading.ActiveSmallLoadingUI(false);
		}
	}
	#endregion

	
	#region 发送通关结果请求
	/// <summary>
	/// Sends the C s_ FMTOWE r_ RESUL t_ RE.
	/// 通关结果请求
	/// </summary>
	public static bool Send_CS_FMTOWER_RESULT_REQ(int iResult, bool bSaodang)
	{
		// The settlement's last level is refreshed before the request is built.
		sdUICharacter.Instance.ReflashJiesuanLastLevel();

		CliProto.CS_FMTOWER_RESULT_REQ msg = new CliProto.CS_FMTOWER_RESULT_REQ();

		msg.m_Result = iResult;
		msg.m_TowerID = sdFmTowerManager.Instance.m_CurTowerID;

		// Only a real fight (bSaodang false) reports pet drug use into m_UseItem.
		if( !bSaodang )
		{
			sdActGameMsg.SetPetDrugUseTimes(ref msg.m_UseItem);
		}

		// This request goes through SendMessageWaitRecv with the result ack's ID, unlike the other
		// requests here, which use SendMessage.
		SDNetGlobal.SendMessageWaitRecv( 
			msg, 
			(int)CliProto.EN_CliProto_MessageID.SCID_FMTOWER_RESULT_ACK	);

		sdUILoading.ActiveSmallLoadingUI(true);
		
		return true;
	}
	
	/// <summary>
	/// Msgs the C_ FMTOWE r_ RESUL t_ A.
	/// 服务器响应通关结果请求
	/// </summary>
	private static void msg_SC_FMTOWER_RESULT_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_FMTOWER_RESULT_ACK		refMsg			= (CliProto.SC_FMTOWER_RESULT_ACK)msg;
		
		if( refMsg.m_Result == 0 )  //refMsg.m_Result==0成功
		{
			// Stores the new floor state before branching on tower type; the branches below read
			// m_CurTowerType and m_CurTowerID from it.
			sdFmTowerManager.Instance.SetFmTowerCurBattleInfo(refMsg.m_Cur);

			sdFmTowerManager.Instance.m_fastkill_cost_level = refMsg.m_MoenySDCurCount;
			
			if( sdFmTowerManager.Instance.m_CurTowerType == (int)HeaderProto.EFMTowerType.EFMTowerType_Battle )
			{
				
				// Sweep flags 2 and 3 mark a swept battle; any other flag means a fought battle
				// that goes to the settlement window.
				if(refMsg.m_IsSaoDang == 2 || refMsg.m_IsSaoDang == 3)
				{
					if(sdFmTowerManager.Instance.m_bQuickSaodang)  //一键扫荡特殊处理
					{
						// While still below the top layer, each swept floor adds its stars, queues
						// its result if at least one item arrived, and requests the next step.
						// With zero items, only the all-mailed notice is shown and nothing is
						// queued.
						if( sdFmTowerManager.Instance.m_CurTowerID < sdFmTowerManager.Instance.m_CurMaxLayerID )
						{
							sdFmTowerManager.Instance.m_Stars		+= refMsg.m_CurGetStar;

							
							if( refMsg.m_Items.m_ItemCount <= 0 )
							{
								sdUICharacter.Instance.ShowMsgLine("提示：您的符文背包已滿，本次掃蕩獲得的獎勵以郵件形式發放。", MSGCOLOR.Yellow);
							}
							else if( refMsg.m_Items.m_ItemCount == 1 )
							{
								sdUICharacter.Instance.ShowMsgLine("提示：您的符文背包已滿，本次掃蕩獲得的獎勵部分以郵件形式發放。",MSGCOLOR.Yellow);
								bShowSaoDangPnl			= true;
								msgList.Add(refMsg);
							}
							else
							{
								bShowSaoDangPnl = true;
								msgList.Add(refMsg);
							}
							Send_CS_FMTOWER_STEP_NEXT_REQ();
							// For example, with m_CurMaxLayerID 10 and floor 9, the queued results
							// are shown here. m_bQuickSaodang is set false before the step-next
							// ack arrives, so that ack chains no further entry request.
							if(sdFmTowerManager.Instance.m_CurTowerID == sdFmTowerManager.Instance.m_CurMaxLayerID-1)
							{
								bShowSaoDangPnl = true;
								if( msgList.Count>0 )
									ShowFmQuickSaoDangGetItem(msgList);
								msgList.Clear();
								sdFmTowerManager.Instance.m_bQuickSaodang = false;
							}
						}
						else
						{
							//扫荡界面展示数据
							bShowSaoDangPnl = true;
							// Reached when the sweep is already at or above the top layer:
							// whatever was queued is shown and quick mode ends.
							if( msgList.Count>0 )
								ShowFmQuickSaoDangGetItem(msgList);
							msgList.Clear();
							sdFmTowerManager.Instance.m_bQuickSaodang = false;
						}
					}
					else
					{
						// A single sweep clears any queued results, adds stars, refreshes the
						// money display, and shows items immediately unless none arrived.
						msgList.Clear();
						sdFmTowerManager.Instance.m_Stars		+= refMsg.m_CurGetStar;
						if( sdUIFmTowerControl.m_UIFmTowerWnd != null )
						{
							sdUIFmTowerWnd towerPnl = sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
							if( towerPnl != null )
							{
								towerPnl.ReflashMoneyUI();
							}
						}
						
						if( refMsg.m_Items.m_ItemCount <= 0 )
						{
							sdUICharacter.Instance.ShowMsgLine("提示：您的符文背包已滿，本次掃蕩獲得的獎勵以郵件形式發放。", MSGCOLOR.Yellow);
						}
						else if( refMsg.m_Items.m_ItemCount == 1 )
						{
							sdUICharacter.Instance.ShowMsgLine("提示：您的符文背包已滿，本次掃蕩獲得的獎勵部分以郵件形式發放。",MSGCOLOR.Yellow);
							bShowSaoDangPnl			= true;
							ShowFmSaoDangGetItem(refMsg);
						}
						else
						{
							bShowSaoDangPnl = true;
							ShowFmSaoDangGetItem(refMsg);
						}
						Send_CS_FMTOWER_STEP_NEXT_REQ();
					}					
				}
				else
				{
					// A fought battle reuses the settlement window by building a local chest
					// notification. Its arrays are sized 60, 5, 5 and 600, and only the star count
					// and the UID, TID and count of each item are copied in.
					sdFmTowerManager.Instance.m_Stars		+= refMsg.m_CurGetStar;
					CliProto.SC_TREASURE_CHEST_NTF		sendMsg					= new CliProto.SC_TREASURE_CHEST_NTF();
					
					sendMsg.m_PetAbout					= new uint[60];
					sendMsg.m_CardInfos					= new CliProto.SLevelSelectCardInfo[5];
					sendMsg.m_TempCardInfos				= new CliProto.SLevelSelectCardInfo[5];
					sendMsg.m_Items						= new HeaderProto.SXITEMS();
					sendMsg.m_Items.m_Items				= new HeaderProto.SXITEM[600];
					
					sendMsg.m_LevelID					= 0;
					sendMsg.m_CurGetStar				= (byte)refMsg.m_CurGetStar;
					sendMsg.m_QuickEnd					= 0;
					
					sendMsg.m_Money						= 0;
					sendMsg.m_Experience				= 0;
					sendMsg.m_PetAboutCount				= 0;
					sendMsg.m_GetCount					= 0;
					sendMsg.m_TempCount					= 0;
					
					// The item count is narrowed to a byte here, while the loop bound below uses
					// the reply's original count.
					sendMsg.m_Items.m_ItemCount			= (byte)refMsg.m_Items.m_ItemCount;
					for( int i = 0; i < refMsg.m_Items.m_ItemCount; ++i )
					{
						sendMsg.m_Items.m_Items[i]		= new HeaderProto.SXITEM();
						sendMsg.m_Items.m_Items[i].m_UID	= refMsg.m_Items.m_Items[i].m_UID;
						sendMsg.m_Items.m_Items[i].m_TID	= refMsg.m_Items.m_Items[i].m_TID;
						sendMsg.m_Items.m_Items[i].m_CT		= refMsg.m_Items.m_Items[i].m_CT;
					}
					
					sdUICharacter.Instance.SetJiesuanMsg(sendMsg);
					sdUICharacter.Instance.ShowJiesuanWnd((int)sdResultUpdateType.RESULT_UPDATE_NET);

					// With one item or none, and a successful result type, a notice says the
					// rewards were mailed.
					if( refMsg.m_Items.m_ItemCount <= 1 &&
						sdUICharacter.Instance.resultType == ResultType.Success)
					{
						sdUICharacter.Instance.ShowMsgLine("提示：您的符文背包已滿，本次獲得的獎勵以郵件形式發放，祝您好運。", MSGCOLOR.Yellow);
					}

					Send_CS_FMTOWER_STEP_NEXT_REQ();
				}
			}
			else if( sdFmTowerManager.Instance.m_CurTowerType == (int)HeaderProto.EFMTowerType.EFMTowerType_Buff )  //如果是BUFF的关卡，继续下一关卡
			{
				// A successful buff floor spends iNeedStar stars and replaces the buff list with
				// iBuffID alone, then plays the flash animation at iBuffFlyIndex before stepping
				// on.
				msgList.Clear();
				sdFmTowerManager.Instance.m_Stars		-= iNeedStar;
				sdFmTowerManager.Instance.m_BuffList.Clear();
				sdFmTowerManager.Instance.m_BuffList.Add(iBuffID);
				
				if( sdUIFmTowerControl.m_UIFmTowerWnd != null )
				{
					sdUIFmTowerWnd towerPnl = sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
					if( towerPnl != null )
					{
						towerPnl.OnBuffFlashAnm(sdUIFmTowerWnd.iBuffFlyIndex);
					}
				}
				
				Send_CS_FMTOWER_STEP_NEXT_REQ();
			}
			else if( sdFmTowerManager.Instance.m_CurTowerType == (int)HeaderProto.EFMTowerType.EFMTowerType_Treasure )  //如果是宝箱的关卡，刷新宝箱界面
			{
				msgList.Clear();
				// The treasure refresh needs both the tower window and the box window; if either
				// is missing, only msgList is cleared.
				if( sdUIFmTowerControl.m_UIFmTowerWnd != null && sdUIFmTowerControl.m_UIFmTowerBoxWnd != null )
				{
					sdUIFmTowerBoxWnd towerBoxPnl = sdUIFmTowerControl.m_UIFmTowerBoxWnd.GetComponent<sdUIFmTowerBoxWnd>();
					if( towerBoxPnl != null )
					{
						towerBoxPnl.ReflashBoxWndUI();
					}
					
					sdUIFmTowerWnd towerPnl = sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
					if( towerPnl != null )
					{
						// When m_bBoxOpenAgain is set, the box moves to the centre with a 1.5
						// second animation in state 1; otherwise the box position is reset with
						// time 0 and state 0.
						if (sdUIFmTowerWnd.m_bBoxOpenAgain)
						{
							towerPnl.MoveBoxToCenter();
							
							towerPnl.m_bPlayBoxMoveAnm	= true;
							towerPnl.m_fPlayBoxAnmTime	= 1.5f;
							towerPnl.m_iBoxAnmState		= 1;
						}
						else
						{
							towerPnl.ReSetBoxModelPostion();
							
							towerPnl.m_bPlayBoxMoveAnm	= true;
							towerPnl.m_fPlayBoxAnmTime	= 0.0f;
							towerPnl.m_iBoxAnmState		= 0;
						}
						
						// The award list is rebuilt from this reply only, one entry per reported
						// item.
						towerPnl.m_AwardList.Clear();
						for (int i = 0; i < refMsg.m_Items.m_ItemCount; ++i)
						{
							GetItemTips.ItemInfo info = new GetItemTips.ItemInfo(
							     refMsg.m_Items.m_Items[i].m_TID,
							     refMsg.m_Items.m_Items[i].m_CT,
							     refMsg.m_Items.m_Items[i].m_UID);
							
							towerPnl.m_AwardList.Add(info);
						}
					}
				}
			}
		}
		else	//通关失败
		{
			// On failure, an OK dialog appears, and closing it calls OnExitFmScene to return to
			// the world map.
			sdUICharacter.Instance.ShowOkMsg("封魔塔結算失敗，請退出遊戲場景重新嘗試", OnExitFmScene);
		}

		// Runs for every outcome, ending the box-opening span and hiding loading.
		bOpenBoxing = false;
		
		sdUILoading.ActiveSmallLoadingUI(false);
	}
	
	private static void OnExitFmScene()
	{
		sdUICharacter.Instance.TuiTu_To_WorldMap();
	}
	#endregion
	#region 发送通过快速扫荡获得的东西
	/// <summary>
	/// Takes up to four items from each queued result into m_box, each with UID 0. It then merges
	/// them into m_lstopenTreasure: items whose MaxNum is above 1 and whose TID matches an earlier
	/// entry add their count to it. For example, two results each with TID 5 and count 3, and
	/// MaxNum 99, give one entry with count 6.
	/// </summary>
	private static void ShowFmQuickSaoDangGetItem(List<CliProto.SC_FMTOWER_RESULT_ACK> refMsgList)
	{
		sdFmTowerManager.Instance.m_box.Clear();
		
		for(int i=0;i<refMsgList.Count;++i)
		{
			SC_FMTOWER_RESULT_ACK msg = refMsgList[i];
			// At most four items per result are read, even if a result reports more.
			for(int j=0;j<4;++j)
			{
				if(j<msg.m_Items.m_ItemCount)//处理一次扫荡获得的物品
				{			
					stTreasure tre = new stTreasure();
					tre.tid = msg.m_Items.m_Items[j].m_TID;
					tre.uid = 0;
					tre.count = msg.m_Items.m_Items[j].m_CT;
					sdFmTowerManager.Instance.m_box.Add(tre);
				}
			}
		}
		
		sdUICharacter.Instance.m_lstopenTreasure.Clear();
		for(int i=0 ; i<sdFmTowerManager.Instance.m_box.Count; i++)
		{
			bool bIsHave = true;
			stTreasure item1 = sdFmTowerManager.Instance.m_box[i];
			sdItemProperty config = sdConfDataMgr.Instance().GetItemById((int)item1.tid);
			// Items with MaxNum of 1 or less are never merged and get one entry each.
			if(config.MaxNum>1)
			{
				for(int j=0 ; j<sdUICharacter.Instance.m_lstopenTreasure.Count; j++)
				{
					stTreasure item2 = sdUICharacter.Instance.m_lstopenTreasure[j];
					if(item2.uid == item1.uid && item2.tid == item1.tid)
					{
						bIsHave = false;
						// The count is changed through the list indexer, which compiles only
						// because stTreasure is a reference type, so the first matching entry
						// itself grows.
						sdUICharacter.Instance.m_lstopenTreasure[j].count += item1.count;
						break;
					}
				}
			}
			if(bIsHave)
				sdUICharacter.Instance.m_lstopenTreasure.Add(item1);
		}
		// The treasure window opens only if something was gathered, and it is flagged as a tower
		// quick sweep.
		if(sdUICharacter.Instance.m_lstopenTreasure.Count > 0)
		{
			sdUICharacter.Instance.PlayAudio("$UI_sound_1/accept_prize.wav", 1.0f, 0);
			sdUICharacter.Instance.m_bFMTowerQuickSaoDang = true;
			sdUICharacter.Instance.ShowTreasureResultWnd(true);
			sdUICharacter.Instance.RefreshTownQuickItem();
		}
		
		// m_box only serves as scratch space for this call.
		sdFmTowerManager.Instance.m_box.Clear();
	}
	#endregion
	
	#region 处理通过扫荡获得的东西(单次扫荡)
	/// <summary>
	/// Fills the four static slots from the reply, resetting unused ones, and always passes four
	/// entries to GetItemTips. Items past the fourth are not shown.
	/// </summary>
	private static void ShowFmSaoDangGetItem(CliProto.SC_FMTOWER_RESULT_ACK refMsg)
	{
		for(int i=0;i<4;++i)
		{
			if(i<refMsg.m_Items.m_ItemCount)//处理一次扫荡已经获得的物品
			{
				iFmGetItem[i]		= refMsg.m_Items.m_Items[i].m_TID;
				iFmGetItemCount[i]	= refMsg.m_Items.m_Items[i].m_CT;
				uuFmGetItem[i]		= refMsg.m_Items.m_Items[i].m_UID;
			}
			else
			{
				iFmGetItem[i]		= 0;
				iFmGetItemCount[i]	= 0;
				uuFmGetItem[i]		= ulong.MaxValue;
			}
		}

		sdUICharacter.Instance.PlayAudio("$UI_sound_1/accept_prize.wav", 1.0f, 0);

		//显示获得的物品
		GetItemTips.Instance.Init("掃蕩成功：",
		                          new GetItemTips.ItemInfo[]{
									new GetItemTips.ItemInfo(iFmGetItem[0],iFmGetItemCount[0],uuFmGetItem[0]),
									new GetItemTips.ItemInfo(iFmGetItem[1],iFmGetItemCount[1],uuFmGetItem[1]),
									new GetItemTips.ItemInfo(iFmGetItem[2],iFmGetItemCount[2],uuFmGetItem[2]),
									new GetItemTips.ItemInfo(iFmGetItem[3],iFmGetItemCount[3],uuFmGetItem[3]),
		                          }, 4,0.3f,null );
		
		GetItemTips.Instance.OpenPanel(false);
	}
	#endregion
	
	#region 发送重置封魔塔请求
	/// <summary>
	/// Sends the C s_ FMTOWE r_ FRES h_ RE.
	/// 重置封魔塔请求
	/// </summary>
	public static bool Send_CS_FMTOWER_FRESH_REQ(int iResult)
	{
		// The reply only shows a success line; no manager state is changed there.
		SDNetGlobal.SendMessage( new CliProto.CS_FMTOWER_FRESH_REQ()
		                        {
									m_Result		= iResult,
		                        } );
		
		sdUILoading.ActiveSmallLoadingUI(true);
		
		return true;
	}
	
	/// <summary>
	/// Msgs the C_ FMTOWE r_ FRES h_ A.
	/// 服务器响应重置封魔塔请求
	/// </summary>
	private static void msg_SC_FMTOWER_FRESH_ACK(int iMsgID, ref CMessage msg)
	{
		// On a zero result, shows a success line; loading is hidden either way.
		CliProto.SC_FMTOWER_FRESH_ACK		refMsg			= (CliProto.SC_FMTOWER_FRESH_ACK)msg;
		
		if( refMsg.m_Result == 0 )
		{
			sdUICharacter.Instance.ShowMsgLine("封魔塔重置成功！", UnityEngine.Color.yellow);
		}
		
		sdUILoading.ActiveSmallLoadingUI(false);
	}
	#endregion
	
	#region 购买重置封魔塔次数
	/// <summary>
	/// Sends the C s_ FMTOWE r_ BU y_ TIM e_ RE.
	/// 购买重置封魔塔次数
	/// </summary>
	public static bool Send_CS_FMTOWER_BUY_TIME_REQ(int iBuyTimes)
	{
		// m_BuyTimes carries the requested number of purchases.
		SDNetGlobal.SendMessage( new CliProto.CS_FMTOWER_BUY_TIME_REQ()
		                        {
									m_BuyTimes 	= iBuyTimes,					// 购买次数
		                        } );
		
		sdUILoading.ActiveSmallLoadingUI(true);
		
		return true;
	}
	
	/// <summary>
	/// Msgs the C_ FMTOWE r_ BU y_ TIM e_ A.
	/// 服务器响应购买重置封魔塔次数
	/// </summary>
	private static void msg_SC_FMTOWER_BUY_TIME_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_FMTOWER_BUY_TIME_ACK		refMsg			= (CliProto.SC_FMTOWER_BUY_TIME_ACK)msg;
		
		// Success here is a result above 0, unlike the other acks, which use 0. On success,
		// m_CurCount is set to 1, the buy counters are stored, and a reset request is sent.
		if( refMsg.m_Result > 0 )
		{
			sdFmTowerManager.Instance.m_CurCount		= 1;
			sdFmTowerManager.Instance.m_BuyCount		= refMsg.m_AlreadyBuys;
			sdFmTowerManager.Instance.m_BuyCountLeft	= refMsg.m_BuyTimesLeft;
			
			Send_CS_FMTOWER_FRESH_REQ(0);
		}
		
		sdUILoading.ActiveSmallLoadingUI(false);
	}
	#endregion
	
	#region 重新选择对手请求
	/// <summary>
	/// Sends the C s_ FMTOWE r_ UNLOC k_ RE.
	/// 重新选择对手请求
	/// </summary>
	public static bool Send_CS_FMTOWER_UNLOCK_REQ(int iTowerID)
	{
		// The reply refreshes the killer list on the kill window.
		SDNetGlobal.SendMessage( new CliProto.CS_FMTOWER_UNLOCK_REQ()
		                        {
									m_TowerID 	= iTowerID,
		                        } );
		
		sdUILoading.ActiveSmallLoadingUI(true);
		
		return true;
	}
	
	/// <summary>
	/// Msgs the C_ FMTOWE r_ UNLOC k_ A.
	/// 服务器响应重新选择对手请求
	/// </summary>
	private static void msg_SC_FMTOWER_UNLOCK_ACK(int iMsgID, ref CMessage msg)
	{
		CliProto.SC_FMTOWER_UNLOCK_ACK		refMsg			= (CliProto.SC_FMTOWER_UNLOCK_ACK)msg;
		
		// On success, the new floor state is stored and the kill window's killer list is refreshed
		// if that window exists; otherwise a failure line is shown.
		if( refMsg.m_Result == 0 )
		{
			sdFmTowerManager.Instance.SetFmTowerCurBattleInfo(refMsg.m_Cur);
			
			if( sdUIFmTowerControl.m_UIFmTowerKillWnd != null )
			{
				sdUIFmTowerKillWnd	towerPnl	= sdUIFmTowerControl.m_UIFmTowerKillWnd.GetComponent<sdUIFmTowerKillWnd>();
				
				if( towerPnl != null )
				{
					towerPnl.ReflashKillersUI();
				}
			}
		}
		else
		{
			sdUICharacter.Instance.ShowMsgLine("重新選擇對手失敗！", MSGCOLOR.Yellow);
		}
		
		sdUILoading.ActiveSmallLoadingUI(false);
	}
	#endregion
	
	
	#region 发送关卡挑战通关进入下一关卡
	/// <summary>
	/// Sends the C s_ FMTOWE r_ STE p_ NEX t_ RE.
	/// 发送关卡挑战通关进入下一关卡
	/// </summary>
	public static bool Send_CS_FMTOWER_STEP_NEXT_REQ()
	{
		// Sent after every successful floor result; its ack may chain the next quick-sweep entry.
		CliProto.CS_FMTOWER_STEP_NEXT_REQ sendmsg = new CliProto.CS_FMTOWER_STEP_NEXT_REQ();
		SDNetGlobal.SendMessage(sendmsg);
		sdUILoading.ActiveSmallLoadingUI(true);
		return true;
	}
	
	private static void msg_SC_FMTOWER_STEP_NEXT_ACK(int iMsgID, ref CMessage msg)
	{
		// Loading is hidden before the result is checked, since a chained entry request shows it
		// again.
		sdUILoading.ActiveSmallLoadingUI(false);
		
		CliProto.SC_FMTOWER_STEP_NEXT_ACK		recvMsg			= (CliProto.SC_FMTOWER_STEP_NEXT_ACK)msg;
		
		if( recvMsg.m_Result == 0 )
		{
			sdFmTowerManager.Instance.SetFmTowerCurBattleInfo(recvMsg.m_Cur);
			
			// The quick sweep continues while the current floor is below the top layer. It sends
			// sweep flag 2 up to m_SDMax and 3 beyond it, with battle type 0. For example, with
			// m_SDMax 5, floor 5 sends 2 and floor 6 sends 3.
			if( sdFmTowerManager.Instance.m_bQuickSaodang && 
				sdFmTowerManager.Instance.m_CurTowerID < sdFmTowerManager.Instance.m_CurMaxLayerID )
			{
				if( sdFmTowerManager.Instance.m_CurTowerID <= sdFmTowerManager.Instance.m_SDMax)
				{
					Send_CS_FMTOWER_ENTERLEVEL_REQ(sdFmTowerManager.Instance.m_CurTowerID, 0, 2);
				}
				else
				{
					Send_CS_FMTOWER_ENTERLEVEL_REQ(sdFmTowerManager.Instance.m_CurTowerID, 0, 3);
				}
			}
			
			// Arriving on a buff floor clears the previous buff list and hides the current buff
			// icon.
			if( sdFmTowerManager.Instance.m_CurTowerType == (int)HeaderProto.EFMTowerType.EFMTowerType_Buff )
			{
				sdFmTowerManager.Instance.m_BuffList.Clear();
				
				if( sdUIFmTowerControl.m_UIFmTowerWnd != null )
				{
					sdUIFmTowerWnd towerPnl = sdUIFmTowerControl.m_UIFmTowerWnd.GetComponent<sdUIFmTowerWnd>();
					if( towerPnl != null )
					{
						towerPnl.HideCurBuffIcon();
					}
				}
			}
		}
	}
	#endregion
};
