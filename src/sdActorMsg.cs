/*
 * Routes actor-related network traffic between the game server and the client scene. init
 * registers one static handler per incoming message ID with SDNetGlobal. Each handler casts the
 * CMessage to its concrete type, finds the actor by DBID, and applies positions, animations,
 * effects, damage, buffs, summons, titles or reward UI through shared singletons such as
 * sdGlobalDatabase, sdTeamMgr and sdGameLevel.instance. The outbound path is OnActorAction: actors
 * receive it as their acb callback and it turns local actions into reusable static messages sent
 * with SDNetGlobal.SendMessage. Positions travel as integers in thousandths of a unit and
 * orientations as whole degrees about the Y axis, so both directions go through the converters
 * near the end. init must run before these messages arrive, because until then no handler is
 * registered for them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using UnityEngine;
using static CliProto;
using static HeaderProto;

/// <summary>
/// All members shown are static, so the class serves as a holder for message handlers, send helpers
/// and coordinate converters rather than as an object with its own state per instance.
/// </summary>
public class sdActorMsg : UnityEngine.Object
{
    /// <summary>
    /// Each static message object below is created once and reused for every send of its type. A
    /// sender overwrites the fields it needs on the shared instance and then calls
    /// SDNetGlobal.SendMessage, so every field the receiver reads must be set again on each send,
    /// or it keeps the value from the previous one.
    /// </summary>
    private static CSSC_CHAOS_DAMAGE_NTF CHAOS_DAMAGE = new CSSC_CHAOS_DAMAGE_NTF();
	private static CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF ADD_BUFF_CAST_ACTOR = new CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF();
    private static CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF REMOVE_BUFF_CAST_ACTOR = new CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF();
    private static CSSC_CHAOS_TELEPORT_NTF CHAOS_TELEPORT = new CSSC_CHAOS_TELEPORT_NTF();
    private static CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF PLAY_BUFF_EFFECT = new CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF();
    private static CSSC_CHAOS_OPT_STATE_NTF OPT_STATE = new CSSC_CHAOS_OPT_STATE_NTF();
    private static CSSC_CHAOS_BASE_PRO_NTF CHAOS_BASE_PRO = new CSSC_CHAOS_BASE_PRO_NTF();
    private static CS_DISAPPEAR_FLAG_NTF DISAPPEAR_FLAG = new CS_DISAPPEAR_FLAG_NTF();
    private static CS_CHAOS_POSITION_NTF CHAOS_POSITION = new CS_CHAOS_POSITION_NTF();
    private static CS_MOVE_SYNC_NTF MOVE_SYNC = new CS_MOVE_SYNC_NTF();
    private static CSSC_CHAOS_PLAY_ANIMATION_NTF PLAY_ANIMATION = new CSSC_CHAOS_PLAY_ANIMATION_NTF();
    private static CSSC_CHAOS_STOP_ANIMATION_NTF STOP_ANIMATION = new CSSC_CHAOS_STOP_ANIMATION_NTF();
    private static CSSC_CHAOS_PLAY_EFFECT_NTF PLAY_EFFECT = new CSSC_CHAOS_PLAY_EFFECT_NTF();
    private static CSSC_CHAOS_PLAY_HIT_EFFECT_NTF PLAY_HIT_EFFECT = new CSSC_CHAOS_PLAY_HIT_EFFECT_NTF();
    private static CSSC_CHAOS_PLAY_AUDIO_NTF PLAY_AUDIO = new CSSC_CHAOS_PLAY_AUDIO_NTF();
    private static CSSC_CHAOS_SUMMON_BORN_NTF SUMMON_BORN = new CSSC_CHAOS_SUMMON_BORN_NTF();
    private static CSSC_CHAOS_SUMMON_DEAD_NTF SUMMON_DEAD = new CSSC_CHAOS_SUMMON_DEAD_NTF();
    private static CSSC_CHAOS_OBJ_PRO_CHANGE_NTF OBJ_PRO_CHANGE = new CSSC_CHAOS_OBJ_PRO_CHANGE_NTF();
    /// <summary>
    /// Maps a pet animation ID to its clip name by array index. Indices 8 and 9 are empty strings,
    /// so skill01 sits at index 10 and skill11 at 20, which matches the numbers MonsterAnimNameToID
    /// returns. MonsterIDToAnimName indexes this array directly, so any ID above 20 throws
    /// IndexOutOfRangeException.
    /// </summary>
    static string[] MonsterAnimID = { 
    "idle01", 
    "walk01", 
    "death01", 
    "stun01", 
    "knockback01", 
    "knockback_death01", 
    "born01", 
    "detect01",
    string.Empty, string.Empty,
    "skill01", 
    "skill02", 
    "skill03", 
    "skill04", 
    "skill05", 
    "skill06", 
    "skill07", 
    "skill08", 
    "skill09", 
    "skill10", 
    "skill11",
    };
    /// <summary>
    /// Last visibility value sent by send_CS_DISAPPEAR_FLAG_NTF: 1 after a hide request, 0 after a
    /// show request. It is public, so other code can read the state this client last reported.
    /// </summary>
    public static byte DisappearFlag = 0;//是否隐形的标准 0为不隐形 
    //whether Valid Distance to create actor 
    public static bool IsInValidDistance(sdGameActor actor)
    {
        // A null actor counts as out of range, so callers such as the hit-effect and audio
        // handlers drop messages for actors this client does not know. The distance limit applies
        // only on iOS, on Android and in the editor. Any other platform falls through to true, so
        // everything gets created there.
        if (actor == null) return false;

        //避免创建过远的玩家或怪物，玩PC无影响
        if (Application.platform == RuntimePlatform.IPhonePlayer
           || Application.platform == RuntimePlatform.Android
           || Application.isEditor)
        {
            // The reference point starts at the main character and is replaced by the camera's
            // follow target when the level has a main camera with one. Distance is therefore
            // measured from what the player is looking at.
            Vector3 cameraPos = ((Component)sdGlobalDatabase.Instance.mainChar).transform.position;
            if (sdGameLevel.instance.mainCamera != null && sdGameLevel.instance.mainCamera.followActor != null)
                cameraPos = sdGameLevel.instance.mainCamera.followActor.transform.position;

            Vector3 dir = ((Component)actor).transform.position - cameraPos;

            // The radius depends on device memory in megabytes: under 1200 gives 10 units, under
            // 2100 gives 15, anything else gives 20. For example, a 1500 MB device gets 15, and an
            // actor 16 units away fails the test because 256 > 225.
            float fdis = 20.0f;
            if (SystemInfo.systemMemorySize < 1200) { fdis = 10.0f; }
            else if (SystemInfo.systemMemorySize < 2100) fdis = 15.0f;
            // Both sides are squared, so the comparison needs no square root. An actor exactly on
            // the boundary still passes, because only a strictly greater distance returns false.
            if (dir.sqrMagnitude > fdis * fdis) { return false; }
        }
        return true;
    }
    /// <summary>
    /// Same test for a bare position, with the radius scaled by fScale. There is no null check
    /// here, and the same platform gate applies, so other platforms always get true.
    /// </summary>
    public static bool IsInValidDistance(Vector3 pos,float fScale = 1.0f)
    {
        //避免创建过远的玩家或怪物，玩PC无影响
        if (Application.platform == RuntimePlatform.IPhonePlayer
           || Application.platform == RuntimePlatform.Android
           || Application.isEditor)
        {
            Vector3 cameraPos = ((Component)sdGlobalDatabase.Instance.mainChar).transform.position;
            if (sdGameLevel.instance.mainCamera != null && sdGameLevel.instance.mainCamera.followActor != null)
                cameraPos = sdGameLevel.instance.mainCamera.followActor.transform.position;

            Vector3 dir = pos - cameraPos;

            float fdis = 20.0f;
            if (SystemInfo.systemMemorySize < 1200) { fdis = 10.0f; }
            else if (SystemInfo.systemMemorySize < 2100) fdis = 15.0f;
            // Scaling happens after the memory-based choice. The summon handler passes 2.0: on a 4
            // GB device the 20-unit radius becomes 40, and on a device under 1200 MB it becomes
            // 20.
            fdis *= fScale;
            if (dir.sqrMagnitude > fdis * fdis) { return false; }
        }
        return true;
    }
    /// <summary>
    /// Binds every incoming message ID this class handles to its static handler through
    /// SDNetGlobal.setCallBackFunc. Nothing here depends on scene state, so it can run before a
    /// level loads. The method returns true unconditionally.
    /// </summary>
    public static bool init()
    {
        SDGlobal.Log("sdRoleMsg.init");
        // Handlers for the chaos-mode lobby: time info, buying extra attempts, general info and
        // cancelling an application.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_TIME_INFO_NTF, new MessageCallback(msg_CHAOS_TIME_INFO_NTF));        
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_BUY_TIMES_ACK, new MessageCallback(msg_CHAOS_BUY_TIMES_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_INFO_ACK, new MessageCallback(msg_CHAOS_INFO_ACK));
        // The protocol constant is spelled CALCLE and the handler CANCLE. Both names must stay
        // exactly as written to match their declarations.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_CALCLE_APPLY_ACK, new MessageCallback(msg_CHAOS_CANCLE_APPLY_ACK));

        //角色进入场景
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_OTHER_APPEAR, new MessageCallback(msg_SCID_OTHER_APPEAR));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_OTHER_DISAPPEAR, new MessageCallback(msg_SCID_OTHER_DISAPPEAR));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_OTHER_UPDATE, new MessageCallback(msg_SCID_OTHER_UPDATE));

        // Every move action type (begin, instant, report, end) arrives under this single ID.
        // msg_SCID_MOVE sorts them out.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MOVE_SYNC_NTF, new MessageCallback(msg_SCID_MOVE));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.GSID_KICKOUT_NTF, new MessageCallback(msgGSPKG_KICKOUT_NTF));

        // These CSSC IDs are also the IDs OnActorAction sends with, so these handlers receive the
        // same kinds of actions that other clients report for their own actors.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_PLAY_ANIMATION_NTF, new MessageCallback(msg_CHAOS_PLAY_ANIMATION_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_STOP_ANIMATION_NTF, new MessageCallback(msg_CHAOS_STOP_ANIMATION_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_PLAY_EFFECT_NTF, new MessageCallback(msg_CHAOS_PLAY_EFFECT_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_PLAY_HIT_EFFECT_NTF, new MessageCallback(msg_CHAOS_PLAY_HIT_EFFECT_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_PLAY_BUFF_EFFECT_NTF, new MessageCallback(msg_CHAOS_PLAY_BUFF_EFFECT_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_PLAY_AUDIO_NTF, new MessageCallback(msg_CHAOS_PLAY_AUDIO_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_SUMMON_BORN_NTF, new MessageCallback(msg_CHAOS_SUMMON_BORN_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_SUMMON_DEAD_NTF, new MessageCallback(msg_CHAOS_SUMMON_DEAD_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_DAMAGE_NTF, new MessageCallback(msg_CHAOS_DAMAGE_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_ADD_BUFF_CAST_ACTOR_NTF, new MessageCallback(msg_CHAOS_ADD_BUFF_CAST_ACTOR_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF, new MessageCallback(msg_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_BASE_PRO_NTF, new MessageCallback(msg_CHAOS_BASE_PRO_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_TELEPORT_NTF, new MessageCallback(msg_CHAOS_TELEPORT_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_OPT_STATE_NTF, new MessageCallback(msg_CHAOS_OPT_STATE_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_OBJ_PRO_CHANGE_NTF, new MessageCallback(msg_CHAOS_OBJ_PRO_CHANGE_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_APPLY_ACK, new MessageCallback(msg_CHAOS_APPLY_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_START_NTF, new MessageCallback(msg_SC_CHAOS_START_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_RESULT_NTF, new MessageCallback(msg_CHAOS_RESULT_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_KILL_NTF, new MessageCallback(msg_CHAOS_KILL_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_BATTLE_DATA_NTF, new MessageCallback(msg_CHAOS_BATTLE_DATA_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_RELIVE_ACK, new MessageCallback(msg_CHAOS_RELIVE_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_EAT_BUFF_ACK, new MessageCallback(msg_EAT_BUFF_ACK));
        
        // Scene-buff refresh, robot spawning, the chaos-only buff notice and the server's request
        // for a client-side position.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_FRESH_BUFF_NTF, new MessageCallback(msg_CHAOS_FRESH_BUFF_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_ROBOT_NTF, new MessageCallback(msg_CHAOS_ROBOT_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_FRESH_BUFF_NTF, new MessageCallback(msg_FRESH_BUFF_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_CLIENT_INFO_REQ, new MessageCallback(msg_CHAOS_CLIENT_INFO_REQ));

        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_OBJ_DISAPPEAR_FLAG_NTF, new MessageCallback(msg_OBJ_DISAPPEAR_FLAG_NTF));
        
		// Hat and fashion visibility replies for the main character.
		SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SET_HAT_ACK,  new MessageCallback(msg_SCID_SET_HAT_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SET_AVATAR_ACK, new MessageCallback(msg_SCID_SET_AVATAR_ACK));
        
        // Monster appearance and monster skill use, used in server-driven PVE.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_MONSTER_APPEAR, new MessageCallback(msg_SCID_MONSTER_APPEAR));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_USE_SKILL_NTF, new MessageCallback(msg_SCID_USE_SKILL_NTF));
        
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_CAMP_NTF, new MessageCallback(msg_SCID_CHAOS_CAMP_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_PET_APPEAR, new MessageCallback(msg_SCID_PET_APPEAR));

        // One-versus-one duel flow: apply acknowledgement, incoming invite, reply and final
        // result.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SOLO_APPLY_ACK, new MessageCallback(msg_SCID_SOLO_APPLY_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SOLO_APPLY_NTF, new MessageCallback(msg_SCID_SOLO_APPLY_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SOLO_REPLY_NTF, new MessageCallback(msg_SCID_SOLO_REPLY_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SOLO_RESULT_NTF, new MessageCallback(msg_SCID_SOLO_RESULT_NTF));

        // 角色头顶姓名板更改名字或头衔
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.GSID_CHANGEROLENAME_ACK, new MessageCallback(msg_GSPKG_CHANGEROLENAME_ACK));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.GSID_CHANGEROLENAME_NTF, new MessageCallback(msg_GSPKG_CHANGEROLENAME_NTF));

        // Title messages are bound to handlers whose names differ from the IDs: INSTALL_ACK goes
        // to msg_SC_TITLE_USE_TITLE_ACK, UPDATE_NTF to msg_SCID_UPTATEROLETITLE_NTF and
        // BROADCAST_NTF to msg_SCID_CHANGEROLETITLE_NTF.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_TITLE_INSTALL_ACK, new MessageCallback(msg_SC_TITLE_USE_TITLE_ACK));        
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_TITLE_TITLE_LIST_NTF, new MessageCallback(msg_SCID_TITLE_TITLE_LIST_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_TITLE_UPDATE_NTF, new MessageCallback(msg_SCID_UPTATEROLETITLE_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_TITLE_BROADCAST_NTF, new MessageCallback(msg_SCID_CHANGEROLETITLE_NTF));

        // Skill summons, summon ownership transfer, initial position sync and reconnect handling.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_SUMMON_APPEAR, new MessageCallback(msg_SCID_SUMMON_APPEAR));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_REBIRTH_SUMMON_NTF, new MessageCallback(msg_CSSCID_CHAOS_REBIRTH_SUMMON_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_POS_NTF, new MessageCallback(msg_SCID_CHAOS_POS_NTF));
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_CHAOS_RECONNECT_NTF, new MessageCallback(msg_SCID_CHAOS_RECONNECT_NTF));

        //version check
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_RESOURCE_VERSION_NTF, new MessageCallback(msg_SCID_RESOURCE_VERSION_NTF));

        //Open-Lab Rewards
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_OL_GET_REWARDS_ACK,             new MessageCallback(msg_SC_OL_GET_RESOURCE_REWARDS_ACK));
        // Both resource-retrieval replies update the shared ResourceRetrieveMsg singleton and the
        // panel it points to.
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_OL_REWARDS_INFO_ACK,           new MessageCallback(msg_SCID_OL_EXPREWARD_INFO_ACK));

        //Recommend
        SDNetGlobal.setCallBackFunc((int)CliProto.EN_CliProto_MessageID.SCID_RECOMMEND_INFO_ACK, new MessageCallback(msg_SC_RECOMMEND_INFO_ACK));
        // The return value carries no information; every path returns true.
        return true;
    }

    #region ClientResponse // 响应服务器时的操
    /// <summary>
    /// s -> c
    /// 各种初始信息
    /// </summary>
    /// <param name="iMsgID"></param>
    /// <param name="msg"></param>
    static void msg_CHAOS_TIME_INFO_NTF(int iMsgID, ref CMessage msg)
    {
        // The direct cast throws InvalidCastException if another message type is registered under
        // this ID. The panel receives every time notice. The countdown below is shown only for
        // type 2.
        SC_CHAOS_TIME_INFO_NTF refMsg = (SC_CHAOS_TIME_INFO_NTF)msg;        
        ChaosFightPanel.Instance.OnChaosTimeInfoNtf(refMsg);	
        if (refMsg.m_Type == 2)
        {
            // The countdown is shown only while a duel is pending or active (SOLO_DBID is nonzero)
            // or when the current level is one of the listed team, guild, dual or PVE types.
            if (Singleton<sdGlobalDatabase>.Instance.SOLO_DBID != 0 ||
                (sdGameLevel.instance != null && (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync ||
                sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar || sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle ||
                sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVE || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)))
            {
                // Current server time is the base time plus the time elapsed since it. Dividing
                // the difference by 1000 turns milliseconds into whole seconds. For example,
                // m_Time 1,000,000 against 970,000 gives 30 seconds left.
                ulong beginSeconds = Singleton<sdGlobalDatabase>.Instance.ServerBeginTime + Singleton<sdGlobalDatabase>.Instance.TimeFromServerBeginTime;

                int leftTime = ((int)refMsg.m_Time - (int)beginSeconds) / 1000;
                Singleton<sdUICharacter>.Instance.ShowCountDownTime(true, leftTime);
            }
        }
    }

    /// <summary>
    /// A positive result shows a success line. The remaining purchase count and the raw result are
    /// copied to the entry panel in every case, so the panel can react to failures too.
    /// </summary>
    static void msg_CHAOS_BUY_TIMES_ACK(int iMsgID, ref CMessage msg)
    {
        SC_CHAOS_BUY_TIMES_ACK refMsg = (SC_CHAOS_BUY_TIMES_ACK)msg;
        if (refMsg.m_Result > 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("guildshopok"), Color.yellow);
        }
        ChaosEnterPanel.Instance.m_AvaBuyTimes = refMsg.m_Buys;
        ChaosEnterPanel.Instance.m_AvaBuyResult = refMsg.m_Result;    
    }

    static void msg_CHAOS_CANCLE_APPLY_ACK(int iMsgID, ref CMessage msg)
    {
        SC_CHAOS_CANCLE_APPLY_ACK refMsg = (SC_CHAOS_CANCLE_APPLY_ACK)msg;
        // Only result 0 reaches the panel. Any other code is logged and the panel keeps its
        // applied state.
        if (refMsg.m_Result == 0)
        {
            ChaosEnterPanel.Instance.OnChaosCancleApplyAck(refMsg);
        }
        else
        {
            Debug.Log("refMsg:" + refMsg.m_Result);
        }
    }

    static void msg_CHAOS_INFO_ACK(int iMsgID, ref CMessage msg)
    {
        SC_CHAOS_INFO_ACK refMsg = (SC_CHAOS_INFO_ACK)msg;
        // The reply is passed straight to the entry panel, which owns all display logic for it.
        ChaosEnterPanel.Instance.OnChaosInfoAck(refMsg);
    }

    /// <summary>
    /// Looks up an actor by database ID in a fixed order: the main character first, then its
    /// Retainer list (its pets and summons, with null entries skipped), then the level's network
    /// character table. The result is whatever FindNetCharByDBID returns when nothing earlier
    /// matches, so callers must handle null.
    /// </summary>
    public static sdGameActor GetActorByDBID(ulong DBID)
    {
        if (DBID == sdGlobalDatabase.Instance.mainChar.DBID)
        {
            return sdGlobalDatabase.Instance.mainChar;
        }
        for (int i = 0; i < sdGlobalDatabase.Instance.mainChar.Retainer.Count; ++i)
        {
            sdGameActor item = sdGlobalDatabase.Instance.mainChar.Retainer[i];
            if (item != null && item.DBID == DBID)
            {
                return item;
            }
        }

        return sdGameLevel.instance.FindNetCharByDBID(DBID);
    }

    static void msg_SCID_USE_SKILL_NTF(int iMsgID, ref CMessage msg)
    {
        // Uses a soft cast, so a message of another type is ignored instead of throwing.
        SC_USE_SKILL_NTF refMsg = msg as SC_USE_SKILL_NTF;
        if (refMsg == null)
            return;

        sdGameLevel levelScript = sdGameLevel.instance;
        if (levelScript == null)
        {
            Debug.Log("No gamelevel");
            return;
        }

        // The actor found by DBID is cast directly to sdNetMonster. Only monster actors are
        // expected under this message.
        sdNetMonster actor = (sdNetMonster)levelScript.FindNetCharByDBID(refMsg.m_DBID);
        if (actor != null)
        {
            float rotate = ServerOri2Client(refMsg.m_Pos.m_Orientation);
            // Facing is the server orientation, in degrees about +Y, applied to +Z. An orientation
            // of 90 gives +X and 0 keeps +Z.
            Vector3 vec = Quaternion.AngleAxis(refMsg.m_Pos.m_Orientation, new Vector3(0, 1, 0)) * new Vector3(0, 0, 1); ;
            actor.spinToTargetDirection(vec, true);
            actor.TargetFaceDirection = vec;
            // The current animation is stopped before the skill starts, so the skill's own
            // animation begins from a clean state.
            actor.StopAnim();
            actor.CastSkill((int)refMsg.m_SkillID);
        }
    }

    static void msg_SCID_MONSTER_APPEAR(int iMsgID, ref CMessage msg)
    {
        // The pending list is cleared before the message is even validated, so only monsters from
        // the most recent appear message can wait for later creation.
        sdTeamMgr.Instance.m_lstnetMonster.Clear();

        SC_MONSTER_APPEAR refMsg = msg as SC_MONSTER_APPEAR;
        if (refMsg == null)
            return;

        Debug.Log("msg_SCID_MONSTER_APPEAR");

        sdGameLevel levelScript = sdGameLevel.instance;
        if (levelScript == null)
        {
            Debug.Log("No gamelevel");
            return;
        }
        // A non-PVE level only logs a warning. Processing continues anyway.
        if (levelScript.levelType != sdGameLevel.LevelType.PVE)
        {
            Debug.Log(levelScript.levelType + " don't allow create sdNetMonster.");
        }

        for (int i = 0; i < refMsg.m_Count; ++i)
        {
            SMonsterAppearInfo monsterInfo = refMsg.m_MonsterInfo[i];
            // Entries flagged as not alive at birth are skipped entirely.
            if (monsterInfo.m_IsBornLive == 0)
                continue;
            // A monster that already exists locally is synchronised at once. A missing one is
            // queued in m_lstnetMonster with its full appear info for whoever creates it later.
            sdNetMonster kMonster = sdGameLevel.instance.actorMgr.FindMonsterById((int)monsterInfo.m_ObjID);
            if (kMonster == null)
            {
                sdTeamMgr.Instance.m_lstnetMonster.Add(monsterInfo);
            }
            else
            {
                InitNetMonster(kMonster, monsterInfo);
            }
        }
    }

    /// <summary>
    /// Applies server state to a local monster. Position and facing are converted from server
    /// units, HP is set, the local motion controller is switched off so the server drives movement,
    /// DBID is replaced with the server object ID, and acb is pointed at OnActorAction so the
    /// monster's own actions are reported through the outbound path.
    /// </summary>
    public static void InitNetMonster(sdNetMonster netMonster, SMonsterAppearInfo kOtherRoleInfo)
    {
        float x = ServerPos2Client(kOtherRoleInfo.m_Pos.m_X);
        float y = ServerPos2Client(kOtherRoleInfo.m_Pos.m_Y);
        float z = ServerPos2Client(kOtherRoleInfo.m_Pos.m_Z);

        // Orientation arrives as whole degrees and is used directly as a Y-axis Euler angle.
        float orien = ServerOri2Client(kOtherRoleInfo.m_Pos.m_Orientation);
        netMonster.transform.position = new Vector3(x, y, z);
        netMonster.transform.rotation = Quaternion.Euler(0, orien, 0);
        netMonster.SetCurrentHP((int)kOtherRoleInfo.m_HP);
        netMonster.OnTriggerHitted(null, new int[4]);
        // With the motion controller disabled, local movement logic no longer competes with the
        // positions the server sends.
        netMonster.MotionController.enabled = false;
        netMonster.DBID = kOtherRoleInfo.m_ObjID;
        netMonster.acb = sdActorMsg.OnActorAction;
    }

    #region Create Net Character // 创建网络角色
    /// <summary>
    /// Builds a remote player from an appear record. Any existing actor with the same DBID is first
    /// removed from netCharList and actorMgr and destroyed, so a repeated appear replaces the
    /// character instead of duplicating it.
    /// </summary>
    static void CreateNetChar(SOtherInfoWithPos kOtherRoleInfo)
    {
        sdGameLevel kLevel = sdGameLevel.instance;
        ulong DBID = kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_DBRoleId;
        sdGameActor net = sdGameLevel.instance.FindNetCharByDBID(DBID);
        if (net != null)
        {
            if (sdGameLevel.instance != null)
                sdGameLevel.instance.netCharList.Remove((sdNetChar)net);
            sdGameLevel.instance.actorMgr.RemoveActor(net);
            GameObject.Destroy(net.gameObject);
        }

        float x = ServerPos2Client(kOtherRoleInfo.m_Pos.m_X);
        float y = ServerPos2Client(kOtherRoleInfo.m_Pos.m_Y);
        float z = ServerPos2Client(kOtherRoleInfo.m_Pos.m_Z);
        // The integer overload of Random.Range excludes its upper bound, so the spawn facing is a
        // whole degree from 0 to 359. The server's orientation field is not used here.
        float direction = UnityEngine.Random.Range(0, 360);

        sdGameActorCreateInfo charInfo = new sdGameActorCreateInfo();
        charInfo.mDBID = kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_DBRoleId;
        charInfo.mObjID = kOtherRoleInfo.m_RoleInfo.m_ObjID;
        charInfo.mGender = kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_Gender;
        charInfo.mHairStyle = kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_HairStyle;
        charInfo.mSkinColor = kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_SkinColor;
        charInfo.mBaseJob = kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_BaseJob;
        charInfo.mJob = kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_Job;
        charInfo.mLevel = kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_Level;
        // Names arrive as fixed-size UTF-8 byte arrays padded with NUL. Trim removes the padding
        // at both ends.
        charInfo.mRoleName = System.Text.Encoding.UTF8.GetString(kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_RoleName).Trim('\0');
		charInfo.militaryLevel = kOtherRoleInfo.m_MilitaryLevel;
		charInfo.vipLevel = kOtherRoleInfo.m_VipLevel;
        // Wire flags use 1 for true. Any other value, including 2, reads as false.
        charInfo.mbWithHat = kOtherRoleInfo.m_WithHat == 1 ? true : false;
        charInfo.mbHideAvatar = kOtherRoleInfo.m_WithAvatar == 1 ? true : false;
        charInfo.mGuildID = kOtherRoleInfo.m_GuildDBID;
        charInfo.mGuildName = System.Text.Encoding.UTF8.GetString(kOtherRoleInfo.m_GuildName).Trim('\0');
        // In cross-server team modes the player's server name is looked up by DBID, first in the
        // own-side list and then in the enemy list. A player in neither list keeps an empty server
        // name.
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
        {
            if (sdTeamMgr.Instance.pvpInfo != null)
            {
                bool bFind = false;
                for(int s = 0; s < sdTeamMgr.Instance.pvpInfo.m_OurCount; s++)
                {
                    if (sdTeamMgr.Instance.pvpInfo.m_OurServerInfo[s].m_RoleDBID == kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_DBRoleId)
                    {
                        charInfo.mServerName = System.Text.Encoding.UTF8.GetString(sdTeamMgr.Instance.pvpInfo.m_OurServerInfo[s].m_ServerName).Trim('\0');
                        bFind = true;
                        break;
                    }
                }
                if (!bFind)
                {
                    for(int s = 0; s < sdTeamMgr.Instance.pvpInfo.m_EnemyCount; s++)
                    {
                        if (sdTeamMgr.Instance.pvpInfo.m_EnemyServerInfo[s].m_RoleDBID == kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_DBRoleId)
                        {
                            charInfo.mServerName = System.Text.Encoding.UTF8.GetString(sdTeamMgr.Instance.pvpInfo.m_EnemyServerInfo[s].m_ServerName).Trim('\0');
                            bFind = true;
                            break;
                        }
                    }
                }
            }
        }
        // The character is created at the converted server position with the random facing chosen
        // above.
        sdNetChar kNetChar = sdGameLevel.instance.CreateNetChar(charInfo, new Vector3(x, y, z), Quaternion.Euler(0, direction, 0));

        //进入游戏时隐藏
        if (kLevel.levelType == sdGameLevel.LevelType.WorldMap && kOtherRoleInfo.m_Disappear == 1)
        {
            kNetChar.IsRunningHost = true;
        }

        //据中立/阵营模式设置后续参数
        if (kLevel.levelType == sdGameLevel.LevelType.DeadOrAlive)//混战
        {
            kNetChar.ChangeGroupID(GroupIDType.GIT_MonsterB);
        }
        else if (kLevel.levelType == sdGameLevel.LevelType.PVP_Sync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle)
        {
            kNetChar.ChangeGroupID(GroupIDType.GIT_MonsterB);
        }
        else if (kLevel.levelType == sdGameLevel.LevelType.PVP_TeamSync || kLevel.levelType == sdGameLevel.LevelType.GuildWar || kLevel.levelType == sdGameLevel.LevelType.PVP_15V15)
        {
            if (sdTeamMgr.Instance.campInfo != null)
            {
                bool bSetEnemyName = true;
                // The main character's own camp entry is skipped. When the new player's entry is
                // found, a shared camp makes it an ally in GIT_PlayerA, which outside guild war
                // also reports its death to KillTeamer. Any other camp makes it an enemy.
                // bSetEnemyName is local and the loop stops at the first match, so each enemy that
                // appears overwrites sdTeamMgr.enemyName with its own name.
                for (int i = 0; i < sdTeamMgr.Instance.campInfo.m_Count; i++)
                {
                    if (sdTeamMgr.Instance.campInfo.m_CampInfos[i].m_RoleDBID == sdGlobalDatabase.Instance.mainChar.DBID)
                        continue;
                    if (sdTeamMgr.Instance.campInfo.m_CampInfos[i].m_RoleDBID == kNetChar.DBID)
                    {
                        if (sdTeamMgr.Instance.campInfo.m_CampInfos[i].m_CampID == sdTeamMgr.Instance.selfCamp)
                        {
                            Debug.Log("AppearcampSelf");
                            kNetChar.ChangeGroupID(GroupIDType.GIT_PlayerA);
                            if (kLevel.levelType != sdGameLevel.LevelType.GuildWar)
                            {
                                kNetChar.NotifyKilled += sdUICharacter.Instance.KillTeamer;
                            }
                        }
                        else
                        {
                            Debug.Log("AppearcampEnemy");
                            kNetChar.ChangeGroupID(GroupIDType.GIT_MonsterB);
                            if (bSetEnemyName)
                            {
                                sdTeamMgr.Instance.enemyName = kNetChar.Name.Trim('\0');
                                bSetEnemyName = false;
                            }
                        }

                        break;
                    }
                }
            }
        }

        // Property transformation is switched off for network characters, whose properties come
        // from server messages.
        kNetChar.bPropertyTransform = false;

        //装备
        uint uiCounter = kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_Equip.m_ItemCount;
        // Each equipped item contributes its transformed template ID when that is positive and its
        // base template ID otherwise. For example, TRANTID 0 with TID 5001 yields 5001. No avatar
        // update runs when nothing is equipped.
        if (kNetChar != null && uiCounter > 0)
        {
            uint[] itemid = new uint[uiCounter];
            for (int x1 = 0; x1 < uiCounter; x1++)
            {
                itemid[x1] = (uint)(kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_Equip.m_Items[x1].m_TRANTID > 0 ? kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_Equip.m_Items[x1].m_TRANTID : kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_Equip.m_Items[x1].m_TID);
            }
            kNetChar.updateAvatar(itemid, uiCounter);
        }
        //称号
        int titleID = kOtherRoleInfo.m_InstallTitleID;
        // The installed title ID is stored on the character so its name plate can show it.
        kNetChar.TitleID = titleID;
            
        // In team, PVE and guild modes allies (and every player in PVE) get a green health bar and
        // others a red one. The flag arguments depend on the mode, and guild war also reports
        // kills to sdTeamMgr. Free-for-all and duel modes use a fixed red bar, and every remaining
        // mode uses another fixed red layout.
        if (kLevel.levelType == sdGameLevel.LevelType.PVP_TeamSync || kLevel.levelType == sdGameLevel.LevelType.PVE || kLevel.levelType == sdGameLevel.LevelType.GuildWar || kLevel.levelType == sdGameLevel.LevelType.PVP_15V15)
        {
            if (kNetChar.groupid == GroupIDType.GIT_PlayerA || kLevel.levelType == sdGameLevel.LevelType.PVE)
            {
                kNetChar.ActiveCommonHPBar(true, Color.green, true, true, true, kLevel.levelType != sdGameLevel.LevelType.GuildWar, kLevel.levelType == sdGameLevel.LevelType.GuildWar,
                    (kLevel.levelType == sdGameLevel.LevelType.PVP_TeamSync || kLevel.levelType == sdGameLevel.LevelType.GuildWar || kLevel.levelType == sdGameLevel.LevelType.PVP_15V15)
                    , FrameType.First);
            }
            else
            {
                kNetChar.ActiveCommonHPBar(true, Color.red, true, true, true, kLevel.levelType != sdGameLevel.LevelType.GuildWar, kLevel.levelType == sdGameLevel.LevelType.GuildWar,
                    (kLevel.levelType == sdGameLevel.LevelType.PVP_TeamSync || kLevel.levelType == sdGameLevel.LevelType.GuildWar || kLevel.levelType == sdGameLevel.LevelType.PVP_15V15)
                    , FrameType.First);
            }
            if (kLevel.levelType == sdGameLevel.LevelType.GuildWar)
            {
                kNetChar.NotifyKilled += sdTeamMgr.Instance.KillChar;
            }
        }
        else if (kLevel.levelType == sdGameLevel.LevelType.DeadOrAlive || kLevel.levelType == sdGameLevel.LevelType.PVP_Sync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle)
        {
            kNetChar.ActiveCommonHPBar(true, Color.red, true, true, true, true, false, false, FrameType.First);
        }
        else
        {
            kNetChar.ActiveCommonHPBar(true, Color.red, true, false, true, true, true, false, FrameType.First);
        }
    }
    #endregion
    
    static void msg_SCID_OTHER_APPEAR(int iMsgID, ref CMessage msg)
    {
        // Uses a soft cast, so an unexpected message type is ignored.
        SC_OTHER_APPEAR refMsg = msg as SC_OTHER_APPEAR;
        if (refMsg == null)
            return;

        sdGameLevel levelScript = sdGameLevel.instance;
        if (levelScript == null)
        {
            Debug.Log("No gamelevel");
            return;
        }
        // Remote players are created only in the listed level types. Any other level just logs and
        // ignores the message.
        if (levelScript.levelType != sdGameLevel.LevelType.DeadOrAlive &&
            levelScript.levelType != sdGameLevel.LevelType.WorldMap &&
            levelScript.levelType != sdGameLevel.LevelType.PVE &&
            levelScript.levelType != sdGameLevel.LevelType.PVP_Sync &&
            levelScript.levelType != sdGameLevel.LevelType.PVP_TeamSync &&
            levelScript.levelType != sdGameLevel.LevelType.DualBattle &&
            levelScript.levelType != sdGameLevel.LevelType.GuildWar && levelScript.levelType != sdGameLevel.LevelType.PVP_15V15)
        {
            Debug.Log("msg_SCID_OTHER_APPEAR gamelevel type:" + levelScript.levelType);
            return;
        }
        // 主城和世界地图中处理其他人的方式不一样
        if (levelScript.levelType == sdGameLevel.LevelType.WorldMap)
        {
            // On the world map, other players are skipped entirely on low-memory devices or when
            // the player has turned off showing others.
            if (sdConfDataMgr.Instance().IsLowMemory() || !sdConfDataMgr.Instance().IsShowOther()) return;
        }

        //加载所有需要异步加载的资源
        List<int> jobIndexList = new List<int>();
        // Distance is measured from the main character, or from the origin when there is none yet.
        Vector3 curPos = Vector3.zero;
        if (sdGlobalDatabase.Instance.mainChar != null)
        {
            curPos = sdGlobalDatabase.Instance.mainChar.transform.position;
        }

        // Players are created in two passes. The first creates everyone within 9 units of the main
        // character and sets their slots to null. Players further away hit continue before that,
        // so their slots stay filled and the second pass creates them. For example, a player 5
        // units away is created in the first pass and one 12 units away in the second. Job assets
        // are pre-loaded only in the first pass.
        for (int i = 0; i < refMsg.m_Count; i++)
        {
            SOtherInfoWithPos kOtherRoleInfo = refMsg.m_RoleInfo[i];
            Vector3 realPos = new Vector3(ServerPos2Client(kOtherRoleInfo.m_Pos.m_X), ServerPos2Client(kOtherRoleInfo.m_Pos.m_Y), ServerPos2Client(kOtherRoleInfo.m_Pos.m_Z));
            Vector3 diff = realPos - curPos;
            if (diff.magnitude > 9) continue;

            int job = (int)kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_RoleInfo.m_Job;
            if (levelScript.levelType == sdGameLevel.LevelType.PVE || 
                levelScript.levelType == sdGameLevel.LevelType.DeadOrAlive ||
                levelScript.levelType == sdGameLevel.LevelType.PVP_Sync || 
                levelScript.levelType == sdGameLevel.LevelType.PVP_TeamSync ||
                levelScript.levelType == sdGameLevel.LevelType.DualBattle ||
                levelScript.levelType == sdGameLevel.LevelType.GuildWar ||
                levelScript.levelType == sdGameLevel.LevelType.PVP_15V15)
            {
                // jobIndexList ensures each job's assets are fast-loaded at most once per message,
                // however many nearby players share the job.
                if (!jobIndexList.Contains(job))
                {
                    sdGameLevel.instance.FastLoadByJob(job);
                    jobIndexList.Add(job);
                }
            }
            CreateNetChar(kOtherRoleInfo);
            refMsg.m_RoleInfo[i] = null;
        }

        // Second pass: only slots still non-null, meaning the distant players, are created here.
        for (int i = 0; i < refMsg.m_Count; i++)
        {
            SOtherInfoWithPos kOtherRoleInfo = refMsg.m_RoleInfo[i];
            if (kOtherRoleInfo == null) continue;
            CreateNetChar(kOtherRoleInfo);
            refMsg.m_RoleInfo[i] = null;
        }
    }

    /// <summary>
    /// Returns true only when a level exists and its type is one where remote pets may appear.
    /// PVP_TeamSync is not in this list, although msg_SCID_OTHER_APPEAR accepts it.
    /// </summary>
    static bool CheckPetAppearScene()
    {
        sdGameLevel levelScript = sdGameLevel.instance;
        if (levelScript == null)
        {
            Debug.Log("No gamelevel");
            return false;
        }
        if (levelScript.levelType != sdGameLevel.LevelType.DeadOrAlive &&
            levelScript.levelType != sdGameLevel.LevelType.WorldMap &&
            levelScript.levelType != sdGameLevel.LevelType.PVE &&
            levelScript.levelType != sdGameLevel.LevelType.PVP_Sync &&
            levelScript.levelType != sdGameLevel.LevelType.DualBattle
            && levelScript.levelType != sdGameLevel.LevelType.GuildWar && levelScript.levelType != sdGameLevel.LevelType.PVP_15V15)
        {
            return false;
        }
        return true;
    }

    static void msg_SCID_PET_APPEAR(int iMsgID, ref CMessage msg)
    {
        SC_PET_APPEAR refMsg = msg as SC_PET_APPEAR;
        // The scene check comes first. On a disallowed level the whole message is ignored.
        if (!CheckPetAppearScene())
        {
            return;
        }
        for (int i = 0; i < refMsg.m_Count; i++)
        {
            SPetAppearInfo kOtherRoleInfo = refMsg.m_PetInfo[i];
            if (kOtherRoleInfo == null)
                continue;

            // A missing pet template ends the whole handler, so pets later in the same message are
            // not loaded either.
            sdPetProperty pPro = sdConfDataMgr.Instance().GetPetTemplate(kOtherRoleInfo.m_PetInfo.m_TID);
            if (pPro == null)
            {
                Debug.Log("Cant Find Pet (SCID_PET_APPEAR)");
                return;
            }
            // The template is cloned before Init so the shared config entry is not overwritten
            // with this pet's server data.
            sdPetProperty pro = pPro.Clone() as sdPetProperty;
            pro.Init(kOtherRoleInfo.m_PetInfo, 0);

            // The master's DBID and the prepared property ride in the load parameters, so
            // OnLoadNetPet can attach the pet once its prefab is ready.
            ResLoadParams param = new ResLoadParams();
            param.userdata0 = kOtherRoleInfo.m_MasterID;
            param.userdata1 = pro;
            // This overload converts the whole SPosInfo vector from thousandths to client units in
            // one step.
            param.pos = ServerPos2Client(kOtherRoleInfo.m_Pos);

            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(pro.Res, new ResLoadDelegate(OnLoadNetPet), param);
        }
    }
    /// <summary>
    /// Load callback for client-only skill summons. It instantiates the prefab as an sdGameMonster,
    /// fills its template and DBID from the property in userdata1, then links it to the master
    /// named by userdata0: same group, Master set, and added to the master's Retainer. The summon's
    /// stats are adjusted from the SSummonAppear in userdata2 and the master's property.
    /// </summary>
    static void OnLoadSummonClientOnly(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
            return;

        GameObject sum = UnityEngine.Object.Instantiate(obj) as GameObject;
        if (sum != null)
        {
            sdGameMonster pet = sum.GetComponent<sdGameMonster>();
            pet.templateId = (int)((sdPetProperty)param.userdata1).TemplateID;
            pet.bornLive = true;
            pet.DBID = ((sdPetProperty)param.userdata1).DBID;
            pet.Init(1001);
            pet.transform.position = param.pos;
            pet.transform.parent = sdGameLevel.instance.GetOtherCharRoot().transform;

            ulong MasterID = (ulong)param.userdata0;
            sdGameActor master = sdGameLevel.instance.FindNetCharByDBID(MasterID);
            if (master != null)
            {
                pet.ChangeGroupID(master.GetGroupID());//Change groups id by pet's master groups id.
                pet.Master = master;
                master.Retainer.Add(pet);

                sdTuiTuLogic.ModifySkillSummonProperty(pet, (CliProto.SSummonAppear)param.userdata2,master.Property);

                // Death reporting goes to the manager that matches the current level type. In
                // other level types the summon's death is not reported to a manager.
                if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldHero)
                {
                    pet.NotifyKilled += sdWorldHeroesMgr.Instance.KillRivalPet;
                }
                else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP)
                {
                    pet.NotifyKilled += sdPVPManager.Instance.KillRivalPet;
                }
                else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.FmTower)
                {
                    pet.NotifyKilled += sdFmTowerManager.Instance.KillRivalPet;
                }
                else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildMine)
                {
                    pet.NotifyKilled += sdGuildMineMgr.Instance.KillRivalPet;
                }
            }
            else
            {
                Debug.LogError("cant find pet's Master =" + MasterID);
            }
            //关键：队友血条带绿色显示
            if (sdActorManager.IsActorEnemy(pet, sdGlobalDatabase.Instance.mainChar))
            {
                pet.ActiveCommonHPBar(true, Color.red, false, true, false, false, false, false, FrameType.First);
            }
            else
            {
                pet.ActiveCommonHPBar(true, Color.green, false, true, false, false, false, false, FrameType.First);
            }
        }
    }
    /// <summary>
    /// Load callback that turns a pet prefab into an sdNetPet. It exits when an actor with the
    /// pet's DBID already exists, so a repeated appear message does not create a duplicate.
    /// </summary>
    static void OnLoadNetPet(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
            return;

        sdPetProperty pro = param.userdata1 as sdPetProperty;

        sdGameActor net = sdGameLevel.instance.FindNetCharByDBID(pro.DBID);
        if (net != null) return;

        // A property may already be cached in SOLO_PET_PROPERTY when the base-property message
        // arrived before the pet existed. In that case the cached object is used, updated with the
        // freshly loaded template ID and ability, and removed from the cache. The HP-bar height
        // comes from the prefab's template config.
        for (int i = 0; i < (int)sdGlobalDatabase.Instance.SOLO_PET_PROPERTY.Count; i++)
        {
            sdPetProperty found = sdGlobalDatabase.Instance.SOLO_PET_PROPERTY[i];
            if (pro.DBID == found.DBID)
            {
                found.TemplateID = pro.TemplateID;
                found.Ability = pro.Ability;
                pro = found;

                sdGlobalDatabase.Instance.SOLO_PET_PROPERTY.RemoveAt(i);

                int templateId = ((GameObject)obj).GetComponent<sdGameMonster>().templateId;

                if (sdConfDataMgr.Instance().PetProperty.ContainsKey(templateId))
                {
                    sdPetProperty pPro = sdConfDataMgr.Instance().PetProperty[templateId] as sdPetProperty;
                    pro.HPBarHeight = pPro.HPBarHeight;
                }
                break;
            }
        }

        // The prefab ships with an sdGameMonster. That component is disabled, removed from
        // actorMgr and destroyed, and an sdNetPet is added in its place, so the object is driven
        // by network data instead of local AI.
        GameObject petObj = UnityEngine.Object.Instantiate(obj) as GameObject;
        if (petObj != null)
        {
            sdGameMonster monster = petObj.GetComponent<sdGameMonster>();
            monster.enabled = false;
            sdGameLevel.instance.actorMgr.RemoveActor(monster);
            GameObject.Destroy(monster);

            sdNetPet pet = petObj.AddComponent<sdNetPet>();

            sdHashtable skillSummonTable = sdConfDataMgr.Instance().skillSummonPetProperty;
            // Pets whose template is listed in the skill-summon table are flagged as skill
            // summons.
            if (skillSummonTable != null && skillSummonTable.ContainsKey(pro.TemplateID))
            {
                pet.IsSkillSummon = true;
            }

            pet.init(pro);

            pet.transform.position = param.pos;
            pet.transform.parent = sdGameLevel.instance.GetOtherCharRoot().transform;
            
            // In duel and dual-battle levels every network pet joins the hostile group and the
            // opponent's Retainer, found through sdBattleMgr.pvpId. Elsewhere it copies its
            // master's group, but it is not added to the master's Retainer.
            if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_Sync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle)
            {
                pet.ChangeGroupID(GroupIDType.GIT_MonsterB);
                sdGameActor opponent = sdGameLevel.instance.FindNetCharByDBID(sdBattleMgr.Instance.pvpId);
                if (opponent != null)
                {
                    opponent.Retainer.Add(pet);
                }
            }
            else
            {
                ulong MasterID = (ulong)param.userdata0;
                sdGameActor master = sdGameLevel.instance.FindNetCharByDBID(MasterID);
                if (master != null)
                {
                    pet.ChangeGroupID(master.GetGroupID());//Change groups id by pet's master groups id.
                }
                else
                {
                    Debug.LogError("cant find pet's Master =" + MasterID);
                }
            }
            //关键：队友血条带绿色显示
            if (sdActorManager.IsActorEnemy(pet, sdGlobalDatabase.Instance.mainChar))
            {
                pet.ActiveCommonHPBar(true, Color.red, false, true, false, false, false, false, FrameType.First);
            }
            else
            {
                pet.ActiveCommonHPBar(true, Color.green, false, true, false, false, false, false, FrameType.First);
            }
        }
    }
    #region OtherdDisAppear // 离开
    /// <summary>
    /// another character is disappear from client /主动消失留客户端
    /// </summary>
    /// <param name="iMsgID"></param>
    /// <param name="msg"></param>
    static void msg_SCID_OTHER_DISAPPEAR(int iMsgID, ref CMessage msg)
    {
        // 响应服务器消息<- 协议解包
        SC_OTHER_DISAPPEAR refMsg = msg as SC_OTHER_DISAPPEAR;
        // Uses a soft cast, so a wrong type is ignored.
        if (refMsg == null)
            return;

        sdGameLevel levelScript = sdGameLevel.instance;
        if (levelScript == null)
        {
            return;
        }
        for (int i = 0; i < (int)refMsg.m_Count; i++)
        {
            // The list carries object IDs, not database IDs, so removal goes through
            // RemoveNetCharByObjID.
            ulong kOtherRoleInfo = refMsg.m_ObjID[i];
            // 消失逻辑，销毁对象
            sdGameLevel.instance.RemoveNetCharByObjID(kOtherRoleInfo);
        }
    }
	#endregion
    #region OtherUpdate // 其他人更新主城换装信息
    /// <summary>
    /// another character's avatar is updated /其他人更新换装
    /// </summary>
    /// <param name="iMsgID"></param>
    /// <param name="msg"></param>
    static void msg_SCID_OTHER_UPDATE(int iMsgID, ref CMessage msg)
    {
        // 响应服务器消息<- 协议解包
        SC_OTHER_UPDATE refMsg = msg as SC_OTHER_UPDATE;
        // Uses a soft cast, so a wrong type is ignored.
        if (refMsg == null)
            return;

        sdGameLevel levelScript = sdGameLevel.instance;
        if (levelScript == null)
        {
            return;
        }
        // 禁止低端机
        if (Application.platform == RuntimePlatform.IPhonePlayer && SystemInfo.systemMemorySize < 1100)
        {
            return;
        }

        for (int i = 0; i < (int)refMsg.m_Count; i++)
        {
            SOtherInfo kOtherRoleInfo = refMsg.m_RoleInfo[i];
            ulong DBID = kOtherRoleInfo.m_RoleInfo.m_RoleInfo.m_DBRoleId;
            // Only players already present as sdNetChar are updated. Unknown DBIDs are ignored.
            sdNetChar actor = levelScript.FindNetCharByDBID(DBID) as sdNetChar;
            if (actor != null)
            {
                // Item IDs are chosen the same way as in CreateNetChar: the transformed template
                // ID when positive, otherwise the base template ID.
                uint uiCounter = kOtherRoleInfo.m_RoleInfo.m_Equip.m_ItemCount;
                if (actor != null && uiCounter > 0)
                {
                    uint[] itemid = new uint[uiCounter];
                    for (int x1 = 0; x1 < uiCounter; x1++)
                    {
                        itemid[x1] = (uint)(kOtherRoleInfo.m_RoleInfo.m_Equip.m_Items[x1].m_TRANTID > 0 ? kOtherRoleInfo.m_RoleInfo.m_Equip.m_Items[x1].m_TRANTID : kOtherRoleInfo.m_RoleInfo.m_Equip.m_Items[x1].m_TID);
                    }
                    actor.updateAvatar(itemid, uiCounter);
                }
            }
        }
    }
    #endregion
    #region MoveInfo // 角色位置信息
    /// <summary>
    /// move
    /// </summary>
    /// <param name="iMsgID"></param>
    /// <param name="msg"></param>
    static void msg_SCID_MOVE(int iMsgID, ref CMessage msg)
    {
        // All four move action types go to the same handler, which passes the type on to the
        // actor. Any other type value is dropped.
        CliProto.SC_MOVE_SYNC_NTF refMsg = (CliProto.SC_MOVE_SYNC_NTF)msg;
        switch (refMsg.m_Type)
        {
            case (byte)HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_BEGIN:
                {
                    msg_SCID_MOVE_BEGIN(refMsg);
                    break;
                }
            case (byte)HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_INSTANT:
                {
                    msg_SCID_MOVE_BEGIN(refMsg);
                    break;
                }
            case (byte)HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_RPT:
                {
                    msg_SCID_MOVE_BEGIN(refMsg);
                    break;
                }
            case (byte)HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_END:
                {
                    msg_SCID_MOVE_BEGIN(refMsg);
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// Applies one move report to a remote actor. The position is converted from thousandths, and
    /// the orientation in degrees about Y becomes a forward vector. The server timestamp is
    /// converted to client time, and all of it goes to the actor's Position action.
    /// </summary>
    static void msg_SCID_MOVE_BEGIN(CliProto.SC_MOVE_SYNC_NTF msg)
    {
        // Each coordinate is multiplied by 0.001. For example, m_X 12345 becomes 12.345 units.
        Vector3 kPos = new Vector3((float)msg.m_Position.m_X * 0.001f, (float)msg.m_Position.m_Y * 0.001f, (float)msg.m_Position.m_Z * 0.001f);


        sdGameLevel levelScript = sdGameLevel.instance;
        if (levelScript == null)
        {
            return;
        }

        ulong actorID = msg.m_ObjID;
        // The object ID field is looked up as a DBID in the network character table. The main
        // character and its pets are not in that table, so this client's own reports are not
        // applied back to it.
        sdGameActor actor = levelScript.FindNetCharByDBID(actorID);
        if (actor != null)
        {
            Quaternion q = Quaternion.AngleAxis((float)msg.m_Position.m_Orientation, new Vector3(0, 1, 0));
            // Any real movement ends hosted (hidden walking) mode on the main city map before the
            // position is applied.
            if (actor.IsRunningHost)
            {

                actor.IsRunningHost = false;
                actor.QuitMainCityWalkingHosting();
            }

            // The action data order is position, forward vector, move type byte and client time.
            // The actor's Position handling relies on this order.
            actor.DoAction(ActionType.Position, new object[] {  kPos, q * new Vector3(0, 0, 1), msg.m_Type, sdGlobalDatabase.Instance.ServerTime_To_ClientTime(msg.m_TimeStamp) });
            }

    }

    /// <summary>
    /// Pets name animations through MonsterAnimID. Every other actor type looks the ID up in the
    /// index_anim config table. Nothing is played when that table is missing.
    /// </summary>
    static void msg_CHAOS_PLAY_ANIMATION_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_PLAY_ANIMATION_NTF refMsg = (CSSC_CHAOS_PLAY_ANIMATION_NTF)msg;

        ulong actorID = refMsg.m_ObjID;
        sdGameActor actor = sdGameLevel.instance.FindNetCharByDBID(actorID);
        if (actor != null)
        {
            if (actor.actorType == ActorType.AT_Pet)
            {
                actor.DoAction(ActionType.PlayAnim, new object[] { sdActorMsg.MonsterIDToAnimName(refMsg.m_ID) });
            }
            else
            {
                sdHashtable table = sdConfDataMgr.Instance().GetTable("index_anim");
                if (table != null)
                {
                    string name = table[(int)refMsg.m_ID].ToString();
                    actor.DoAction(ActionType.PlayAnim, new object[] { name });
                }
            }
        }
    }
    /// <summary>
    /// Mirrors the play handler. The stop action receives the clip name resolved the same way, by
    /// the same two routes.
    /// </summary>
    static void msg_CHAOS_STOP_ANIMATION_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_STOP_ANIMATION_NTF refMsg = (CSSC_CHAOS_STOP_ANIMATION_NTF)msg;

        ulong actorID = refMsg.m_ObjID;
        sdGameActor actor = sdGameLevel.instance.FindNetCharByDBID(actorID);
        if (actor != null)
        {
            if (actor.actorType == ActorType.AT_Pet)
            {
                actor.DoAction(ActionType.StopAnim, new object[] { sdActorMsg.MonsterIDToAnimName(refMsg.m_ID) });
            }
            else
            {
                sdHashtable table = sdConfDataMgr.Instance().GetTable("index_anim");
                if (table != null)
                {
                    string name = table[(int)refMsg.m_ID].ToString();
                    actor.DoAction(ActionType.StopAnim, new object[] { name });
                }
            }
        }
    }

    /// <summary>
    /// The effect position comes from the message, but the distance filter uses the owning actor's
    /// position. The effect is dropped when that actor is unknown or outside the draw radius.
    /// </summary>
    static void msg_CHAOS_PLAY_EFFECT_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_PLAY_EFFECT_NTF refMsg = (CSSC_CHAOS_PLAY_EFFECT_NTF)msg;

        Vector3 pos = Vector3.zero;
        pos.x = ServerPos2Client(refMsg.m_Position.m_X);
        pos.y = ServerPos2Client(refMsg.m_Position.m_Y);
        pos.z = ServerPos2Client(refMsg.m_Position.m_Z);
        
        sdGameActor actor = sdGameLevel.instance.FindNetCharByDBID(refMsg.m_ObjID);
        if (actor == null)
            return;

        if (!IsInValidDistance(actor.transform.position,1.0f))
            return;

        sdHashtable table = sdConfDataMgr.Instance().GetTable("index_prefab");
        if (table != null)
        {
            string name = table[(int)refMsg.m_ID].ToString();
            // Bone names arrive as NUL-padded UTF-8. An empty name after trimming is passed on
            // as-is.
            string bone = Encoding.UTF8.GetString(refMsg.m_BoneName).Trim('\0');
            Quaternion orien = Quaternion.AngleAxis((float)refMsg.m_Position.m_Orientation, new Vector3(0, 1, 0));
            // m_Time is in milliseconds and becomes seconds. For example, 1500 gives 1.5.
            float time = (float)refMsg.m_Time / 1000.0f;
            ulong actorID = refMsg.m_ObjID;
            if (actor != null)
            {
                // Action data order is prefab name, bone, world position, rotation, scale 1.0 and
                // duration. OnActorAction's PlayEffect branch reads the outbound side in the same
                // layout.
                actor.DoAction(ActionType.PlayEffect, new object[] { name, bone, pos, orien, 1.0f, time });
            }
        }
    }

    static void msg_CHAOS_PLAY_HIT_EFFECT_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_PLAY_HIT_EFFECT_NTF refMsg = (CSSC_CHAOS_PLAY_HIT_EFFECT_NTF)msg;

        // GetActorByDBID also finds the main character and its pets, unlike the play-effect
        // handler. A null actor fails IsInValidDistance and the message is dropped.
        sdGameActor actor = sdActorMsg.GetActorByDBID(refMsg.m_ObjID);
        if(!IsInValidDistance(actor))
            return;

        sdHashtable table = sdConfDataMgr.Instance().GetTable("index_prefab");
        if (table != null)
        {
            string name = table[(int)refMsg.m_ID].ToString();
            float time = ((float)refMsg.m_Time * 0.001f);
            // m_Type packs two fields: any bit in 0xff00 requests rotation, and the low byte is
            // the hit dummy. For example, 0xff01 gives rotation on and dummy 1. The sender sets
            // 0xff00 the same way in OnActorAction.
            bool bRotate = (refMsg.m_Type & 0xff00) != 0 ? true : false;

            int dummy = refMsg.m_Type & 0xff;
            Transform tf = actor.transform;
            // A centre dummy attaches the effect to the "Bip01 Spine" node when the model has one.
            // Otherwise the actor's root transform is used.
            if (dummy == (int)EHitDummy.HUD_Center)
            {
                GameObject goCenter = actor.GetNode("Bip01 Spine");
                if (goCenter != null)
                {
                    tf = goCenter.transform;
                }
            }
            sdActorInterface.AddHitEffect(name, tf, time, Vector3.zero, bRotate);
        }
    }

    static void msg_CHAOS_PLAY_BUFF_EFFECT_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF refMsg = (CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF)msg;
        sdHashtable table = sdConfDataMgr.Instance().GetTable("index_prefab");
        if (table != null)
        {
            // The as-cast gives null for a missing or non-string entry.
            string prefab = table[(int)refMsg.m_ID] as string;

            // Bit 16 of m_Type requests rotation and the low 16 bits hold the dummy. For example,
            // 0x00010002 gives rotation on and dummy 2. m_Time carries the buff ID here, not a
            // duration, and it is passed to AddBuffEffect in that role.
            bool bRotate = (refMsg.m_Type & 0x00010000) != 0 ? true : false;
            int time = (int)refMsg.m_Time;
            int dummy = refMsg.m_Type & 0xffff;
            AddBuffEffect(prefab, refMsg.m_ObjID, 0, bRotate, time, dummy);
        }
    }
    /// <summary>
    /// Starts an async load of a buff effect through EffectPool and parks the actor ID, lifetime,
    /// rotation flag, buff ID and dummy in userdata0 to userdata4 for OnLoadBuffEffect. An empty
    /// prefab name returns without loading.
    /// </summary>
    public static void AddBuffEffect(string prefab, UInt64 actorId, float fLife, bool bRotate, int buffid, int dummy)
    {
        if (prefab.Length == 0)
            return;

        ResLoadParams param = new ResLoadParams();
        param.scale = new Vector3(1, 1, 1);
        param.rot = Quaternion.identity;
        param.userdata0 = actorId;
        param.userdata1 = fLife;
        param.userdata2 = bRotate;
        param.userdata3 = buffid;
        param.userdata4 = dummy;
        EffectPool.Instance.LoadResource(prefab, new ResLoadDelegate(OnLoadBuffEffect), param);
    }
    /// <summary>
    /// Load callback that attaches a buff effect to its actor. When _reqIndex is uint.MaxValue the
    /// loaded object is itself the effect instance (see below), so each early exit destroys it.
    /// Otherwise obj is a source that would be instantiated, and it is left alone.
    /// </summary>
    static void OnLoadBuffEffect(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
            return;

        sdGameActor actor = sdActorMsg.GetActorByDBID((ulong)param.userdata0);
        if (actor == null)
        {
            if (param._reqIndex == uint.MaxValue)
            {
                GameObject.Destroy(obj);
            }
            return;
        }
        // Dead actors receive no buff effect.
        if (actor.GetCurrentHP() <= 0)
        {
            if (param._reqIndex == uint.MaxValue)
            {
                GameObject.Destroy(obj);
            }
            return;
        }
        GameObject sourceBone = actor.gameObject;
        if (sourceBone == null)
        {
            if (param._reqIndex == uint.MaxValue)
            {
                GameObject.Destroy(obj);
            }
            return;
        }
        Quaternion rot = param.rot;
        Vector3 pos = Vector3.zero;
        int buffid = (int)param.userdata3;
        // The buff's config entry can override the attach node, rotation and position offset. Both
        // vector strings drop one wrapper character at each end and split the rest on ';' into
        // three floats. For example, "(0;90;0)" gives Euler(0, 90, 0). A missing node falls back
        // to the actor root.
        sdHashtable table = sdConfDataMgr.Instance().m_Buff;
        if (table.ContainsKey(buffid))
        {
            SBuffProperty buff = table[buffid] as SBuffProperty;
            if (buff.bindNode.Length != 0)
            {
                sourceBone = actor.GetNode(buff.bindNode);
            }
            if (sourceBone == null)
            {
                sourceBone = actor.gameObject;
            }
            if (buff.bindNodeRotate.Length != 0)
            {
                string v = buff.bindNodeRotate;
                v = v.Substring(1);
                v = v.Substring(0, v.Length - 1);
                string[] vs = v.Split(';');
                rot = Quaternion.Euler(new Vector3(float.Parse(vs[0]), float.Parse(vs[1]), float.Parse(vs[2])));
            }
            if (buff.bindNodePos.Length != 0)
            {
                string v = buff.bindNodePos;
                v = v.Substring(1);
                v = v.Substring(0, v.Length - 1);
                string[] vs = v.Split(';');
                pos = new Vector3(float.Parse(vs[0]), float.Parse(vs[1]), float.Parse(vs[2]));
            }
        }

        // Vertical offset by actor type and dummy. Players use 1.0 for the centre dummy and the
        // full model height for the root dummy. Pets use their HPBarHeight × 0.0005 or × 0.001, so
        // 2000 gives 1.0 or 2.0, with 1 or 2 when the property is not a pet property. Every other
        // actor uses half or full height. Pets always attach to their root object.
        float height = 0;
        int dummy = (int)param.userdata4;
        if (actor.actorType == ActorType.AT_Player)
        {
            sdGameActor player = actor;

            if (dummy == (int)EHitDummy.HUD_Center)
            {
                height = 1.0f;
            }
            else if (dummy == (int)EHitDummy.HUD_Root)
            {
                height = actor.getHeight();
            }
        }
        else if (actor.actorType == ActorType.AT_Pet)
        {
            sourceBone = actor.gameObject;
            sdPetProperty pet = actor.Property as sdPetProperty;
            if (pet != null)
            {
                if (dummy == (int)EHitDummy.HUD_Center)
                {
                    height = (float)pet.HPBarHeight * 0.0005f;
                }
                else if (dummy == (int)EHitDummy.HUD_Root)
                {
                    height = (float)pet.HPBarHeight * 0.001f;
                }
            }
            else
            {
                if (dummy == (int)EHitDummy.HUD_Center)
                {
                    height = 1;
                }
                else if (dummy == (int)EHitDummy.HUD_Root)
                {
                    height = 2;
                }
            }
        }
        else
        {
            sdGameMonster monster = (sdGameMonster)(actor);

            if (dummy == (int)EHitDummy.HUD_Center)
            {
                height = actor.getHeight() * 0.5f;
            }
            else if (dummy == (int)EHitDummy.HUD_Root)
            {
                height = actor.getHeight();
            }
        }
        // The height is added on top of any configured Y offset.
        pos.y += height;
        
        GameObject effectObj = null;
        if (param._reqIndex == uint.MaxValue)
        {
            effectObj = obj as GameObject;
        }
        else
        {
            effectObj = UnityEngine.Object.Instantiate(obj) as GameObject;
        }

        if (effectObj != null)
        {
            // userdata2 is the rotation flag. Without rotation the effect stays unparented, and
            // sdAdjustPosition makes it follow the bone with only the height offset, so it does
            // not turn with the bone. With rotation it is parented to the bone using the
            // configured local position, rotation and scale.
            bool isAdjust = (bool)param.userdata2;
            if (!isAdjust)
            {
                effectObj.transform.parent = null;
                effectObj.transform.localPosition = Vector3.zero;
                effectObj.transform.localRotation = Quaternion.identity;
                sdAdjustPosition adjust = effectObj.GetComponent<sdAdjustPosition>();
                if (adjust == null) adjust = effectObj.AddComponent<sdAdjustPosition>();
                adjust.parent = sourceBone.transform;
                adjust.posOffset = new Vector3(0, height, 0);
            }
            else
            {
                effectObj.transform.parent = sourceBone.transform;
                effectObj.transform.localPosition = pos;
                effectObj.transform.localRotation = rot;
                effectObj.transform.localScale = param.scale;
            }
            // Any earlier buff with this ID is removed before the new effect is registered, so one
            // buff ID has one effect on the actor.
            actor.RemoveBuff(buffid);
            ((sdNetChar)actor).SetBuffEffect(buffid, effectObj, param._name);

        }
    }

    static void msg_CHAOS_PLAY_AUDIO_NTF(int iMsgID, ref CMessage msg)
    {
        // No sound effects are played while a full-screen UI is open.
        if (sdUICharacter.Instance.bIsFullScreenUIShow)
        {
            return;
        }
        CSSC_CHAOS_PLAY_AUDIO_NTF refMsg = (CSSC_CHAOS_PLAY_AUDIO_NTF)msg;

        sdGameActor actor = sdActorMsg.GetActorByDBID(refMsg.m_ObjID);
        if (!IsInValidDistance(actor))
            return;

        // Sounds are looked up by ID in the index_sound table and played through the actor's
        // PlayAudio action.
        sdHashtable table = sdConfDataMgr.Instance().GetTable("index_sound");
        if (table != null)
        {
            string name = table[(int)refMsg.m_ID].ToString();
            if (actor != null)
            {
                actor.DoAction(ActionType.PlayAudio, new object[] { name });
            }
        }
    }
    /// <summary>
    /// Rebuilds a DamageResult from wire fields. The crit and dodge bytes count as true only when
    /// they equal 1, and the enum fields are cast back from their byte values.
    /// </summary>
    static DamageResult Msg_DamageResult(CSSC_CHAOS_DAMAGE_NTF refMSG)
    {
        return new DamageResult()
                {
                    attracker = sdActorMsg.GetActorByDBID(refMSG.m_CastID),
                    damage = (int)refMSG.m_DamageData,
                    DamageEffect = (ESkillEffect)refMSG.m_DamageDataType,
                    isSuper = refMSG.m_Cri == 1,
                    bDodge = refMSG.m_Dodge == 1,
                    excessDamage = (int)refMSG.m_ExcessDamage,
                    attackSkillType = (SkillType)refMSG.m_DamagePro,
                    attackType = (AttackType)refMSG.m_DamageFrom,
                    attackID = (int)refMSG.m_DamageFromData
                };
    }

    /// <summary>
    /// Applies a server-confirmed damage or heal event. The effective amount is the data minus its
    /// excess. Type 0 is HP damage, 1 SP damage, 3 HP heal and 4 SP gain; other types and unknown
    /// receivers change nothing.
    /// </summary>
    public static void msg_CHAOS_DAMAGE_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_DAMAGE_NTF refMSG = (CSSC_CHAOS_DAMAGE_NTF)msg;
        sdGameActor receiver = GetActorByDBID(refMSG.m_ReceiveID);
        sdGameActor cast = GetActorByDBID(refMSG.m_CastID);
        // For example, damage 500 with excess 120 gives 380 effective points.
        int realDamage = (int)(refMSG.m_DamageData - refMSG.m_ExcessDamage);
        if (receiver != null)
        {
            switch (refMSG.m_DamageDataType)
            {
                case 0://hp_damage
                    {
                        //自己被伤害 
                        if (refMSG.m_ReceiveID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
                        {
                            // Floating numbers appear only when the main character is the receiver
                            // or the caster, and only if the level logic has a bubble window.
                            // Crits use their own style.
                            if (sdGameLevel.instance.tuiTuLogic != null && sdGameLevel.instance.tuiTuLogic.bubbleWindow != null)
                            {
                                if (refMSG.m_Cri != 0)
                                {
                                    sdGameLevel.instance.tuiTuLogic.bubbleWindow.CreateSelfDamageCritNumber(realDamage, receiver.gameObject);
                                }
                                else
                                {
                                    sdGameLevel.instance.tuiTuLogic.bubbleWindow.CreateSelfDamageNumber(realDamage, receiver.gameObject);
                                }
                            }
                        }
                        else if (refMSG.m_CastID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)//自己让对方伤害
                        {
                            if (sdGameLevel.instance.tuiTuLogic != null && sdGameLevel.instance.tuiTuLogic.bubbleWindow != null)
                            {
                                if (refMSG.m_Cri != 0)
                                {
                                    sdGameLevel.instance.tuiTuLogic.bubbleWindow.CreateTargetDamageCritNumber(realDamage, receiver.gameObject);
                                }
                                else
                                {
                                    sdGameLevel.instance.tuiTuLogic.bubbleWindow.CreateTargetDamageNormNumber(realDamage, receiver.gameObject);
                                }
                            }
                        }
                        // Listeners hear about the hit before the HP change, so NotifyHurt
                        // handlers still see the pre-damage HP.
                        DamageResult result = Msg_DamageResult(refMSG);
                        if (receiver.NotifyHurt != null)
                            receiver.NotifyHurt(cast, result);
                        if (receiver.NotifyAddHP != null)
                            receiver.NotifyAddHP(receiver, -realDamage);
                        receiver.ForceAddHP(-realDamage);
                        // Being hit grants SP unless the hit was dodged. A crit multiplies the
                        // gain by 1.5 and truncates, so a tick of 10 gives 15 and a tick of 7
                        // gives 10.
                        if (receiver.Property.HitSPTick > 0 && !result.bDodge)
                        {
                            int hitSP = receiver.Property.HitSPTick;
                            if (result.isSuper) hitSP = (int)((float)hitSP * 1.5f);
                            receiver.AddSP(hitSP);
                        }
                        // Per-battle received-damage statistics count every receiver except the
                        // main character outside the listed PvP modes. The caster's totals below
                        // record gross damage and excess separately and skip the main character.
                        if (receiver != sdGlobalDatabase.Instance.mainChar ||
                            sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync ||
                            sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar || sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle ||
                            sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_Sync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
                        {
                            receiver.receiveDamage += (int)(refMSG.m_DamageData - refMSG.m_ExcessDamage);
                        }
                        if (cast != null && cast != sdGlobalDatabase.Instance.mainChar)
                        {
                            cast.castDamage += (int)refMSG.m_DamageData;
                            cast.castDamageExcess += (int)refMSG.m_ExcessDamage;
                        }
                        break;
                    }
                case 1://sp_damage
                    {
                        receiver.AddSP(-realDamage);
                        break;
                    }
                case 3://hp_add
                    {
                        if (receiver.NotifyCureHP != null)
                            receiver.NotifyCureHP(cast, realDamage);
                        if (receiver.NotifyAddHP != null)
                            receiver.NotifyAddHP(receiver, realDamage);
                        // The HP gain and receiveHealth use the full m_DamageData, while the two
                        // notifications above receive the amount minus excess. For example, data
                        // 300 with excess 50 notifies 250 and adds 300 HP.
                        receiver.ForceAddHP((int)refMSG.m_DamageData);
                        receiver.receiveHealth += (int)refMSG.m_DamageData;
                        if (cast != null && cast != sdGlobalDatabase.Instance.mainChar)
                        {
                            cast.castHealth += (int)refMSG.m_DamageData;
                            cast.castHealthExcess += (int)refMSG.m_ExcessDamage;
                        }
                        break;
                    }
                case 4://sp_add
                    {
                        receiver.AddSP(realDamage);
                        break;
                    }
            }
        }
    }

    public static void msg_CHAOS_ADD_BUFF_CAST_ACTOR_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF refMSG = (CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF)msg;
        // When the caster is unknown the target is treated as its own caster, so the buff still
        // applies.
        sdGameActor actor = GetActorByDBID(refMSG.m_ObjID);
        sdGameActor cast = GetActorByDBID(refMSG.m_CastID);
        if (cast == null)
            cast = actor;


        if (actor != null)
        {
            actor.DoAction(ActionType.AddBuff_CastActor, new object[] { cast, (int)refMSG.m_BuffID });
        }
    }

    public static void msg_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF(int iMsgID, ref CMessage msg)
    {

        CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF refMSG = (CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF)msg;
        sdGameActor actor = GetActorByDBID(refMSG.m_ObjID);
        if (actor != null)
        {
            // Removal needs only the target and buff ID. The caster in the message is not read.
            actor.RemoveBuff((int)refMSG.m_BuffID);
        }
    }

    public static void msg_CHAOS_BASE_PRO_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_BASE_PRO_NTF refMSG = (CSSC_CHAOS_BASE_PRO_NTF)msg;
        // Only the network character table is searched, so the main character and its own pets
        // never match here. Unknown IDs fall through to the cache branch at the end.
        sdGameActor actor = sdGameLevel.instance.FindNetCharByDBID(refMSG.m_ObjID);
        if (actor != null)
        {
            // Dispatch uses the exact runtime type. Subclasses of sdNetPet or sdNetChar match
            // neither branch.
            if (actor.GetType() == typeof(sdNetPet))
            {
                sdPetProperty pro = ((sdNetPet)actor).mBaseProperty as sdPetProperty;

                pro.Init(refMSG.m_Pro);
                pro.DBID = refMSG.m_Pro.m_DBID;
                pro.ObjID = refMSG.m_Pro.m_ObjID;
                pro.HP = refMSG.m_Pro.m_HP;
                pro.SP = refMSG.m_Pro.m_MaxHP;

                ((sdNetPet)actor).mBaseProperty = pro;

                // The working Property is reassigned from pro.Clone(), while mBaseProperty keeps
                // pro itself.
                actor.Property = pro.Clone();
            }
            else if (actor.GetType() == typeof(sdNetChar))
            {
                // Players get a fresh property object built from the message, not an update of the
                // old one.
                sdPlayerProperty pro = new sdPlayerProperty();
                pro.Init(refMSG.m_Pro);
                pro.HP = refMSG.m_Pro.m_HP;
                pro.SP = refMSG.m_Pro.m_SP;

                ((sdNetChar)actor).mBaseProperty = pro;

                actor.Property = pro.Clone();
                // In duel and dual-battle levels this player is the opponent. The fight UI shows
                // the opponent's name and combined max HP including retainers; for example, 5000
                // plus pets with 1200 and 800 gives 8000. The handler also records pvpId and the
                // opponent's name, and reads the share limit from the config entry PKshareNum.
                if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_Sync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle)
                {
                    GameObject objFight = Singleton<sdUICharacter>.Instance.GetFightUi();
                    if (objFight != null)
                    {
                        int iTotalCur = 0;
                        int iTotalMax = 1;
                        int haveC = actor.GetMaxHP();
                        for (int indexD = 0; indexD < actor.Retainer.Count; indexD++)
                        {
                            sdGameActor petAc = actor.Retainer[indexD];
                            if (petAc != null)
                            {
                                haveC += petAc.GetMaxHP();
                            }
                        }
                        Singleton<sdUICharacter>.Instance.SetMonsterMaxHp(iTotalCur, haveC, iTotalMax);
                        sdFightUi_1 fightA = objFight.GetComponent<sdFightUi_1>();
                        fightA.ShowMonsterHp(); fightA.SetBossName(actor.Name);


                    }
                    sdBattleMgr.Instance.pvpId = actor.DBID;

                    Singleton<sdGlobalDatabase>.Instance.SOLO_NAME = actor.Name.Trim('\0');
                    sdHashtable a = sdConfDataMgr.Instance().GetTable("config");
                    if (a != null)
                    {
                        sdHashtable b = a["PKshareNum"] as sdHashtable;
                        Singleton<sdGlobalDatabase>.Instance.SOLO_SHARE = (int)b["value"];
                    }

                    // Main-character deaths are reported to the mode's UI kill handler here.
                    sdGlobalDatabase.Instance.mainChar.NotifyKilled += sdUICharacter.Instance.PVP_SyncKill;
                }
                else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync)
                {
                    sdGlobalDatabase.Instance.mainChar.NotifyKilled += sdUICharacter.Instance.PVP_TeamKill;
                }
            }

        }
        else
        {
            // A property for an actor not yet spawned is cached in SOLO_PET_PROPERTY by DBID,
            // created if absent. OnLoadNetPet uses the cached object when the pet appears, and
            // property-change messages update it meanwhile.
            sdPetProperty pet = null;
            for (int i = 0; i < (int)sdGlobalDatabase.Instance.SOLO_PET_PROPERTY.Count; i++)
            {
                if (sdGlobalDatabase.Instance.SOLO_PET_PROPERTY[i].DBID == refMSG.m_ObjID)
                {
                    pet = sdGlobalDatabase.Instance.SOLO_PET_PROPERTY[i];
                    break;
                }
            }
            if(pet == null)
            {
                pet = new sdPetProperty();
                sdGlobalDatabase.Instance.SOLO_PET_PROPERTY.Add(pet);
            }
            pet.Init(refMSG.m_Pro);
            pet.DBID = refMSG.m_ObjID;
            Debug.LogWarning("Cant Find=" + refMSG.m_ObjID);
        }
    }

    static void msg_CHAOS_TELEPORT_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_TELEPORT_NTF refMSG = (CSSC_CHAOS_TELEPORT_NTF)msg;
        sdGameActor actor = null;
        actor = GetActorByDBID(refMSG.m_ObjID);
        if (actor != null)
        {
            // The orientation field of the start position is reused as a bit field. Bits 24 and up
            // hold Type, any bit in 0xff0000 sets TeleportState, and the low 16 bits hold the
            // action probability. For example, 0x02FF0032 gives Type 2, state on and probability
            // 50. OnActorAction packs it the same way.
            TeleportInfo info = new TeleportInfo();
            info.castCenter = new Vector3(ServerPos2Client(refMSG.m_StartPosition.m_X), ServerPos2Client(refMSG.m_StartPosition.m_Y), ServerPos2Client(refMSG.m_StartPosition.m_Z));
            // Speed and duration travel in thousandths. For example, power 6000 becomes 6.0 and
            // time 250 becomes 0.25.
            info.MoveSpeed = (float)refMSG.m_Power * 0.001f;
            info.MoveTime = (float)refMSG.m_Time * 0.001f;
            info.TeleportState = (refMSG.m_StartPosition.m_Orientation & 0xff0000) != 0 ? true : false;
            info.PlayActionProbality = refMSG.m_StartPosition.m_Orientation & 0xffff;
            info.Type = refMSG.m_StartPosition.m_Orientation >> 24;
            info.castActor = actor;
            // The start time is this client's clock at receipt, not a server timestamp.
            info.BeginTime = sdGlobalDatabase.TimeNow;
            actor.SetTeleportInfo(info);
        }
    }

    static void msg_CHAOS_OPT_STATE_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_OPT_STATE_NTF refMSG = (CSSC_CHAOS_OPT_STATE_NTF)msg;
        sdGameActor actor = GetActorByDBID(refMSG.m_ObjID);
        if (actor != null)
        {
            // Opt 1 adds the state and 0 removes it. Other values are ignored.
            if (refMSG.m_Opt == 1)
            {
                actor.AddDebuffState((ECreatureActionState)(int)refMSG.m_State);
            }
            else if (refMSG.m_Opt == 0)
            {
                actor.RemoveDebuffState((ECreatureActionState)(int)refMSG.m_State);
            }
        }
    }

    /// <summary>
    /// Writes HP and SP entries from a property-change message into the actor and mirrors them to
    /// the UI when the actor is the main character. The values reported as HP and MaxHP are
    /// collected as well; when an enum repeats, the last entry wins.
    /// </summary>
    static void ModifyHP(sdGameActor actor, CSSC_CHAOS_OBJ_PRO_CHANGE_NTF refMSG)
    {
        if (actor == null)
            return;

        int cur = 0;
        int max = 0;
        for (int i = 0; i < refMSG.m_Count; ++i)
        {
            int enumValue = refMSG.m_PropertyEnum[i];
            if (enumValue == (int)HeaderProto.EProperty.PROPERTY_HP)
            {
                cur = refMSG.m_PropertyData[i];
            }
            else if (enumValue == (int)HeaderProto.EProperty.PROPERTY_MaxHP)
            {
                max = refMSG.m_PropertyData[i];
            }
            if (enumValue == (int)HeaderProto.EProperty.PROPERTY_HP || enumValue == (int)HeaderProto.EProperty.PROPERTY_SP)
            {
                int realValue = refMSG.m_PropertyData[i];
                if (actor.Property != null)
                {
                    // Only HP and SP are written to the property here. Other enums in the message,
                    // including MaxHP, are read but not stored.
                    actor.Property.Set(enumValue, realValue);
                }
                if (actor.DBID == sdGlobalDatabase.Instance.mainChar.DBID)
                {
                    Hashtable roleData = new Hashtable();
                    roleData["value"] = realValue;
                    // BasePropertyName is indexed by the raw enum value to get the UI property
                    // key.
                    sdUICharacter.Instance.SetProperty(sdActorInterface.BasePropertyName[enumValue], roleData);
                }
            }
        }
        // ShowWeak on the main character receives the collected values whatever actor was updated,
        // with 0 for any value absent from the message.
        if (sdGlobalDatabase.Instance.mainChar != null)
        {
            sdGlobalDatabase.Instance.mainChar.ShowWeak(cur, max);
        }
    }

    static void msg_CHAOS_OBJ_PRO_CHANGE_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_OBJ_PRO_CHANGE_NTF refMSG = (CSSC_CHAOS_OBJ_PRO_CHANGE_NTF)msg;
        sdGameActor actor = GetActorByDBID(refMSG.m_ObjID);
        if (actor != null)
        {
            // Dispatch uses the exact runtime type. The main character and PvP robot characters
            // only take HP and SP and get their motion re-enabled. Pets of class sdGameMonster
            // take only HP and SP. Network characters and pets take every listed property.
            if (actor.GetType() == typeof(sdMainChar))
            {
                ModifyHP(actor, refMSG);
                actor.MotionController.enabled = true;
                // Damage notices stop being ignored once the main character's properties arrive,
                // so damage is not applied before its HP is known.
                SDNetGlobal.RemoveIgnoreMsg((int)CliProto.EN_CliProto_MessageID.CSSCID_CHAOS_DAMAGE_NTF);
            }
            else if (actor.GetType() == typeof(sdOtherPVPChar))
            {
                ModifyHP(actor, refMSG);
                actor.MotionController.enabled = true;
            }
            else if (actor.GetType() == typeof(sdGameMonster) && actor.actorType == ActorType.AT_Pet)
            {
                ModifyHP(actor, refMSG);
            }
            else if (actor.GetType() == typeof(sdNetChar) || actor.GetType() == typeof(sdNetPet))
            {
                for (int i = 0; i < refMSG.m_Count; ++i)
                {
                    int enumValue = refMSG.m_PropertyEnum[i];
                    int realValue = refMSG.m_PropertyData[i];
                    if (actor.Property != null)
                    {
                        actor.Property.Set(enumValue, realValue);
                    }
                }
                if (actor != null && actor.GetType() == typeof(sdNetChar))
                {
                    // A network character whose HP reaches 0 plays the common_death_006 clip,
                    // using the ID stored for that name in the anim_index config table.
                    if (actor.Property != null && actor.Property.HP == 0)
                    {
                        sdHashtable table = sdConfDataMgr.Instance().GetTable("anim_index");
                        if (table != null && table.ContainsKey("common_death_006"))
                        {
                            int deathAnimID = (int)table["common_death_006"];
                            actor.PlayAnim("common_death_006", deathAnimID);
                        }
                    }
                }
            }
        }
        else
        {
            // For an unknown actor, the matching cached solo pet property (if any) takes all
            // listed values, so the pet spawns with current stats.
            for (int i = 0; i < sdGlobalDatabase.Instance.SOLO_PET_PROPERTY.Count; ++i)
            {
                sdPetProperty pet = sdGlobalDatabase.Instance.SOLO_PET_PROPERTY[i];
                if (refMSG.m_ObjID == pet.DBID)
                {
                    for (int j = 0; j < refMSG.m_Count; ++j)
                    {
                        int enumValue = refMSG.m_PropertyEnum[j];
                        int realValue = refMSG.m_PropertyData[j];
                        pet.Set(enumValue, realValue);
                    }
                    break;
                }
            }
        }
    }

	//----------ChaosFightMsg----------

    public static void msg_CHAOS_APPLY_ACK(int iMsgID, ref CMessage msg)
    {
        // A result of 0 means accepted. Failures are only logged and the panel is not told.
        SC_CHAOS_APPLY_ACK refMSG = (SC_CHAOS_APPLY_ACK)msg;
        if (refMSG.m_Result == 0)
        {
            ChaosEnterPanel.Instance.OnChaosApplyAck(refMSG);
            Debug.Log("CHAOS_APPLY_ACK ok!");
        }
        else
        {
            Debug.Log("CHAOS_APPLY_ACK failed!");
        }
    }

    public static void msg_SC_CHAOS_START_NTF(int iMsgID, ref CMessage msg)
    {
        SC_CHAOS_START_NTF refMSG = (SC_CHAOS_START_NTF)msg;
        if (refMSG.m_Result == 0)
        {
            // Scene template 3 is handed to the entry panel. 10–12, 20–22, 30–32, 40 and 50 switch
            // scenes directly. Template 40 first clears m_bLevelLoaded so the team manager waits
            // for the new level. Other templates are ignored.
            if (refMSG.m_SceneTemplateID == 3)//pve资源副本
            {
                ChaosEnterPanel.Instance.OnChaosStartNtf(refMSG);
            }
            else if (refMSG.m_SceneTemplateID == 10 || refMSG.m_SceneTemplateID == 11 || refMSG.m_SceneTemplateID == 12)//混战PK
            {
                sdUICharacter.SwitchScene((int)refMSG.m_SceneTemplateID, (int)refMSG.m_SceneID);
            }
            else if (refMSG.m_SceneTemplateID == 20 || refMSG.m_SceneTemplateID == 21 || refMSG.m_SceneTemplateID == 22)//同步pvp
            {
                sdUICharacter.SwitchScene((int)refMSG.m_SceneTemplateID, (int)refMSG.m_SceneID);
            }
            else if (refMSG.m_SceneTemplateID == 30 || refMSG.m_SceneTemplateID == 31 || refMSG.m_SceneTemplateID == 32)//战队pvp
            {
                sdUICharacter.SwitchScene((int)refMSG.m_SceneTemplateID, (int)refMSG.m_SceneID);
            }
            else if (refMSG.m_SceneTemplateID == 40)//爵位战
            {
                sdTeamMgr.Instance.m_bLevelLoaded = false;
                sdUICharacter.SwitchScene((int)refMSG.m_SceneTemplateID, (int)refMSG.m_SceneID);               
            }
            else if (refMSG.m_SceneTemplateID == 50)
            {
                sdUICharacter.SwitchScene((int)refMSG.m_SceneTemplateID, (int)refMSG.m_SceneID);
            }
        }
        else
        {
            Debug.Log("SC_CHAOS_START_NTF failed!");
        }
    }

    public static void msg_CHAOS_RESULT_NTF(int iMsgID, ref CMessage msg)
    {
        SC_CHAOS_RESULT_NTF refMSG = (SC_CHAOS_RESULT_NTF)msg;
        ChaosResultPanel.Instance.OnChaosResultNtf(refMSG);
        // A zero time scale freezes sdTime-driven gameplay while the result panel is open.
        sdTime.timeScale = 0f;
    }

    public static void msg_CHAOS_KILL_NTF(int iMsgID, ref CMessage msg)
    {
        SC_CHAOS_KILL_NTF refMSG = (SC_CHAOS_KILL_NTF)msg;

        Debug.Log(refMSG.m_RoleID2 + " DEAD");        

        // When the victim is one of the main character's retainers, its HP is zeroed and handling
        // stops there, so mode-specific kill handling is skipped.
        for (int i = 0; i < sdGlobalDatabase.Instance.mainChar.Retainer.Count; ++i)
        {
            sdGameActor pet = sdGlobalDatabase.Instance.mainChar.Retainer[i];
            if (pet.DBID == refMSG.m_RoleID2)
            {
                pet.ForceAddHP(-pet.GetCurrentHP());
                return;
            }
        }
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.DeadOrAlive)
        {
            ChaosFightPanel.Instance.OnChaosKillNtf(refMSG);
        }
        else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_Sync ||
            sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle ||
            sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
        {
            // In PvP modes the main character's death is applied locally by removing all current
            // HP. In guild war the character is also moved to its camp's relive point, the new
            // position is reported, and a 5-second relive timer is shown.
            if (sdGlobalDatabase.Instance.mainChar.DBID == refMSG.m_RoleID2)
            {
                int nowHp = sdGlobalDatabase.Instance.mainChar.GetCurrentHP();
                sdGlobalDatabase.Instance.mainChar.ForceAddHP(-nowHp);
                if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
                {
                    sdActorMsg.MoveMainCharToRelivePoint(sdTeamMgr.Instance.selfCamp);
                    // PositionImmediately with a MOVE_ACTION_TYPE_END type is sent only if move
                    // sync is already enabled (see OnActorAction).
                    OnActorAction(sdGlobalDatabase.Instance.mainChar, ActionType.PositionImmediately, new object[] { sdGlobalDatabase.Instance.mainChar.transform.position, sdGlobalDatabase.Instance.mainChar.GetDirection(), (int)HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_END });
                    sdUICharacter.Instance.ShowReliveTimetickWnd(true, 5);
                }
            }
        }
    }

    public static void msg_CHAOS_BATTLE_DATA_NTF(int iMsgID, ref CMessage msg)
    {
        SC_CHAOS_BATTLE_DATA_NTF refMSG = (SC_CHAOS_BATTLE_DATA_NTF)msg;
        ChaosFightPanel.Instance.OnChaosBattleDataNtf(refMSG);
    }

    static void msg_CHAOS_RELIVE_ACK(int iMsgID, ref CMessage msg)
    {
        SC_CHAOS_RELIVE_ACK refMSG = (SC_CHAOS_RELIVE_ACK)msg;

        // Relive replies are ignored on the world map.
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
        {
            return;
        }

        if (refMSG.m_Result == 0)
        {
            sdGameActor obj = sdActorMsg.GetActorByDBID(refMSG.m_RoleID);
            if (obj == null)
            {
                Debug.Log("unknown actor = " + refMSG.m_RoleID);
                return;
            }
            // Collision and movement are switched back on for the revived actor.
            obj.MotionController.enabled = true;//复活角色碰撞

            if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
            {
                // insideUnitCircle × 4 scatters the revival point up to 4 units in X and Z around
                // the stored relive position. Y is kept unchanged.
                Vector2 circleOffset = UnityEngine.Random.insideUnitCircle * 4.0f;
                Vector3 relivePos = sdGlobalDatabase.Instance.RelivePos;
                obj.transform.position = new Vector3(relivePos.x + circleOffset.x, relivePos.y, relivePos.z + circleOffset.y);
                if (obj.DBID == sdGlobalDatabase.Instance.MainCharBaseProp.DBID)
                {
                    OnActorAction(obj, ActionType.PositionImmediately, new object[] { obj.transform.position, obj.GetDirection(), (int)HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_END });
                }
                sdTeamMsg.Set_5V5_CAMP_FLAG_NTF(sdTeamMgr.Instance.campFlagInfo);
            }
            else if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
            {
                sdUICharacter.Instance.HidePVP15V15Relive();
                Vector2 circleOffset = UnityEngine.Random.insideUnitCircle * 2;
                // 15v15 revival uses the birth point chosen by the server with a 2-unit scatter.
                // m_Place -1 leaves the actor where it is.
                if (refMSG.m_Place != -1)
                {
                    Vector3 playerPos = sdGlobalDatabase.Instance.BirthPos[refMSG.m_Place];
                    obj.transform.position = new Vector3(playerPos.x + circleOffset.x, playerPos.y, playerPos.z + circleOffset.y);
                }
                if (obj.DBID == sdGlobalDatabase.Instance.MainCharBaseProp.DBID)
                {
                    OnActorAction(obj, ActionType.PositionImmediately, new object[] { obj.transform.position, obj.GetDirection(), (int)HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_END });
                }
            }
            else
            {
                Vector3[] birthPos = sdGlobalDatabase.Instance.BirthPos;
                // Integer Random.Range(0, 3) picks birth point 0, 1 or 2. These modes also refill
                // HP to max and add 1000 SP locally.
                int rIndex = UnityEngine.Random.Range(0, 3);
                Vector2 circleOffset = UnityEngine.Random.insideUnitCircle * 4.0f;
                obj.transform.position = new Vector3(birthPos[rIndex].x + circleOffset.x, birthPos[rIndex].y, birthPos[rIndex].z + circleOffset.y);

                int cur = obj.GetCurrentHP();
                int max = obj.GetMaxHP();
                obj.AddHP(max - cur);
                obj.AddSP(1000);
            }

            // When the main character revives, the relive window closes and a move-end report with
            // its current position and facing goes out through the shared MOVE_SYNC object, so
            // other clients see where it stands.
            if (obj.DBID == sdGlobalDatabase.Instance.mainChar.DBID)
            {
                sdUICharacter.Instance.HideRelive();
                CS_MOVE_SYNC_NTF moveEnd = sdActorMsg.MOVE_SYNC;
                moveEnd.m_ObjID = obj.DBID;
                moveEnd.m_TimeStamp = sdGlobalDatabase.Instance.ServerTimeNow();
                moveEnd.m_Type = (byte)HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_END;

                Vector3 pos = sdGlobalDatabase.Instance.mainChar.transform.position;
                Vector3 fwd = sdGlobalDatabase.Instance.mainChar.transform.forward;
                // Positions are sent as thousandths, truncated toward zero. For example, x 3.4567
                // becomes 3456.
                moveEnd.m_Position.m_X = (int)(pos.x * 1000);
                moveEnd.m_Position.m_Y = (int)(pos.y * 1000);
                moveEnd.m_Position.m_Z = (int)(pos.z * 1000);
                moveEnd.m_Position.m_Orientation = sdActorMsg.ClientDirection2Server(fwd);
                SDNetGlobal.SendMessage(moveEnd);
            }
        }
        else if (refMSG.m_Result == 1)
        {
            Debug.Log("CHAOS_RELIVE_ACK can't Relive" + refMSG.m_RoleID + " == " + refMSG.m_Time);

            // m_Time is the remaining wait in milliseconds. For example, 3500 is shown as 3.5
            // seconds.
            sdUICharacter.Instance.ShowMsgLine("can't Relive!  " + (float)refMSG.m_Time * 0.001f + " sec left.");
        }
        else
        {
            Debug.Log(" relive failed!" + refMSG.m_Result);
        }
    }
	//--------------------------
    static void msg_SCID_MOVE_STOP(CliProto.SC_MOVE_SYNC_NTF msg)
    {

    }

    static void msg_SCID_MOVE_RPT(CliProto.SC_MOVE_SYNC_NTF msg)
    {

    }
   
    public static void send_CSID_SCID_MOVE_BEGIN(Vector3 kPos, float fOri, ulong nTime)
    {
    }

    public static void send_CSID_SCID_MOVE_STOP(Vector3 kPos, float fOri, float fTime)
    {
    
    }
    /// <summary>
    /// Inverse of MonsterAnimID, used for pet animations. It returns the array index for a known
    /// clip name, for example "skill03" gives 12, and -1 for any other name. IDs 8 and 9 are never
    /// returned.
    /// </summary>
    public static int MonsterAnimNameToID(string name)
    {
        if (name == "idle01")
        {
            return 0;
        }
        else if (name == "walk01")
        {
            return 1;
        }
        else if (name == "death01")
        {
            return 2;
        }
        else if (name == "stun01")
        {
            return 3;
        }
        else if (name == "knockback01")
        {
            return 4;
        }
        else if (name == "knockback_death01")
        {
            return 5;
        }
        else if (name == "born01")
        {
            return 6;
        }
        else if (name == "detect01")
        {
            return 7;
        }
        else if (name == "skill01")
        {
            return 10;
        }
        else if (name == "skill02")
        {
            return 11;
        }
        else if (name == "skill03")
        {
            return 12;
        }
        else if (name == "skill04")
        {
            return 13;
        }
        else if (name == "skill05")
        {
            return 14;
        }
        else if (name == "skill06")
        {
            return 15;
        }
        else if (name == "skill07")
        {
            return 16;
        }
        else if (name == "skill08")
        {
            return 17;
        }
        else if (name == "skill09")
        {
            return 18;
        }
        else if (name == "skill10")
        {
            return 19;
        }
        else if (name == "skill11")
        {
            return 20;
        }
        return -1;
    }
    /// <summary>
    /// Direct index into MonsterAnimID. Valid IDs are 0–20, and 8 and 9 map to empty names.
    /// </summary>
    public static string MonsterIDToAnimName(uint id)
    {
        return MonsterAnimID[id];
    }

    /// <summary>
    /// Outbound hook assigned to actors' acb. It turns a local action and its userdata array into
    /// the matching network message, written into the shared static message objects. Each branch
    /// expects a fixed userdata layout described below. On the world map only position and
    /// animation actions are forwarded.
    /// </summary>
    public static void OnActorAction(sdGameActor actor, ActionType type, object[] userdata)
    {
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap && type != ActionType.Position
            && type != ActionType.PositionImmediately
            && type != ActionType.PlayAnim
            && type != ActionType.StopAnim
            )
            return;
        if (type == ActionType.Position || type == ActionType.PositionImmediately)
        {
            if (actor.actorType == ActorType.AT_NetMonster)//玩家怪物不同步坐标信息。
                return;
            // The main character's own moves always update the minimap and, once the 15v15 manager
            // has created its objects, its round check. These run even when move sync is off.
            if (actor.DBID == sdGlobalDatabase.Instance.MainCharBaseProp.DBID)
            {
                sdUICharacter.Instance.SetSmallMapChar(actor);
            }
            if (actor.DBID == sdGlobalDatabase.Instance.MainCharBaseProp.DBID && sdPVP15V15Mgr.Instance.isCreateObj)
            {
                sdPVP15V15Mgr.Instance.CheckInRound(actor);
            }
            // Move reports stay local until msg_SCID_CHAOS_POS_NTF enables m_bSendMoveSync for the
            // main character.
            if (!sdTeamMgr.Instance.m_bSendMoveSync)
            {
                return;
            }
            CS_MOVE_SYNC_NTF refSend = sdActorMsg.MOVE_SYNC;
            refSend.m_ObjID = actor.DBID;
            refSend.m_TimeStamp = sdGlobalDatabase.Instance.ServerTimeNow();
            // Position userdata layout: [0] world position, [1] forward vector, [2] move action
            // type as an int.
            refSend.m_Type = (byte)(int)userdata[2];
            Vector3 pos = (Vector3)userdata[0];
            Vector3 forward = (Vector3)userdata[1];
            refSend.m_Position.m_X = (int)(pos.x * 1000);
            refSend.m_Position.m_Y = (int)(pos.y * 1000);
            refSend.m_Position.m_Z = (int)(pos.z * 1000);
            refSend.m_Position.m_Orientation = ClientDirection2Server(forward);
            SDNetGlobal.SendMessage(refSend);
        }
        else if (type == ActionType.PlayAnim)
        {
            // Pets send the MonsterAnimID index. Other actors send the ID stored for the clip name
            // in the anim_index config table, and names missing from that table are not sent.
            string name = userdata[0] as string;
            if (actor.actorType == ActorType.AT_Pet)
            {
                int animId = MonsterAnimNameToID(name);
                CSSC_CHAOS_PLAY_ANIMATION_NTF send = sdActorMsg.PLAY_ANIMATION;
                send.m_ObjID = actor.DBID;
                send.m_ID = (uint)animId;
                SDNetGlobal.SendMessage(send);
            }
            else
            {
                sdHashtable table = sdConfDataMgr.Instance().GetTable("anim_index");
                if (table != null && table.ContainsKey(name))
                {
                    int id = (int)table[name];
                    CSSC_CHAOS_PLAY_ANIMATION_NTF send = sdActorMsg.PLAY_ANIMATION;
                    send.m_ObjID = actor.DBID;
                    send.m_ID = (uint)id;
                    SDNetGlobal.SendMessage(send);
                }
            }
        }
        else if (type == ActionType.StopAnim)
        {
            string name = userdata[0] as string;
            // An empty clip name sends nothing.
            if (name.Length > 0)
            {
                if (actor.actorType == ActorType.AT_Pet)
                {
                    int animId = MonsterAnimNameToID(name);
                    CSSC_CHAOS_STOP_ANIMATION_NTF send = sdActorMsg.STOP_ANIMATION;
                    send.m_ObjID = actor.DBID;
                    send.m_ID = (uint)animId;
                    SDNetGlobal.SendMessage(send);
                }
                else
                {
                    sdHashtable table = sdConfDataMgr.Instance().GetTable("anim_index");
                    if (table != null && table.ContainsKey(name))
                    {
                        int id = (int)table[name];
                        CSSC_CHAOS_STOP_ANIMATION_NTF send = sdActorMsg.STOP_ANIMATION;
                        send.m_ObjID = actor.DBID;
                        send.m_ID = (uint)id;
                        SDNetGlobal.SendMessage(send);
                    }
                }
            }
        }
        else if (type == ActionType.PlayEffect)
        {
            if (actor.actorType == ActorType.AT_NetMonster)//玩家怪物不同步坐标信息。
                return;
            sdHashtable table = sdConfDataMgr.Instance().GetTable("prefab_index");
            if (table != null)
            {
                // PlayEffect userdata layout: [0] prefab name, [1] bone name, [2] world position,
                // [3] rotation, [5] duration in seconds. Slot [4] is not read. Prefabs missing
                // from prefab_index are not sent.
                string name = userdata[0] as string;
                if (table.ContainsKey(name))
                {
                    int id = (int)table[name];
                    CSSC_CHAOS_PLAY_EFFECT_NTF send = sdActorMsg.PLAY_EFFECT;
                    send.m_ObjID = actor.DBID;
                    send.m_ID = (uint)id;
                    send.m_BoneName = System.Text.Encoding.UTF8.GetBytes((string)userdata[1]);

                    Vector3 posi = (Vector3)userdata[2];
                    send.m_Position.m_X = ClientPos2Server(posi.x);
                    send.m_Position.m_Y = ClientPos2Server(posi.y);
                    send.m_Position.m_Z = ClientPos2Server(posi.z);

                    Quaternion orien = (Quaternion)userdata[3];
                    send.m_Position.m_Orientation = ClientDirection2Server(orien * new Vector3(0, 0, 1));
                    float time = (float)userdata[5];
                    // Seconds become whole milliseconds. For example, 1.25 becomes 1250.
                    send.m_Time = (uint)(time * 1000);
                    SDNetGlobal.SendMessage(send);
                }
            }
        }
        else if (type == ActionType.PlayHitEffect)
        {
            if (actor.actorType == ActorType.AT_NetMonster)//玩家怪物不同步坐标信息。
                return;

            sdHashtable table = sdConfDataMgr.Instance().GetTable("prefab_index");
            if (table != null)
            {
                // PlayHitEffect userdata layout: [0] actor that was hit, [1] prefab name, [2]
                // dummy, [3] duration in seconds, [4] rotation flag. The message names the hit
                // actor, not the sender.
                sdGameActor hit = (sdGameActor)userdata[0];
                string name = userdata[1] as string;
                if (table.ContainsKey(name))
                {
                    int id = (int)table[name];
                    CSSC_CHAOS_PLAY_HIT_EFFECT_NTF send = sdActorMsg.PLAY_HIT_EFFECT;
                    send.m_ObjID = hit.DBID;
                    send.m_ID = (uint)id;
                    float time = (float)userdata[3];
                    send.m_Time = (uint)(time * 1000);
                    send.m_Type = (int)userdata[2];
                    bool bRotate = (bool)userdata[4];
                    if (bRotate)
                    {
                        // Rotation is encoded by setting every bit of 0xff00 above the dummy byte,
                        // matching the receiver's mask test.
                        send.m_Type |= 0xff00;
                    }
                    SDNetGlobal.SendMessage(send);
                }
                else
                {
                    Debug.LogError("cant find effect id=" + name);
                }
            }
        }
        else if (type == ActionType.PlayAudio)
        {
            if (actor.actorType == ActorType.AT_NetMonster)//玩家怪物不同步坐标信息。
                return;

            sdHashtable table = sdConfDataMgr.Instance().GetTable("sound_index");
            if (table != null)
            {
                // An ID is sent only when the sound_index lookup yields a value.
                object cur = table[userdata[0] as string];
                if (cur != null)
                {
                    int id = (int)cur;
                    CSSC_CHAOS_PLAY_AUDIO_NTF send = sdActorMsg.PLAY_AUDIO;
                    send.m_ObjID = actor.DBID;
                    send.m_ID = (uint)id;
                    SDNetGlobal.SendMessage(send);
                }
            }
        }
        else if (type == ActionType.SummonBorn)
        {
            if (actor.actorType == ActorType.AT_NetMonster)//玩家怪物不同步坐标信息。
                return;
            sdHashtable table = sdConfDataMgr.Instance().GetTable("prefab_index");
            if (table != null)
            {
                // SummonBorn userdata layout: [0] SummonInfo, [1] summon UID. A summon without a
                // target actor sends target 0.
                SummonInfo info = (SummonInfo)userdata[0];
                CSSC_CHAOS_SUMMON_BORN_NTF send = sdActorMsg.SUMMON_BORN;
                send.m_CastID = actor.DBID;
                if (info.userdata != null)
                {
                    send.m_TargetID = ((sdGameActor)info.userdata).DBID;
                    Debug.Log("refMSG.m_TargetID " + send.m_TargetID);
                }
                else
                {
                    send.m_TargetID = 0;
                }
                send.m_ID = (uint)info.summonID;
                send.m_UID = (uint)userdata[1];
                send.m_Position.m_X = ClientPos2Server(info.pos.x);
                send.m_Position.m_Y = ClientPos2Server(info.pos.y);
                send.m_Position.m_Z = ClientPos2Server(info.pos.z);
                send.m_TargetPos.m_X = ClientPos2Server(info.targetPos.x);
                send.m_TargetPos.m_Y = ClientPos2Server(info.targetPos.y);
                send.m_TargetPos.m_Z = ClientPos2Server(info.targetPos.z);
                Vector3 fwd = info.rotate * new Vector3(0, 0, 1);
                send.m_Position.m_Orientation = ClientDirection2Server(fwd);
                // Bit 0 marks a flying summon and bit 1 a parabolic one. For example, both flags
                // give 3. The receiver decodes the same bits.
                uint iMask = 0;
                if (info.bFly)
                {
                    iMask |= 0x01;
                }
                if (info.bParabola)
                {
                    iMask |= 0x02;
                }
                send.m_Mask = iMask;
                SDNetGlobal.SendMessage(send);
            }
        }
        else if (type == ActionType.SummonDead)
        {
            if (actor.actorType == ActorType.AT_NetMonster)//玩家怪物不同步坐标信息。
                return;
            uint UID = (uint)userdata[0];
            SummonEndType info = (SummonEndType)(int)userdata[1];

            // Only Hit, MaxRemove and Absorb endings are reported. Other end types let each client
            // remove the summon on its own.
            if (info == SummonEndType.Hit || info == SummonEndType.MaxRemove || info == SummonEndType.Absorb)
            {
                CSSC_CHAOS_SUMMON_DEAD_NTF send = sdActorMsg.SUMMON_DEAD;
                send.m_CastID = actor.DBID;
                send.m_UID = UID;
                SDNetGlobal.SendMessage(send);
            }
        }
        else if (type == ActionType.Damage || type == ActionType.ReceiveDamage)
        {
            // Damage from or to a network monster uses its own permission rules in
            // OnNetMonsterDmg.
            if (actor.actorType == ActorType.AT_NetMonster)
            {
                OnNetMonsterDmg(actor, type, userdata);
                return;
            }

            DamageResult dr = (DamageResult)userdata[0];

            sdGameActor receiver = null;
            sdGameActor cast = (sdGameActor)dr.attracker;

            ///1. check permission for sending to server
            if (type == ActionType.ReceiveDamage)
            {
                if (dr.attackType != AttackType.BuffAction)
                {
                    if ((dr.attackType == AttackType.SkillSummon) && (dr.attracker.GetType() == typeof(sdNetChar) || dr.attracker.GetType() == typeof(sdNetPet)))
                    {
                    }
                    else
                        return;
                }
                receiver = actor;
            }
            else
            {
                if (dr.attackType == AttackType.BuffAction)
                {
                    return;
                }
                // For Damage, userdata[1] is the receiver. For both types, userdata[0] is the
                // DamageResult.
                receiver = (sdGameActor)userdata[1];
            }
            // HP damage to an unbeatable receiver is not reported. Other damage effects still are.
            if (receiver.CheckDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_UNBEAT) && dr.DamageEffect == ESkillEffect.SKILL_EFFECT_DAMAGE_HP)
            {
                return;
            }

            CSSC_CHAOS_DAMAGE_NTF send = sdActorMsg.CHAOS_DAMAGE;

            send.m_CastID = cast.DBID;
            send.m_ReceiveID = receiver.DBID;
            send.m_DamageData = (uint)dr.damage;
            send.m_DamageDataType = (byte)dr.DamageEffect;
            send.m_Cri = 0;
            if (dr.isSuper)
                send.m_Cri = 1;
            send.m_Dodge = 0;
            if (dr.bDodge)
                send.m_Dodge = 1;
            send.m_ExcessDamage = (uint)dr.excessDamage;
            send.m_DamagePro = (byte)dr.attackSkillType;
            send.m_DamageFrom = (byte)dr.attackType;
            send.m_DamageFromData = (uint)dr.attackID;
            SDNetGlobal.SendMessage(send);
        }
        else if (type == ActionType.AddBuff_CastActor)
        {
            // AddBuff_CastActor userdata layout: [0] caster, [1] buff ID. Nothing is sent when
            // both sides are network monsters. The caster's DBID goes in m_ObjID and the acting
            // actor's in m_CastID.
            sdGameActor cast = (sdGameActor)userdata[0];
            if (cast.actorType == ActorType.AT_NetMonster && actor.actorType == ActorType.AT_NetMonster)
                return;
            int buffid = (int)userdata[1];
            CSSC_CHAOS_ADD_BUFF_CAST_ACTOR_NTF send = sdActorMsg.ADD_BUFF_CAST_ACTOR;
            send.m_CastID = actor.DBID;
            send.m_ObjID = cast.DBID;
            send.m_BuffID = (uint)buffid;
            send.m_Time = 0;
            SDNetGlobal.SendMessage(send);
        }
        else if (type == ActionType.RemoveBuff_CastActor)
        {
            // RemoveBuff_CastActor userdata layout: [0] buff ID, [1] caster. Nothing is sent when
            // both sides are network monsters.
            sdGameActor cast = (sdGameActor)userdata[1];
            if (actor.actorType == ActorType.AT_NetMonster && cast.actorType == ActorType.AT_NetMonster)
                return;
            int buffid = (int)userdata[0];
            CSSC_CHAOS_REMOVE_BUFF_CAST_ACTOR_NTF send = sdActorMsg.REMOVE_BUFF_CAST_ACTOR;
            send.m_CastID = cast.DBID;
            send.m_ObjID = actor.DBID;
            send.m_BuffID = (uint)buffid;

            SDNetGlobal.SendMessage(send);
        }
        else if (type == ActionType.Teleport)
        {
            if (actor.actorType == ActorType.AT_NetMonster)//玩家怪物不同步坐标信息。
                return;
            TeleportInfo info = (TeleportInfo)userdata[0];
            sdGameActor cast = (sdGameActor)userdata[1];
            CSSC_CHAOS_TELEPORT_NTF send = sdActorMsg.CHAOS_TELEPORT;
            send.m_ObjID = cast.DBID;
            send.m_StartPosition.m_X = ClientPos2Server(info.castCenter.x);
            send.m_StartPosition.m_Y = ClientPos2Server(info.castCenter.y);
            send.m_StartPosition.m_Z = ClientPos2Server(info.castCenter.z);
            // Packing matches the inbound teleport decode: Type shifted to bit 24, probability in
            // the low bits, and 0xff0000 set when TeleportState is on. For example, Type 1,
            // probability 30 and state on give 0x01FF001E.
            send.m_StartPosition.m_Orientation = (info.Type << 24) | info.PlayActionProbality;
            if (info.TeleportState)
            {
                send.m_StartPosition.m_Orientation |= 0xff0000;
            }
            send.m_Power = (int)(info.MoveSpeed * 1000);
            send.m_Time = (uint)(info.MoveTime * 1000);


            SDNetGlobal.SendMessage(send);
        }
        else if (type == ActionType.PlayBuffEffect)
        {
            if (actor.actorType == ActorType.AT_NetMonster)//玩家怪物不同步坐标信息。
                return;
            // PlayBuffEffect userdata layout: [0] prefab name, [1] dummy, [2] rotation flag, [3]
            // value sent as m_Time, which the receiver treats as the buff ID. Unknown prefabs are
            // not sent and are logged only in the editor.
            string prefab = userdata[0] as string;
            int dummy = (int)userdata[1];
            bool bRotate = (bool)userdata[2];
            int time = (int)userdata[3];

            int prefabID = -1;
            sdHashtable table = sdConfDataMgr.Instance().GetTable("prefab_index");
            if (table != null)
            {
                if (table.ContainsKey((string)prefab))
                {
                    prefabID = (int)table[prefab];
                }
                else if (Application.isEditor)
                {
                    Debug.Log("prefab isnt exist!=" + prefab);
                }
            }
            if (prefabID != -1)
            {
                CSSC_CHAOS_PLAY_BUFF_EFFECT_NTF send = sdActorMsg.PLAY_BUFF_EFFECT;
                send.m_ObjID = actor.DBID;
                send.m_ID = (uint)prefabID;
                send.m_Type = dummy;
                send.m_Time = (uint)time;
                if (bRotate)
                {
                    // Bit 16 carries rotation, the same bit the receiver tests.
                    send.m_Type |= 0x00010000;
                }
                SDNetGlobal.SendMessage(send);
            }
        }
        else if (type == ActionType.UnbeatState)
        {
            // UnbeatState userdata layout: [0] state value, [1] opt, where the receiver treats 1
            // as add and 0 as remove.
            CSSC_CHAOS_OPT_STATE_NTF send = sdActorMsg.OPT_STATE;
            send.m_ObjID = actor.DBID;
            send.m_State = (byte)(int)userdata[0];
            send.m_Opt = (byte)(int)userdata[1];
            SDNetGlobal.SendMessage(send);
        }
    }

    /// <summary>
    /// Damage rules when a network monster is involved. A received hit is reported only for buff
    /// damage from a caster that is not a network monster. A dealt hit is reported only for
    /// non-buff damage to a receiver whose exact type is none of sdNetMonster, sdNetChar or
    /// sdNetPet. Unbeatable receivers skip HP damage as in the main path.
    /// </summary>
    static void OnNetMonsterDmg(sdGameActor actor, ActionType type, object[] userdata)
    {
        DamageResult dr = (DamageResult)userdata[0];

        sdGameActor receiver = null;
        sdGameActor cast = (sdGameActor)dr.attracker;

        ///1. check permission for sending to server
        if (type == ActionType.ReceiveDamage)
        {
            if (cast.actorType == ActorType.AT_NetMonster)
                return;
            if (dr.attackType != AttackType.BuffAction)
            {
                return;
            }
            receiver = actor;
        }
        else
        {
            System.Type netType = userdata[1].GetType();
            if (netType == typeof(sdNetMonster) || netType == typeof(sdNetChar) || netType == typeof(sdNetPet))
            {
                return;
            }
            if (dr.attackType == AttackType.BuffAction)
            {
                return;
            }
            receiver = (sdGameActor)userdata[1];
        }
        if (receiver.CheckDebuffState(ECreatureActionState.CREATURE_ACTION_STATE_UNBEAT) && dr.DamageEffect == ESkillEffect.SKILL_EFFECT_DAMAGE_HP)
        {
            return;
        }

        CSSC_CHAOS_DAMAGE_NTF send = sdActorMsg.CHAOS_DAMAGE;

        send.m_CastID = cast.DBID;
        send.m_ReceiveID = receiver.DBID;
        send.m_DamageData = (uint)dr.damage;
        send.m_DamageDataType = (byte)dr.DamageEffect;
        send.m_Cri = 0;
        if (dr.isSuper)
            send.m_Cri = 1;
        send.m_Dodge = 0;
        if (dr.bDodge)
            send.m_Dodge = 1;
        send.m_ExcessDamage = (uint)dr.excessDamage;
        send.m_DamagePro = (byte)dr.attackSkillType;
        send.m_DamageFrom = (byte)dr.attackType;
        send.m_DamageFromData = (uint)dr.attackID;
        SDNetGlobal.SendMessage(send);
    }

	#endregion
	#endregion

    #region KickOut // 踢掉线(在其他设备登录)
    /// <summary>
    ///  app exit
    /// </summary>
    public static void OnConfirm()
    {
        // Confirm callback of the kick-out dialog. It quits the application.
        Debug.Log("App Exit");
        Application.Quit();
    }
    /// <summary>
    /// kick out
    /// </summary>
    /// <param name="iMsgID"></param>
    /// <param name="msg"></param>
    public static void msgGSPKG_KICKOUT_NTF(int iMsgID, ref CMessage msg)
    {
        // The connection is closed before the dialog opens, so no further messages are handled
        // while it is shown.
        SDNetGlobal.disConnect();
        CliProto.GSPKG_KICKOUT_NTF refMsg = msg as CliProto.GSPKG_KICKOUT_NTF;

        string szContent = "您的賬號已在其他設備登錄";
        Singleton<sdUICharacter>.Instance.ShowOkMsg(szContent, OnConfirm, false);
    }
	#endregion

    #region GeneralFunc // 工具函数
    /// <summary>
    /// 服务器坐标转换到客户端
    /// </summary>
    /// <param name="iValue"></param>
    /// <returns></returns>
    static float ServerPos2Client(int iValue)
    {
        // Server coordinates are integer thousandths of a unit. For example, 2500 becomes 2.5.
        return iValue * 0.001f;
    }
    /// <summary>
    /// 服务器坐标转换到客户端
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    static Vector3 ServerPos2Client(HeaderProto.SPosInfo pos)
    {
        // Converts all three axes at once. The orientation field is ignored.
        return new Vector3(pos.m_X, pos.m_Y, pos.m_Z) * 0.001f;
    }
    /// <summary>
    /// 客户端坐标转换到服务器
    /// </summary>
    /// <param name="pIn"></param>
    /// <param name="pOut"></param>
    static void ClientPos2Server(Vector3 pIn, HeaderProto.SPosInfo pOut)
    {
        // Writes into the given SPosInfo and truncates toward zero. For example, -1.2345 becomes
        // -1234. Orientation is reset to 0.
        pOut.m_X = (int)(pIn.x * 1000);
        pOut.m_Y = (int)(pIn.y * 1000);
        pOut.m_Z = (int)(pIn.z * 1000);
        pOut.m_Orientation = 0;
    }
    /// <summary>
    /// 客户端坐标转换到服务器
    /// </summary>
    /// <param name="fValue"></param>
    static int ClientPos2Server(float fValue)
    {
        // Same scale as above for one axis, truncated toward zero.
        return (int)(fValue * 1000);
    }

    static float ServerOri2Client(int iValue)
    {
        // Orientation is exchanged as whole degrees, so the value passes through unchanged.
        return (int)iValue;
    }
    static int ClientOri2Server(float fValue)
    {
        // Casting truncates fractional degrees. For example, 45.9 becomes 45.
        return (int)fValue;
    }

    /// <summary>
    /// Converts a facing vector to whole signed degrees about Y, measured from +Z. The sign comes
    /// from the Y component of dir × +Z. Facing +X gives cross Y = -1 and returns +90, facing -X
    /// returns -90, and nearly straight +Z returns 0. An exact -Z gives a zero cross product and
    /// returns 180. The angle is truncated: 45.7° becomes 45. The 0.9999 shortcut assumes a
    /// unit-length vector.
    /// </summary>
    public static int ClientDirection2Server(Vector3 dir)
    {
        if (dir.z > 0.9999f)
            return 0;
        Vector3 crossDir = Vector3.Cross(dir, new Vector3(0, 0, 1));
        int orientation = 0;
        if (crossDir.y > 0)
        {
            orientation = -(int)Vector3.Angle(dir, new Vector3(0, 0, 1));
        }
        else if (crossDir.y < 0)
        {
            orientation = (int)Vector3.Angle(dir, new Vector3(0, 0, 1));
        }
        else
        {
           orientation = 180;
        }
        return orientation;
    }
    #endregion SummonObjMgr
    static void msg_CHAOS_SUMMON_BORN_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_SUMMON_BORN_NTF refMSG = (CSSC_CHAOS_SUMMON_BORN_NTF)msg;
        //自己的召唤物由自己创建
        if (refMSG.m_CastID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
            return;

        // Summon events from other players are rebuilt locally from the cast position, target
        // position and flags. Only casters present as network characters are handled.
        Vector3 pos = new Vector3(ServerPos2Client(refMSG.m_Position.m_X), ServerPos2Client(refMSG.m_Position.m_Y), ServerPos2Client(refMSG.m_Position.m_Z));

        sdGameActor cast = sdGameLevel.instance.FindNetCharByDBID(refMSG.m_CastID);
        if (cast == null)
            return;

        sdGameActor target = null;
        // The target is the main character when the IDs match. Otherwise it is looked up among
        // network characters and may be null.
        if (sdGlobalDatabase.Instance.MainCharBaseProp.DBID == refMSG.m_TargetID)
        {
            target = sdGlobalDatabase.Instance.mainChar;
        }
        else
        {
            target = sdGameLevel.instance.FindNetCharByDBID(refMSG.m_TargetID);
        }

        // The caster's summon table, keyed by summon ID, supplies the action definition. An
        // unknown ID drops the message.
        sdSummonAction action = cast.GetSummonInfo()[(int)refMSG.m_ID] as sdSummonAction;
        if (action == null)
            return;
        // A summon is dropped only when it is both outside twice the draw radius and short-lived
        // (LifeTime at most 2000). For example, a 5000-lifetime summon far away is still created.
        if (!IsInValidDistance(pos,2.0f) && action.LifeTime <= 2000)
            return;


        SummonInfo summonInfo = new SummonInfo();
        summonInfo.pos = pos;
        summonInfo.rotate = Quaternion.AngleAxis(ServerOri2Client(refMSG.m_Position.m_Orientation), new Vector3(0, 1, 0));
        summonInfo.summonID = (int)refMSG.m_ID;
        summonInfo.skillID = 0;
        summonInfo.targetPos = new Vector3(ServerPos2Client(refMSG.m_TargetPos.m_X),
            ServerPos2Client(refMSG.m_TargetPos.m_Y),
            ServerPos2Client(refMSG.m_TargetPos.m_Z));
        // Bit 0 of m_Mask marks flying and bit 1 parabolic, matching the SummonBorn branch of
        // OnActorAction.
        summonInfo.bFly = (refMSG.m_Mask & 0x01u) == 0 ? false : true;
        summonInfo.bParabola = (refMSG.m_Mask & 0x02u) == 0 ? false : true;
        summonInfo.castActor = cast;
        summonInfo.userdata = target;
        if (cast != null)
        {
            // The server-assigned UID is kept with the summon so a later SummonDead message can
            // remove it.
            cast.AddSummon(summonInfo, 0, refMSG.m_UID);
        }
    }
    static void msg_CHAOS_SUMMON_DEAD_NTF(int iMsgID, ref CMessage msg)
    {
        CSSC_CHAOS_SUMMON_DEAD_NTF refMSG = (CSSC_CHAOS_SUMMON_DEAD_NTF)msg;
        //自己的召唤物由自己创建
        if (refMSG.m_CastID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
            return;

        sdGameActor cast = sdGameLevel.instance.FindNetCharByDBID(refMSG.m_CastID);
        // Only casters whose exact type is sdNetChar have summons removed by UID.
        if (cast != null && cast.GetType() == typeof(sdNetChar))
        {
            ((sdNetChar)cast).RemoveSummon(refMSG.m_UID);
        }
    }
    /// <summary>
    /// Reports an actor's full property set through the shared CHAOS_BASE_PRO object. Currency,
    /// experience, AP and the new-coin fields are sent as 0, and the hat, avatar and military
    /// fields are sent only when the property's exact type is sdPlayerProperty. The robot handler
    /// calls this so the server receives each robot's stats.
    /// </summary>
    public static void send_CHAOS_BASE_PRO_NTF(sdGameActor actor)
    {
        CSSC_CHAOS_BASE_PRO_NTF send = sdActorMsg.CHAOS_BASE_PRO;
        sdActorProperty p = actor.Property;
        send.m_ObjID = actor.DBID;
        sMemberInfo[] members = send.m_Pro.GetDesc();
        //系统默认数据
        send.m_Pro.m_ObjID = p.ObjID;
        send.m_Pro.m_DBID = p.DBID;
        send.m_Pro.m_RoleIndex = p.RoleIndex;
        send.m_Pro.m_DigitID = p.DigitID;
        // The name is encoded as UTF-8 without NUL padding.
        send.m_Pro.m_Name = Encoding.UTF8.GetBytes(p.Name);
        send.m_Pro.m_Level = p.Level;
        send.m_Pro.m_BaseJob = (byte)p.BaseJob;
        send.m_Pro.m_Job = p.Job;
        send.m_Pro.m_Sex = (byte)p.Sex;
        send.m_Pro.m_Experience = 0;
        send.m_Pro.m_NonMoney = 0;
        send.m_Pro.m_NonCash = 0;
        send.m_Pro.m_Cash = 0;

        send.m_Pro.m_HP = p.HP;
        send.m_Pro.m_SP = p.SP;
        send.m_Pro.m_EP = p.EP;
        send.m_Pro.m_MoveSpeed = p.MoveSpeed;
        send.m_Pro.m_AttSpeed = p.AttSpeed;
        send.m_Pro.m_Str = p.Str;
        send.m_Pro.m_Int = p.Int;
        send.m_Pro.m_Dex = p.Dex;
        send.m_Pro.m_Sta = p.Sta;
        send.m_Pro.m_Fai = p.Fai;
        send.m_Pro.m_MaxHP = p.MaxHP;
        send.m_Pro.m_MaxSP = p.MaxSP;
        send.m_Pro.m_HPTick = p.HPTick;
        send.m_Pro.m_SPTick = p.SPTick;
        send.m_Pro.m_AtkDmgMin = p.AtkDmgMin;
        send.m_Pro.m_AtkDmgMax = p.AtkDmgMax;
        send.m_Pro.m_Def = p.Def;
        send.m_Pro.m_IceAtt = p.IceAtt;
        send.m_Pro.m_FireAtt = p.FireAtt;
        send.m_Pro.m_PoisonAtt = p.PoisonAtt;
        send.m_Pro.m_ThunderAtt = p.ThunderAtt;
        send.m_Pro.m_IceDef = p.IceDef;
        send.m_Pro.m_FireDef = p.FireDef;
        send.m_Pro.m_PoisonDef = p.PoisonDef;
        send.m_Pro.m_ThunderDef = p.ThunderDef;
        send.m_Pro.m_Pierce = p.Pierce;
        send.m_Pro.m_Hit = p.Hit;
        send.m_Pro.m_Dodge = p.Dodge;
        send.m_Pro.m_Cri = p.Cri;
        send.m_Pro.m_Flex = p.Flex;
        send.m_Pro.m_CriDmg = p.CriDmg;
        send.m_Pro.m_CriDmgDef = p.CriDmgDef;
        send.m_Pro.m_BodySize = p.BodySize;
        send.m_Pro.m_AttSize = p.AttSize;
        send.m_Pro.m_AttSpeedModPer = p.AttSpeedModPer;
        send.m_Pro.m_MoveSpeedModPer = p.MoveSpeedModPer;
        send.m_Pro.m_PiercePer = p.PiercePer;
        send.m_Pro.m_HitPer = p.HitPer;
        send.m_Pro.m_DodgePer = p.DodgePer;
        send.m_Pro.m_CriPer = p.CriPer;
        send.m_Pro.m_FlexPer = p.FlexPer;
        send.m_Pro.m_MaxEP = p.MaxEP;
        send.m_Pro.m_AP = 0;
        send.m_Pro.m_MaxAP = p.MaxAP;
        send.m_Pro.m_ExpPer = p.ExpPer;
        send.m_Pro.m_MoneyPer = p.MoneyPer;
        send.m_Pro.m_PVPROLE = p.PVPROLE;
        send.m_Pro.m_PVPPET = p.PVPPET;
        send.m_Pro.m_NewCoin1 = 0;
        send.m_Pro.m_NewCoin2 = 0;
        send.m_Pro.m_NewCoin3 = 0;
        send.m_Pro.m_NewCoin4 = 0;
        send.m_Pro.m_NewCoin5 = 0;
        if (p.GetType() == typeof(sdPlayerProperty))
        {
            sdPlayerProperty cast = p as sdPlayerProperty;
            send.m_Pro.m_MilitaryLevel = cast.MilitaryLevel;
            send.m_Pro.m_WithHat = cast.WithHat;
            send.m_Pro.m_WithAvatar = cast.HideAvatar;
        }
        SDNetGlobal.SendMessage(send);
    }
    public static void send_CS_DISAPPEAR_FLAG_NTF(bool bDisapper)
    {
        CS_DISAPPEAR_FLAG_NTF send = sdActorMsg.DISAPPEAR_FLAG;
        // The stored flag is updated before sending, so DisappearFlag reflects the last request
        // even before the server answers.
        if (bDisapper)
        {
            DisappearFlag = 1;
        }
        else
        {
            DisappearFlag = 0;
        }
        send.m_Disappear = DisappearFlag;
        SDNetGlobal.SendMessage(send);
    }
    /// <summary>
    /// 对象是否隐藏
    /// </summary>
    /// <param name="iMsgID">SCID_OBJ_DISAPPEAR_FLAG_NTF</param>
    /// <param name="msg"></param>
    public static void msg_OBJ_DISAPPEAR_FLAG_NTF(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_OBJ_DISAPPEAR_FLAG_NTF refMSG = (CliProto.SC_OBJ_DISAPPEAR_FLAG_NTF)msg;
        sdGameActor cur = sdActorMsg.GetActorByDBID(refMSG.m_ObjID);
        // Actors without a RenderNode are ignored.
        if (cur != null && cur.RenderNode != null)
        {
            if (refMSG.m_Disappear == (byte)1)
            {
                // Value 1 puts the actor into hosted mode. Any other value ends it and restarts
                // its animation controller.
                cur.mIsRunningHost = true;
            }
            else
            {
                cur.mIsRunningHost = false;

                // 解决手动离开地图再进来时动画状态机会被停止的问题
                cur.QuitMainCityWalkingHosting();//离开主城系统。

                // 对象隐身不应该停止动作状态机的运作，所以需要暂时启动动作状态机
                cur.AnimController.enabled = false;
                cur.AnimController.enabled = true;
            }
        }
    }

    public static void msg_EAT_BUFF_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_EAT_BUFF_ACK refMSG = (CliProto.SC_EAT_BUFF_ACK)msg;
        // The main character always receives an eaten buff. Other actors receive it only if their
        // exact type is sdOtherPVPChar, the type used for spawned robots. In both cases the actor
        // is recorded as its own caster.
        if (refMSG.m_RoleDBID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
        {
            sdGameActor actor = Singleton<sdGlobalDatabase>.Instance.mainChar;
            actor.AddBuff((int)refMSG.m_BuffID, 0, actor);
        }
        else
        {
            sdGameActor actor = sdActorMsg.GetActorByDBID(refMSG.m_RoleDBID);
            if (actor != null && actor.GetType() == typeof(sdOtherPVPChar))
            {
                actor.AddBuff((int)refMSG.m_BuffID, 0, actor);
            }
        }
    }

    public static void msg_CHAOS_FRESH_BUFF_NTF(int iMsgID, ref CMessage msg)
    {
    }

    static void msg_CHAOS_ROBOT_NTF(int iMsgID, ref CMessage msg)
    {
        // Spawns or re-places server-controlled robot opponents as sdOtherPVPChar actors at random
        // birth points. Each one gets its own group, death hook, health bar and bonus-HP buff, and
        // its stats are then reported to the server.
        CliProto.SC_CHAOS_ROBOT_NTF refMSG = (CliProto.SC_CHAOS_ROBOT_NTF)msg;

        Vector3[] birthPos = sdGlobalDatabase.Instance.BirthPos;

        List<int> jobIndexList = new List<int>();

        // Exactly 9 robots marks a match in which the player is the only human.
        ChaosEnterPanel.Instance.m_bOnlySelfPlayer = (refMSG.m_RobotCount == 9);

        for (int i = 0; i < refMSG.m_RobotCount; ++i)
        {
            // SetDeadOrAliveRoleInfo fills sdPVPManager.PVPBaseProperty, which the following lines
            // read to build the create info for this robot.
            sdPVPManager.Instance.SetDeadOrAliveRoleInfo(refMSG.m_RobotInfo[i]);
            sdGameActorCreateInfo charInfo = new sdGameActorCreateInfo();
            // Integer Random.Range excludes its upper bound, so hair style and skin colour are
            // 0–6.
            charInfo.mHairStyle = (byte)UnityEngine.Random.Range(0, 7);
            charInfo.mSkinColor = (byte)UnityEngine.Random.Range(0, 7);
            charInfo.mDBID = sdPVPManager.Instance.PVPBaseProperty.DBID;
            charInfo.mObjID = sdPVPManager.Instance.PVPBaseProperty.ObjID;
            charInfo.mGender = (byte)sdPVPManager.Instance.PVPBaseProperty.Sex;
            charInfo.mBaseJob = (byte)sdPVPManager.Instance.PVPBaseProperty.BaseJob;
            charInfo.mJob = sdPVPManager.Instance.PVPBaseProperty.Job;
            charInfo.mLevel = sdPVPManager.Instance.PVPBaseProperty.Level;
            charInfo.mRoleName = sdPVPManager.Instance.PVPBaseProperty.Name;
            charInfo.mbWithHat = sdPVPManager.Instance.PVPBaseProperty.WithHat == 1 ? true : false;
            charInfo.mbHideAvatar = sdPVPManager.Instance.PVPBaseProperty.HideAvatar == 1 ? true : false;
            // Job assets are fast-loaded once per job, and this happens before the job range
            // check, so an out-of-range job is also pre-loaded before its robot is skipped.
            if (!jobIndexList.Contains((int)charInfo.mJob))
            {
                sdGameLevel.instance.FastLoadByJob(charInfo.mJob);
                jobIndexList.Add((int)charInfo.mJob);
            }
            // Jobs outside 1–12 are skipped.
            if (charInfo.mJob < 1 || charInfo.mJob > 12)
            {
                Debug.Log("Wrong Job ID=" + charInfo.mJob);
                continue;
            }

            int rIndex = UnityEngine.Random.Range(0, 3);
            Vector2 circleOffset = UnityEngine.Random.insideUnitCircle * 4.0f;

            // An existing actor with the robot's DBID is reused and moved when it is already an
            // sdOtherPVPChar. Any other actor type is destroyed and replaced.
            sdGameActor actor = GetActorByDBID(charInfo.mDBID);
            if (actor != null && actor.GetType() != typeof(sdOtherPVPChar))
            {
                GameObject.Destroy(actor.gameObject);
                actor = null;
            }
            sdOtherPVPChar newOtherPVPChar = actor as sdOtherPVPChar;
            Vector3 pos = new Vector3(birthPos[rIndex].x + circleOffset.x, birthPos[rIndex].y, birthPos[rIndex].z + circleOffset.y);
            // Damage sending is turned off while the robot is set up, so applying its starting
            // buff does not emit damage messages. It is turned back on after the buff.
            sdBuff.EnableSendDamage = false;
            if (newOtherPVPChar == null)
                newOtherPVPChar = sdGameLevel.instance.createOtherPVPChar(charInfo, pos, Quaternion.identity);
            else
                newOtherPVPChar.transform.position = pos;
            newOtherPVPChar.acb = OnActorAction;
            newOtherPVPChar.OnlyAttackMainChar = false;
            newOtherPVPChar.bPropertyTransform = false;
            // Robots get consecutive group IDs starting at GIT_MonsterB. Once the value reaches
            // GIT_GroupA it is replaced by GIT_MonsterB plus a random 0–10.
            int groupidaa = (int)GroupIDType.GIT_MonsterB + i;
            if (groupidaa >= (int)GroupIDType.GIT_GroupA)
            {
                groupidaa = (int)GroupIDType.GIT_MonsterB + UnityEngine.Random.RandomRange(0, 11);
            }
            newOtherPVPChar.ChangeGroupID((GroupIDType)groupidaa);
            // Each robot's death clears its non-persistent buffs and disables its motion through
            // OnRobotKilled.
            newOtherPVPChar.NotifyKilled += OnRobotKilled;
            if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.DeadOrAlive)
            {
                newOtherPVPChar.ActiveCommonHPBar(true, Color.red, true, true, true, true, false, false, FrameType.First);
            }
            else
            {
                newOtherPVPChar.ActiveCommonHPBar(true, Color.red, true, false, true, true, false, false, FrameType.First);
            }
            newOtherPVPChar.AddBuff((int)newOtherPVPChar.GetAddtionHpBuffID(), 0, newOtherPVPChar);
            sdBuff.EnableSendDamage = true;

            send_CHAOS_BASE_PRO_NTF(newOtherPVPChar);
            
            // In free-for-all, robots do not show speech bubbles.
            if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.DeadOrAlive)
                newOtherPVPChar.isShowBubble = false;
        }
    }

    static void msg_FRESH_BUFF_NTF(int iMsgID, ref CMessage msg)
    {
        Debug.Log(Time.time + " msg_FRESH_BUFF_NTF begin!");
        CliProto.SC_FRESH_BUFF_NTF refMSG = (CliProto.SC_FRESH_BUFF_NTF)msg;
        // Scene buffs live in two lists on the level logic: AllSceneBuff holds spawned pickup
        // objects, and GetallSceneBuffUid holds UIDs whose prefab is still loading.
        List<sdLevelAddBuff_DeadOrAlive> all = sdGameLevel.instance.tuiTuLogic.AllSceneBuff;
        for (int i = 0; i < refMSG.m_Count; ++i)
        {
            int uid = refMSG.m_Buffs[i].m_ID;
            int buffid = (int)refMSG.m_Buffs[i].m_BuffID;
            ECHaosBuffFreshType type = (ECHaosBuffFreshType)refMSG.m_Buffs[i].m_Type;
            Debug.Log(Time.time + "msg_FRESH_BUFF_NTF " + type + " uid:" + uid + " buffid " + buffid);
            // Clear removes every spawned buff. The loop takes index 0 as many times as there were
            // entries, clearing the minimap flag and trigger and destroying each object. Both
            // lists are then emptied, which also cancels loads still pending.
            if (type == ECHaosBuffFreshType.ECHaosBuffFreshType_Clear)
            {
                int count = all.Count;
                for (int j = 0; j < count; ++j)
                {
                    sdLevelAddBuff_DeadOrAlive cur = all[0];
                    Debug.Log(Time.time+"msg_FRESH_BUFF_NTF  self clear uid:" +cur.uid+" buffid "+cur.buffid);
                    sdUICharacter.Instance.SetSmallMapFlag(cur, false);
                    all.RemoveAt(0);
                    cur.Refresh(0);
                    sdGameLevel.instance.actorMgr.RemoveTrigger(cur);
                    GameObject.Destroy(cur.gameObject);
                }
                sdGameLevel.instance.tuiTuLogic.AllSceneBuff.Clear();
                sdGameLevel.instance.tuiTuLogic.GetallSceneBuffUid().Clear();
            }
            else if (type == (ECHaosBuffFreshType.ECHaosBuffFreshType_Born))
            {
                // Born records the UID as pending and loads the shared scene-buff prefab.
                // OnLoadSceneBuff spawns it only if the UID is still pending when loading
                // finishes.
                ResLoadParams param = new ResLoadParams();
                param.pos = ServerPos2Client(refMSG.m_Buffs[i].m_Position);
                param.userdata0 = (int)uid;
                param.userdata1 = (int)buffid;

                sdGameLevel.instance.tuiTuLogic.GetallSceneBuffUid().Add(uid);
                Singleton<sdResourceMgr>.Instance.LoadResource(
                    "Prefab/DeadOrAlive/$SceneBuff_Prefab.prefab",
                    new ResLoadDelegate(OnLoadSceneBuff), param);
            }
            else if (type == (ECHaosBuffFreshType.ECHaosBuffFreshType_Die) || type == (ECHaosBuffFreshType.ECHaosBuffFreshType_Fresh))
            {
                // Die removes and destroys the matching spawned buff. Fresh gives it a new buff ID
                // and shows it on the minimap.
                for (int j = 0; j < all.Count; ++j)
                {
                    sdLevelAddBuff_DeadOrAlive vCur = all[j];
                    if (vCur.uid == uid)
                    {
                        if (type == (ECHaosBuffFreshType.ECHaosBuffFreshType_Die))
                        {
                            sdUICharacter.Instance.SetSmallMapFlag(vCur, false);
                            all.RemoveAt(j);
                            vCur.Refresh(0);
                            sdGameLevel.instance.actorMgr.RemoveTrigger(vCur);
                            GameObject.Destroy(vCur.gameObject);
                        }
                        else
                        {
                            vCur.Refresh(buffid);
                            sdUICharacter.Instance.SetSmallMapFlag(vCur, true);
                        }
                        break;
                    }
                }

                // A Die also drops the UID from the pending list, so a buff that dies before its
                // prefab loads is never spawned.
                if (type == (ECHaosBuffFreshType.ECHaosBuffFreshType_Die))
                {
                    sdGameLevel.instance.tuiTuLogic.GetallSceneBuffUid().Remove(uid);
                }
            }
        }
    }
	#region SystemMsgFun // 系统需求发送的信息
    static void msg_CHAOS_CLIENT_INFO_REQ(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_CHAOS_CLIENT_INFO_REQ refMSG = (CliProto.SC_CHAOS_CLIENT_INFO_REQ)msg;
        // Answers the server's request for a role's client-side data. Only the position type is
        // supported, and unknown roles or types are logged.
        sdGameActor baseNetChar = GetActorByDBID(refMSG.m_RoleDBID);
        if (baseNetChar != null)
        {
            if (refMSG.m_Type == (byte)ECHaosInfoReqType.ECHaosInfoReqType_Position)
            {
                CS_CHAOS_POSITION_NTF send = sdActorMsg.CHAOS_POSITION;
                send.m_TeamID = refMSG.m_TeamID;
                send.m_RoleDBID = refMSG.m_RoleDBID;
                // The role's current world position is written in thousandths into the shared
                // CHAOS_POSITION message, with orientation 0.
                ClientPos2Server(baseNetChar.transform.position, send.m_Position);
                SDNetGlobal.SendMessage(send);
            }
            else
            {
                Debug.Log("msg_CHAOS_CLIENT_INFO_REQ Unknown HeaderProto.ECHaosInfoReqType =" + refMSG.m_Type);
            }
        }
        else
        {
            Debug.Log("msg_CHAOS_CLIENT_INFO_REQ DBID=" + refMSG.m_RoleDBID + " isn't exist!");
        }
    }
    #endregion
	#region 设置帽子和时装
    static void msg_SCID_SET_HAT_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_SET_HAT_ACK refMSG = (CliProto.SC_SET_HAT_ACK)msg;

        // The server's hat flag is stored in the base property and mirrored to the "tg_head"
        // toggle, if that UI object exists.
        Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.WithHat = refMSG.m_WithHat;

        GameObject headObj = GameObject.Find("tg_head");
        if (headObj != null)
        {
            UIToggle toggle = headObj.GetComponent<UIToggle>();
            if (toggle != null)
            {
                toggle.value = (refMSG.m_WithHat == 1 ? true : false);
            }
        }

        sdMainChar baseNetChar = sdGlobalDatabase.Instance.mainChar;
        if (baseNetChar != null)
        {
            baseNetChar.WithHat = refMSG.m_WithHat == 1 ? true : false;
            if (sdGlobalDatabase.Instance.MainCharItemInfo != null)
            {
                Hashtable items = sdGlobalDatabase.Instance.MainCharItemInfo;
                // Only the first item equipped in slot 1, the outfit slot, is processed. The loop
                // ends after it.
                foreach (DictionaryEntry d in items)
                {
                    ulong key = UInt64.Parse(d.Key.ToString());
                    sdGameItem item = (d.Value) as sdGameItem;
                    if (item.equipPos == 1)//换装数据
                    {
                        bool bShow = true;
                        //如果不是由自己请求隐藏，并且当前时装隐藏帽子，那么要显示出帽子
                        if (!baseNetChar.HideAvatar)
                        {
                            sdHashtable avatarTable = sdConfDataMgr.Instance().GetTable("dmdscreatureconfig.avatartemplete");
                            foreach (DictionaryEntry entry in baseNetChar.fashionInfo)
                            {
                                sdGameItem aItem = (sdGameItem)entry.Value;
                                int equipMax = 0;
                                if (!avatarTable.ContainsKey(aItem.templateID))
                                {
                                    Debug.Log("error ID:" + aItem.templateID);
                                    return;
                                }
                                sdHashtable iIdTable = avatarTable[aItem.templateID] as sdHashtable;
                                equipMax = (int)iIdTable["EquipMutex"];
                                if ((equipMax & 1) != 0)// 帽子
                                {
                                    bShow = false;
                                    break;
                                }
                            }
                        }
                        if (bShow)
                        {
                            //显示帽子
                            if (refMSG.m_WithHat == 1)
                            {
                                // Showing the hat attaches the equipped item's model part. Hiding
                                // it swaps in the default item for that slot, and only when the
                                // equipped item has a part name.
                                baseNetChar.changeAvatar(item.mdlPath, item.mdlPartName, item.anchorNodeName);
                            }
                            else
                            {
                                if (item.mdlPartName.Length > 0)
                                {
                                    if (baseNetChar != null)
                                    {
                                        sdGameItem normalItem = baseNetChar.getStartItem(item.equipPos);
                                        if (normalItem != null)
                                        {
                                            baseNetChar.changeAvatar(normalItem.mdlPath, normalItem.mdlPartName, normalItem.anchorNodeName);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
        }
    }

    static void msg_SCID_SET_AVATAR_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_SET_AVATAR_ACK refMSG = (CliProto.SC_SET_AVATAR_ACK)msg;

        // The server flag is stored in the base property, and the live character gets it as a
        // bool, where 1 means outfits are hidden.
        Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.HideAvatar = refMSG.m_WithAvatar;

        sdMainChar baseChar = sdGlobalDatabase.Instance.mainChar;
        if (baseChar != null)
        {
            baseChar.HideAvatar = refMSG.m_WithAvatar == 1 ? true : false;
        }

        if (refMSG.m_WithAvatar == 1)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("時裝將不在主城和戰鬥中顯示。", MSGCOLOR.Yellow);
        }
        else
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("你恢復了時裝外形。", MSGCOLOR.Yellow);
        }

        GameObject fashionWnd = Singleton<sdUICharacter>.Instance.fashionWnd;
        if (fashionWnd != null)
        {
            FashionWnd_2 wndScr = fashionWnd.GetComponent<FashionWnd_2>();
            if (wndScr != null)
            {
                // The fashion window's toggle shows the inverse of the hidden flag. The outfit is
                // put on or taken off immediately only when the window's fashion panel is closed.
                wndScr.SetHideFashion(!baseChar.HideAvatar);

                if (baseChar != null)
                {
                    if (!wndScr.IsFPanelOpen())
                    {
                        baseChar.TakeFashionOn(!baseChar.HideAvatar);
                    }
                }
            }
        }
    }

    public static bool Send_CS_SET_HAT_REQ(bool bWithHat)
    {
        CliProto.CS_SET_HAT_REQ send = new CliProto.CS_SET_HAT_REQ();
        // true is sent as 1 and false as 0.
        send.m_WithHat = (bWithHat ? (byte)1 : (byte)0);

        SDNetGlobal.SendMessage(send);

        return true;
    }
    public static bool Send_CS_SET_AVATAR_REQ(bool bWithAvatar)
    {
        CliProto.CS_SET_AVATAR_REQ send = new CliProto.CS_SET_AVATAR_REQ();
        // Same encoding as the hat request: true is 1 and false is 0.
        send.m_WithAvatar = (bWithAvatar ? (byte)1 : (byte)0);

        SDNetGlobal.SendMessage(send);

        return true;
    }
	#endregion
    #region ChaosConfigFun

    /// <summary>
    /// Load callback for a scene buff. It spawns the pickup only if its UID is still in the pending
    /// list, removing it from that list. An entry cleared by a Clear or Die notice while loading is
    /// only logged.
    /// </summary>
    static void OnLoadSceneBuff(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
            return;
        bool hasFind = false;
        for (int i = 0; i < sdGameLevel.instance.tuiTuLogic.GetallSceneBuffUid().Count; ++i)
        {
            if ((int)param.userdata0 == sdGameLevel.instance.tuiTuLogic.GetallSceneBuffUid()[i])
            {
                hasFind = true;
                sdGameLevel.instance.tuiTuLogic.GetallSceneBuffUid().RemoveAt(i);
                break;
            }
        }
        if(!hasFind)
        {
            Debug.Log(Time.time+"OnLoadSceneBuff uid:"+(int)param.userdata0);
        }
        else
        {
            // The pickup is placed at the server position with no rotation and given its UID and
            // buff ID before it joins AllSceneBuff.
            GameObject newObj = ((GameObject)(GameObject.Instantiate(obj, param.pos, Quaternion.identity)));
            sdLevelAddBuff_DeadOrAlive levelAddBuff = newObj.GetComponent<sdLevelAddBuff_DeadOrAlive>();
            if (levelAddBuff != null)
            {
                levelAddBuff.uid = (int)param.userdata0;
                levelAddBuff.Refresh((int)param.userdata1);
                sdGameLevel.instance.tuiTuLogic.AllSceneBuff.Add(levelAddBuff);
                // A minimap marker is added only when either minimap mode is shown.
                if (sdGameLevel.instance.ShowSmallMap||sdGameLevel.instance.ShowPVP15V15SmallMap)
                {
                    sdUICharacter.Instance.SetSmallMapFlag(levelAddBuff, true);
                }
            }
            else
            {
                Debug.Log("OnLoadSceneBuff levelAddBuff = null");
            }
        }
    }
    #endregion


    static void OnRobotKilled(sdActorInterface kActor)
    {
        // Hooked to each robot's NotifyKilled. It clears buffs not kept through death and stops
        // the robot's movement.
        sdGameActor kGameActor = (kActor as sdGameActor);
        if (kGameActor != null)
        {
            kGameActor.ClearNotDeathHoldBuffer();
            kGameActor.MotionController.enabled = false;
        }
    }

    public static void OnMainCharKilled(sdActorInterface kActor)
    {
        sdGameActor kGameActor = (kActor as sdGameActor);
        if (kGameActor != null)
        {
            // Stops movement for a dead main character. Callers attach this to the kill
            // notification.
            kGameActor.MotionController.enabled = false;
        }
    }

    public static void MoveMainCharToRelivePoint(int campID)
    {
        GameObject relivePointObj = null;
        // Camp 2 uses the scene object "@RelivePoint2" and every other camp uses "@RelivePoint". A
        // missing marker logs and leaves the character where it is.
        if (campID == (int)CampType.CampType_2)
        {
            relivePointObj = GameObject.Find("@RelivePoint2");
        }
        else
        {
            relivePointObj = GameObject.Find("@RelivePoint");
        }

        if (relivePointObj == null)
        {
            Debug.Log("Must have a @relivePoint gameobject!");
            return;
        }

        Vector3 relivePointPos = relivePointObj.transform.position;
        // The character lands within ±2 units of the marker in X and Z. Y is taken from the
        // marker.
        float randomX = UnityEngine.Random.Range(-2f, 2f);
        float randomZ = UnityEngine.Random.Range(-2f, 2f);
        relivePointPos.x += randomX;
        relivePointPos.z += randomZ;
        sdGlobalDatabase.Instance.mainChar.transform.position = relivePointPos;
    }

    public static void MoveMainCharToBirthPoint(int campID)
    {
        GameObject birthPointObj = null;
        // Same scheme as the relive point, with "@BirthPoint2" for camp 2 and "@BirthPoint"
        // otherwise.
        if (campID == (int)CampType.CampType_2)
        {
            birthPointObj = GameObject.Find("@BirthPoint2");
        }
        else
        {
            birthPointObj = GameObject.Find("@BirthPoint");
        }

        if (birthPointObj == null)
        {
            Debug.Log("Must have a @BirthPoint gameobject!");
            return;
        }

        Vector3 birthPointPos = birthPointObj.transform.position;
        float randomX = UnityEngine.Random.Range(-2f, 2f);
        float randomZ = UnityEngine.Random.Range(-2f, 2f);
        birthPointPos.x += randomX;
        birthPointPos.z += randomZ;
        sdGlobalDatabase.Instance.mainChar.transform.position = birthPointPos;
    }

    public static void MoveMainCharToRandomBirthPoint(int campID, int position = -1)
    {
        // position -1 picks a random point 0–2. Camp 1 uses the "@BirthPointB" markers and every
        // other camp "@BirthPointR". For example, camp 1 with point 2 looks up "@BirthPointB2".
        int birthPoint = 0;
        if (position == -1)
        {
            birthPoint = UnityEngine.Random.Range(0, 3);
        }
        else
        {
            birthPoint = position;
        }
        GameObject birthPointObj = null;
        if (campID == (int)CampType.CampType_1)
        {
            birthPointObj = GameObject.Find("@BirthPointB" + birthPoint);
        }
        else
        {
            birthPointObj = GameObject.Find("@BirthPointR" + birthPoint);
        }

        if (birthPointObj == null)
        {
            Debug.Log("Must have a @BirthPoint gameobject!");
            return;
        }

        Vector3 birthPointPos = birthPointObj.transform.position;
        float randomX = UnityEngine.Random.Range(-2f, 2f);
        float randomZ = UnityEngine.Random.Range(-2f, 2f);
        birthPointPos.x += randomX;
        birthPointPos.z += randomZ;
        sdGlobalDatabase.Instance.mainChar.transform.position = birthPointPos;
    }

    static void msg_SCID_CHAOS_CAMP_NTF(int iMsgID, ref CMessage msg)
    {
        SC_CHAOS_CAMP_NTF refMsg = msg as SC_CHAOS_CAMP_NTF;
        if (refMsg == null)
            return;

        Debug.Log("msg_SCID_CHAOS_CAMP_NTF");
        // The full camp list is stored in sdTeamMgr, where CreateNetChar reads it for players who
        // appear later.
        sdTeamMgr.Instance.campInfo = refMsg;
        for (int i = 0; i < refMsg.m_Count; i++)
        {
            // selfCamp must be set before the classification loop below, because it compares every
            // other player's camp against it.
            if (refMsg.m_CampInfos[i].m_RoleDBID == sdGlobalDatabase.Instance.mainChar.DBID)
            {
                sdTeamMgr.Instance.selfCamp = refMsg.m_CampInfos[i].m_CampID;
                sdUICharacter.Instance.SetSmallCampBg();
            }
        }
        //enter Scene
        if (refMsg.m_Type == 3)
        {
            for (int i = 0; i < refMsg.m_Count; i++)
            {
                if (refMsg.m_CampInfos[i].m_RoleDBID == sdGlobalDatabase.Instance.mainChar.DBID)
                {
                    MoveMainCharToBirthPoint(refMsg.m_CampInfos[i].m_CampID);
                }
            }
        }
        // Scene
        if (refMsg.m_Type == 2 || refMsg.m_Type == 4)
        {
            bool bSetEnemyName = true;
            int iEnemyCnt = 0;
            // Types 2 and 4 move the main character to its birth point and sort every other listed
            // player into ally or enemy, setting group, health bar and team records for players
            // already present.
            for (int i = 0; i < refMsg.m_Count; i++)
            {
                if (refMsg.m_CampInfos[i].m_RoleDBID == sdGlobalDatabase.Instance.mainChar.DBID)
                {
                    if (refMsg.m_Type == 2 || refMsg.m_Type == 4)
                    {
                        MoveMainCharToBirthPoint(refMsg.m_CampInfos[i].m_CampID);
                    }
                    else if (refMsg.m_Type == 5)
                    {
                        MoveMainCharToRandomBirthPoint(refMsg.m_CampInfos[i].m_CampID);
                    }
                }
                else
                {
                    sdGameActor pnetCharTemp = sdGameLevel.instance.FindNetCharByDBID(refMsg.m_CampInfos[i].m_RoleDBID);
                    if (pnetCharTemp != null)
                    {
                        Debug.Log("campName" + pnetCharTemp.Name);
                    }
                    if (refMsg.m_CampInfos[i].m_CampID == sdTeamMgr.Instance.selfCamp)
                    {
                        Debug.Log("campSelf");
                        if (pnetCharTemp != null)
                            pnetCharTemp.ChangeGroupID(GroupIDType.GIT_PlayerA);
                        // the previous two id is self camp team mem
                        if (sdTeamMgr.Instance.teamerID[0] == 0 || sdTeamMgr.Instance.teamerID[0] == refMsg.m_CampInfos[i].m_RoleDBID)
                        {
                            sdTeamMgr.Instance.teamerID[0] = refMsg.m_CampInfos[i].m_RoleDBID;
                        }
                        else
                        {
                            sdTeamMgr.Instance.teamerID[1] = refMsg.m_CampInfos[i].m_RoleDBID;
                        }
                        if (pnetCharTemp != null)
                        {
                            // Type 4 passes a different pair of health-bar flags than type 2. Only
                            // type 2 registers the ally death hook.
                            if (refMsg.m_Type == 4)
                                pnetCharTemp.ActiveCommonHPBar(true, Color.green, true, true, true, false, true, true, FrameType.First);
                            else
                                pnetCharTemp.ActiveCommonHPBar(true, Color.green, true, true, true, true, false, true, FrameType.First);
                            // Removing the handler before adding it keeps exactly one KillTeamer
                            // subscription when camp messages repeat.
                            if (refMsg.m_Type != 4)
                            {
                                // assure no duplicate notify kill func registrated
                                pnetCharTemp.NotifyKilled -= sdUICharacter.Instance.KillTeamer;
                                pnetCharTemp.NotifyKilled += sdUICharacter.Instance.KillTeamer;
                            }
                            
                        }
                    }
                    else//（阵营为2）
                    {
                        Debug.Log("campEnemy");
                        if (pnetCharTemp != null)
                            pnetCharTemp.ChangeGroupID(GroupIDType.GIT_MonsterB);
                        // Enemy DBIDs are stored in message order starting at index 0. The first
                        // enemy already present supplies enemyName.
                        sdTeamMgr.Instance.enemyTeamerID[iEnemyCnt] = refMsg.m_CampInfos[i].m_RoleDBID;
                        iEnemyCnt++;
                        if (pnetCharTemp != null)
                        {
                            if (bSetEnemyName)
                            {
                                sdTeamMgr.Instance.enemyName = pnetCharTemp.Name.Trim('\0');
                                bSetEnemyName = false;
                            }
                            if (refMsg.m_Type == 4)
                                pnetCharTemp.ActiveCommonHPBar(true, Color.red, true, true, true, false, true, true, FrameType.First);
                            else
                                pnetCharTemp.ActiveCommonHPBar(true, Color.red, true, true, true, true, false, true, FrameType.First);
                        }
                    }
                }
            }
            // Guild war recomputes relive and birth positions after camps are known.
            if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
            {
                sdGameLevel.instance.SetReliveAndBirthPos();
            }
        }
    }
    #region SoloRoleMsg1V1单挑消息
    //申请单挑
    public static void sendSOLO_APPLY_REQ(ulong DBID)
    {
        // Challenging yourself is refused locally and nothing is sent.
        Debug.Log("sendSOLO_APPLY_REQ");
        if (DBID == sdGlobalDatabase.Instance.mainChar.DBID)
        {
            sdUICharacter.Instance.ShowMsgLine("你不能與自己切磋！");
            return;
        }
        CS_SOLO_APPLY_REQ send = new CS_SOLO_APPLY_REQ();
        send.m_RoleDBID = DBID;
        SDNetGlobal.SendMessage(send);
    }

    static void msg_SCID_SOLO_APPLY_ACK(int iMsgID, ref CMessage msg)
    {
        SC_SOLO_APPLY_ACK refMsg = msg as SC_SOLO_APPLY_ACK;
        if (refMsg == null)
            return;
        if (refMsg.m_Result == 0)
        {
            // Any nonzero SOLO_DBID marks a pending duel, which msg_CHAOS_TIME_INFO_NTF checks
            // before showing its countdown, so a successful apply sets the placeholder 1.
            sdGlobalDatabase.Instance.SOLO_DBID = 1;
            Debug.Log("SOLO OK");
        }
        else
        {
            Debug.Log("SOLO " + refMsg.m_Result);
        }
    }

    //被申请
    static void msg_SCID_SOLO_APPLY_NTF(int iMsgID, ref CMessage msg)
    {
        SC_SOLO_APPLY_NTF refMsg = msg as SC_SOLO_APPLY_NTF;
        if (refMsg == null)
            return;
        // Stores the challenger's DBID, name, level, attack and military level for the invite UI,
        // starts a 30-second answer window, sets HasSoloInvite and plays the invite sound.
        Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("SoloInvite"), Color.yellow);
        sdGlobalDatabase.Instance.SOLO_DBID = refMsg.m_RoleDBID;
        Debug.Log("SOLO_APPLY_NTF = " + refMsg.m_RoleDBID);
        
        sdGlobalDatabase.Instance.SOLO_NAME = System.Text.Encoding.UTF8.GetString(refMsg.m_RoleName).Trim('\0');
        sdGlobalDatabase.Instance.SOLO_TIME = 30;//30秒倒计时

        sdGlobalDatabase.Instance.SOLO_LEVEL = refMsg.m_Level;
        sdGlobalDatabase.Instance.SOLO_ATK = refMsg.m_Atk;
        sdGlobalDatabase.Instance.SOLO_MiliLvl = refMsg.m_MiliLvl;

        Singleton<sdGlobalDatabase>.Instance.HasSoloInvite = true;

        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound/PK_receive.wav", 1.0f);
    }

    //回复单挑申请
    public static void send_SOLO_REPLY_REQ(bool bApplySolo, ulong DBID)
    {
        CS_SOLO_REPLY_REQ send = new CS_SOLO_REPLY_REQ();
        // Accepting is sent as 0 and refusing as 1, the reverse of the bool.
        send.m_Result = (bApplySolo ? 0 : 1);
        send.m_RoleDBID = DBID;
        SDNetGlobal.SendMessage(send);
    }

    static void msg_SCID_SOLO_REPLY_NTF(int iMsgID, ref CMessage msg)
    {
        SC_SOLO_REPLY_NTF refMsg = msg as SC_SOLO_REPLY_NTF;
        if (refMsg == null)
            return;
        Debug.Log("SOLO_REPLY_NTF" + refMsg.m_Result);
        //回复时，客户端自行计算后续逻辑比如开始倒计时
        if (refMsg.m_Result == 0)
        {
            sdGlobalDatabase.Instance.SOLO_NAME = System.Text.Encoding.UTF8.GetString(refMsg.m_RoleName).Trim('\0');
            sdGlobalDatabase.Instance.SOLO_TEAM = refMsg.m_Position;
            sdGlobalDatabase.Instance.HasSoloInvite = false;
            if (sdGameLevel.instance != null)
            {
                sdGameLevel.instance.Set1V1BirthPos();
            }
        }
        //拒绝
        else if (refMsg.m_Result == 1)
        {
            string name = System.Text.Encoding.UTF8.GetString(refMsg.m_RoleName).Trim('\0');
            Singleton<sdUICharacter>.Instance.ShowMsgLine(name + "拒絕與你切磋！");
        }
    }

    static void JumpMainCity()
    {
        // Hides the result window, if one exists, before leaving for the main city.
        if (sdUICharacter.Instance.GetJiesuanWnd() != null)
        {
            sdUICharacter.Instance.GetJiesuanWnd().SetActive(false);
        }
        sdUICharacter.JumpToMainCity();
    }

    static void WorldShareMsg()
    {
        // No share is offered when the remaining share count is zero or below. Otherwise a confirm
        // dialog shows the cost from the config entry PKsharecost and calls WordShare on confirm.
        if (sdGlobalDatabase.Instance.SOLO_SHARE <= 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("SoloShareLimit"), Color.yellow);
            return;
        }

        sdHashtable conf = sdConfDataMgr.Instance().GetTable("config");
        if (conf != null)
        {
            sdHashtable item = conf["PKsharecost"] as sdHashtable;
            Singleton<sdUICharacter>.Instance.ShowOkCanelMsg(string.Format(sdConfDataMgr.Instance().GetShowStr("WorldShare"), item["value"].ToString()), WordShare);
        }
    }

    static void WordShare()
    {
        sdHashtable conf = sdConfDataMgr.Instance().GetTable("config");
        if (conf == null)
            return;
        sdHashtable item = conf["PKsharecost"] as sdHashtable;
        // Bound and unbound currency together must cover the configured cost. The share count is
        // decremented locally right after sending, without waiting for a reply.
        if ((sdGlobalDatabase.Instance.mainChar.Property as sdPlayerProperty).NonCash
            + (sdGlobalDatabase.Instance.mainChar.Property as sdPlayerProperty).Cash < int.Parse(item["value"].ToString()))
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("nocash"));
            return;
        }

        CS_SOLO_SHARE_REQ ccRef = new CS_SOLO_SHARE_REQ();
        ccRef.m_EnemyLevel = sdGlobalDatabase.Instance.SOLO_LEVEL;
        ccRef.m_EnemyName = Encoding.UTF8.GetBytes(sdGlobalDatabase.Instance.SOLO_NAME);
        ccRef.m_Type = 0;
        SDNetGlobal.SendMessage(ccRef);
        --sdGlobalDatabase.Instance.SOLO_SHARE;
    }

    static void msg_SCID_SOLO_RESULT_NTF(int iMsgID, ref CMessage msg)
    {
        // Level and experience of the main character and each team pet are recorded before the
        // result window opens, presumably so the window can compare against values after rewards.
        // The treasure data is sent empty because duels give no chest.
        Singleton<sdUICharacter>.Instance.lastLevelList.Clear();
        LastLevelInfo tempInfo;
        tempInfo = new LastLevelInfo();
        tempInfo.isRole = true;
        sdPlayerProperty roleProp = (sdPlayerProperty)(sdGlobalDatabase.Instance.mainChar.Property);
        tempInfo.exp = roleProp.Experience;
        tempInfo.level = roleProp.Level;
        Singleton<sdUICharacter>.Instance.lastLevelList.Add(tempInfo);
        for (int indexA = 0; indexA < Singleton<sdNewPetMgr>.Instance.PetTeamSize; indexA++)
        {
            ulong petDBID = Singleton<sdNewPetMgr>.Instance.GetPetFromTeamByIndex(indexA);
            sdPetProperty petPro = Singleton<sdNewPetMgr>.Instance.GetPetInfo(petDBID);
            if (petPro == null)
                continue;
            tempInfo = new LastLevelInfo();
            tempInfo.level = petPro.Level;
            tempInfo.exp = petPro.Experience;
            tempInfo.isRole = false;
            tempInfo.id = petDBID;
            Singleton<sdUICharacter>.Instance.lastLevelList.Add(tempInfo);
        }
        EventDelegate victory_share = new EventDelegate(() => { WorldShareMsg(); });
        EventDelegate back = new EventDelegate(() => { JumpMainCity(); });
        SC_SOLO_RESULT_NTF refMsg = (SC_SOLO_RESULT_NTF)msg;
        SC_TREASURE_CHEST_NTF treasure = new SC_TREASURE_CHEST_NTF();
        treasure.m_LevelID = 0;
        treasure.m_CurGetStar = 0;
        treasure.m_QuickEnd = 0;
        treasure.m_Money = 0;
        treasure.m_Experience = 0;
        treasure.m_PetAboutCount = 0;
        treasure.m_GetCount = 0;
        treasure.m_TempCount = 0;
        // Result 0 shows a neutral end screen. Otherwise the main character either won, which adds
        // a share button and stores the loser's level for the share message, or lost.
        if (refMsg.m_Result == 0)
        {
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.End, string.Empty, null, "fhzc", back);
        }
        else if (refMsg.m_WinnerRoleDBID == Singleton<sdGlobalDatabase>.Instance.mainChar.DBID)
        {
            Singleton<sdGlobalDatabase>.Instance.SOLO_LEVEL = refMsg.m_LoserRoleLevel;
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.Victory, "Tsjxy", victory_share, "fhzc", back);
        }
        else
        {
            Singleton<sdUICharacter>.Instance.SetJiesuanInfo(ResultType.Fail, string.Empty, null, "fhzc", back);
        }
        Singleton<sdUICharacter>.Instance.SetJiesuanMsg(treasure);
        Singleton<sdUICharacter>.Instance.ShowJiesuanWnd(1);
    }

    private static void On_SOLO_RESULT_Confirm()
    {
        // Returns to the world map.
        sdUICharacter.JumpToWorldMap();
    }
    #endregion
    public static void ReName(UInt64 DBID, string name)
    {
        // Null and empty names are both refused with the same message before anything is sent.
        if (name == null)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("新名字不能為空！", null);
            return; 
        }

        if (name.Length == 0)
        {
            Singleton<sdUICharacter>.Instance.ShowOkMsg("新名字不能為空！", null);
            return;
        }

        CliProto.GSPKG_CHANGEROLENAME_REQ send = new CliProto.GSPKG_CHANGEROLENAME_REQ();
        send.m_DBID = DBID;
        // The new name is sent as UTF-8 without padding.
        send.m_NewRoleName = System.Text.Encoding.UTF8.GetBytes(name);
        SDNetGlobal.SendMessage(send);
    }

    static void msg_GSPKG_CHANGEROLENAME_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.GSPKG_CHANGEROLENAME_ACK refMsg = msg as CliProto.GSPKG_CHANGEROLENAME_ACK;
        // Error codes: 0 success, 1 blocked words, 2 no rename card, 3 name taken, 4 other
        // failure. Other codes show nothing.
        switch (refMsg.m_ErrCode)
        {
            case 0:
                {
                    // TrimEnd removes only the trailing NUL padding.
                    string strName = System.Text.Encoding.UTF8.GetString(refMsg.m_NewRoleName).TrimEnd('\0');
                    // The new name is written to the base property, the live property and the
                    // character, and pushed to the UI under the key "Name".
                    Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Name = strName;
                    sdGlobalDatabase.Instance.mainChar.Property.Name= strName;
                    sdGlobalDatabase.Instance.mainChar.Name= strName;

                    Hashtable roleData = new Hashtable();
                    roleData["value"] = strName;
                    Singleton<sdUICharacter>.Instance.SetProperty("Name", roleData);
					Singleton<sdUICharacter>.Instance.ShowMsgLine("改名成功！", MSGCOLOR.Yellow);
                    Singleton<sdUICharacter>.Instance.ShowInputBoxWnd(false, 0);
                }
                break;
            case 1:
					Singleton<sdUICharacter>.Instance.ShowMsgLine("新名字中存在屏蔽字，改名失敗！", MSGCOLOR.Yellow);
                break;
            case 2:
					Singleton<sdUICharacter>.Instance.ShowMsgLine("沒有改名卡，改名失敗！", MSGCOLOR.Yellow);
                break;
            case 3:
					Singleton<sdUICharacter>.Instance.ShowMsgLine("新名字已被其他人使用，改名失敗！", MSGCOLOR.Yellow);
                break;
            case 4:
					Singleton<sdUICharacter>.Instance.ShowMsgLine("改名失敗！", MSGCOLOR.Yellow);
				break;
		}
    }

    static void msg_GSPKG_CHANGEROLENAME_NTF(int iMsgID, ref CMessage msg)
    {
        CliProto.GSPKG_CHANGEROLENAME_NTF refMsg = msg as CliProto.GSPKG_CHANGEROLENAME_NTF;
        ulong iDBID = refMsg.m_DBID;
        string strName = System.Text.Encoding.UTF8.GetString(refMsg.m_NewRoleName).TrimEnd('\0');
        // Renames any known actor. Only characters whose exact type is sdNetChar have their name
        // plate rebuilt.
        sdGameActor actor = GetActorByDBID(iDBID);
        if (actor == null)
            return;
        actor.Name = strName;
        Debug.Log(iDBID + " rename ");
        if (actor.GetType() == typeof(sdNetChar))
        {
            if (actor.CommonHPBar != null)
            {
                sdHPBar hpbar = actor.CommonHPBar.GetComponent<sdHPBar>();
                Debug.Log("name=" + strName);
                Debug.Log("titleid=" + strName);
                bool isPVP_Team = (sdGameLevel.LevelType.PVP_TeamSync == sdGameLevel.instance.levelType);
                // The server name appears on the plate only in PVP_TeamSync. The colour constant
                // is passed through unchanged.
                hpbar.Init(strName, Color.black, actor.VipLevel, actor.TitleID, actor.GuildName, FrameType.First, 0xfff883ff, isPVP_Team ? actor.ServerName : string.Empty);
            }
        }
    }
	#region TitleSys
    public static void Send_CS_TITLE_TITLE_LIST_REQ()
    {
        CliProto.CS_TITLE_TITLE_LIST_REQ send = new CliProto.CS_TITLE_TITLE_LIST_REQ();
        SDNetGlobal.SendMessage(send);
    }

    static void msg_SCID_TITLE_TITLE_LIST_NTF(int iMsgID, ref CMessage msg)
    {
        // The title manager is reset and reloaded from config before the server's list is applied.
        Singleton<sdRoleTitleMgr>.Instance.Clear();
        Singleton<sdRoleTitleMgr>.Instance.RefreshAllTitles();
        int curUsedTitleId = -1;
        CliProto.SC_TITLE_TITLE_LIST_NTF refMsg = (CliProto.SC_TITLE_TITLE_LIST_NTF)msg;

        for (int iTel = 0; iTel < refMsg.m_TitleList.m_Count; ++iTel)
        {
            int titleID = refMsg.m_TitleList.m_TitleInfo[iTel].m_TitleID;
            int titleState = refMsg.m_TitleList.m_TitleInfo[iTel].m_CD00; //视图完成状态的
            // Expiry arrives in seconds and is stored in milliseconds. For example, 3600 becomes
            // 3,600,000.
            ulong curTime = (ulong)refMsg.m_TitleList.m_TitleInfo[iTel].m_ExpireTime * 1000;
            int removeFlag = refMsg.m_TitleList.m_TitleInfo[iTel].m_Status;
            sdTitleIcon icon = new sdTitleIcon();
            icon.iTitleId = titleID;
            icon.iCurFinishState = titleState;
            // Status 0 means not yet obtained, 1 obtained, and 2 obtained and currently worn.
            // Every listed title is removed from the all-titles list whatever its status.
            if (removeFlag == 0)
            {
                Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList.Add(icon);
            }
            else if (removeFlag == 1)
            {
                icon.iExpireTime = curTime;
                Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Add(icon);
            }
            else if (removeFlag == 2)
            {
                icon.iExpireTime = curTime;
                curUsedTitleId = titleID;
                Singleton<sdRoleTitleMgr>.Instance.curUsedId = curUsedTitleId;
                Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Add(icon);
            }
            Singleton<sdRoleTitleMgr>.Instance.RemoveTitleByIdFromAllTitle(titleID);
        }
        Singleton<sdRoleTitleMgr>.Instance.RefreshUnObTitles();
        if (sdGlobalDatabase.Instance.mainChar == null)
        {
            Debug.Log("mainChar is null -- Title");
            return;
        }
        sdMainChar mainChar = sdGlobalDatabase.Instance.mainChar;
        int mainCharTitleId = mainChar.TitleID;
        // When the server's worn title differs from the character's, the old title's buff is
        // removed, the new one's added, and the name plate created or rebuilt with the new title.
        // A character with no worn title uses -1.
        if (mainCharTitleId != curUsedTitleId)
        {
            //服务器发回的主角称号 、客户端玩家的称号不一致时，服务器为准
            if (mainCharTitleId != -1)
            {
                sdHashtable roleInfoTable = sdConfDataMgr.Instance().GetRoleTitleTableItem(mainCharTitleId);
                if (roleInfoTable != null)
                    mainChar.RemoveBuff((int)roleInfoTable["buffID"]);
            }

            mainChar.TitleID = curUsedTitleId;

            if (curUsedTitleId != -1)
            {
                Singleton<sdRoleTitleMgr>.Instance.curUsedId = curUsedTitleId;
                sdHashtable roleInfoTable = sdConfDataMgr.Instance().GetRoleTitleTableItem(curUsedTitleId);
                if (roleInfoTable != null)
                    sdGlobalDatabase.Instance.mainChar.AddBuff((int)roleInfoTable["buffID"], 0, sdGlobalDatabase.Instance.mainChar);

                //主角显示称号
                bool isPVP_Team = sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar || sdGameLevel.LevelType.PVP_15V15 == sdGameLevel.instance.levelType;
                if (mainChar.CommonHPBar == null)
                {
                    mainChar.ActiveCommonHPBar(true, Color.black, true, false, true, true, true, isPVP_Team, FrameType.First);
                }
                else
                {
                    sdHPBar hpBar = mainChar.CommonHPBar.GetComponent<sdHPBar>();
                    hpBar.Init(mainChar.Name, Color.black, mainChar.VipLevel, mainChar.TitleID, mainChar.GuildName, FrameType.First, 0xfff883ff, isPVP_Team ? mainChar.ServerName : string.Empty);
                }
            }
        }
    }

    public static void Send_CS_TITLE_REFRESH_TITLE_UNOBTLIST_REQ()
    {
        // Each unobtained title whose state equals 0 sends its first condition and four parameters
        // from its config row. A title missing from config stops the loop, so later titles are not
        // requested.
        for (int iTel = 0; iTel < Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList.Count; iTel++)
        {
            int iTitleId = Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList[iTel].iTitleId;
            int trueState = 0;
            if (Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList[iTel].iCurFinishState == trueState)
            {
                sdHashtable roleInfoTable = sdConfDataMgr.Instance().GetRoleTitleTableItem(iTitleId);
                if (roleInfoTable == null)
                    return;
                CliProto.CS_TITLE_REFRESH_REQ refreshSend = new CliProto.CS_TITLE_REFRESH_REQ();
                refreshSend.m_TitleID = iTitleId;
                refreshSend.m_Condition = int.Parse(roleInfoTable["c0.Condtion"].ToString());
                refreshSend.m_Para0 = int.Parse(roleInfoTable["c0.Para0"].ToString());
                refreshSend.m_Para1 = int.Parse(roleInfoTable["c0.Para1"].ToString());
                refreshSend.m_Para2 = int.Parse(roleInfoTable["c0.Para2"].ToString());
                refreshSend.m_Para3 = int.Parse(roleInfoTable["c0.Para3"].ToString());
                SDNetGlobal.SendMessage(refreshSend);
            }
        }
    }
    public static void Send_CS_TITLE_USE_TITLE_REQ(int titleID)
    {
        CliProto.CS_TITLE_INSTALL_REQ send = new CliProto.CS_TITLE_INSTALL_REQ();
        send.m_TitleID = titleID;
        SDNetGlobal.SendMessage(send);
    }

    static void msg_SC_TITLE_USE_TITLE_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_TITLE_INSTALL_ACK refMsg = (CliProto.SC_TITLE_INSTALL_ACK)msg;
        int setTitleId = (int)refMsg.m_TitleID;
        // The result is parsed from its string form into an int. Code 1 means the conditions are
        // not met and 3 that the title expired. Other codes show nothing.
        int setRes = int.Parse(refMsg.m_Result.ToString());
        if (setRes == 1)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("您還未達成使用條件！", MSGCOLOR.Yellow);
        }

        if (setRes == 3)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine("該稱號已過期！", MSGCOLOR.Yellow);
        }
    }
    static void msg_SCID_UPTATEROLETITLE_NTF(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_TITLE_UPDATE_NTF refMsg = (CliProto.SC_TITLE_UPDATE_NTF)msg;
        int titleID = refMsg.m_Title.m_TitleID;
        int state = refMsg.m_Title.m_Status;


        sdTitleIcon icon = new sdTitleIcon();
        int oldTitleId = -1;
        if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
        {
            oldTitleId = Singleton<sdGlobalDatabase>.Instance.mainChar.TitleID;
        }
        // State 0 updates the progress of the matching unobtained entry.
        if (state == 0)
        {
            icon.iTitleId = titleID;
            icon.iCurFinishState = refMsg.m_Title.m_CD00;
            for (int iTel = 0; iTel < Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList.Count; iTel++)
            {
                sdTitleIcon temp = Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList[iTel];
                if (temp.iTitleId == titleID)
                {
                    Singleton<sdRoleTitleMgr>.Instance.unObTitleIconList[iTel].iCurFinishState = icon.iCurFinishState;
                }
            }
        }
        else if (state == 1)
        {
            // State 1 for the currently worn title means it was lost: its buff is removed and the
            // character's title becomes -1. State 1 for any other title means it was newly
            // obtained.
            if (titleID == oldTitleId)
            {
                if (Singleton<sdGlobalDatabase>.Instance.mainChar == null)
                    return;
                sdHashtable roleInfoTable = sdConfDataMgr.Instance().GetRoleTitleTableItem(oldTitleId);
                if (roleInfoTable != null)
                    Singleton<sdGlobalDatabase>.Instance.mainChar.RemoveBuff((int)roleInfoTable["buffID"]);

                sdRoleTitleWnd wndScr = Singleton<sdUICharacter>.Instance.roleTitleWnd?.GetComponent<sdRoleTitleWnd>();
                sdGlobalDatabase.Instance.mainChar.TitleID = -1;
                if (wndScr != null)
                {
                    wndScr.MarkObtRoleTitle(false);
                }
            }
            else
            {
                //判断-是否已经有此称号了
                bool isHasObtTitle = false;
                bool isReshFirst = Singleton<sdRoleTitleMgr>.Instance.bIsFirstShow;
                for (int iTal = 0; iTal < Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Count; iTal++)
                {
                    sdTitleIcon temp = Singleton<sdRoleTitleMgr>.Instance.obTitleIconList[iTal];
                    if (temp.iTitleId == titleID)
                    {
                        isHasObtTitle = true;
                        break;
                    }
                }

                // A title not yet in the obtained list is added with its expiry in milliseconds
                // and marked as new. The obtain popup opens at most once until bIsFirstShow is
                // reset elsewhere, and only while the "$TownUi" object is active.
                if (!isHasObtTitle)
                {
                    Debug.Log("obtain new title id==" + titleID);
                    icon.iTitleId = titleID;
                    icon.iCurFinishState = refMsg.m_Title.m_CD00;
                    icon.iExpireTime = (ulong)refMsg.m_Title.m_ExpireTime * 1000;
                    Singleton<sdRoleTitleMgr>.Instance.obTitleIconList.Add(icon);
                    Singleton<sdRoleTitleMgr>.Instance.RemoveTitleByIdFromUnObTitle(titleID);
                    Singleton<sdRoleTitleMgr>.Instance.lObtTitleIds.Add(titleID);
                    Singleton<sdRoleTitleMgr>.Instance.isHaveNewTitleId = true;
                    //显示获得称号界面
                    GameObject townOBJ = GameObject.Find("$TownUi");
                    if (townOBJ == null)
                        Debug.Log("townOBJ is null -- title");
                    if (!isReshFirst && townOBJ != null && townOBJ.activeInHierarchy)
                    {
                        Singleton<sdRoleTitleMgr>.Instance.ShowObtRoleTitlePanel();
                        Singleton<sdRoleTitleMgr>.Instance.bIsFirstShow = true;
                    }
                }
            }
        }
        else if (state == 2)
        {
            // State 2 swaps the worn title: the old title's buff is removed and the new title's
            // buff added. The character's title ID and curUsedId are updated only when the title
            // window exists.
            if (Singleton<sdGlobalDatabase>.Instance.mainChar == null)
                return;
            sdHashtable roleInfoTable = sdConfDataMgr.Instance().GetRoleTitleTableItem(oldTitleId);
            if (roleInfoTable != null)
                Singleton<sdGlobalDatabase>.Instance.mainChar.RemoveBuff((int)roleInfoTable["buffID"]);

            roleInfoTable = sdConfDataMgr.Instance().GetRoleTitleTableItem(titleID);
            if (roleInfoTable != null)
                Singleton<sdGlobalDatabase>.Instance.mainChar.AddBuff((int)roleInfoTable["buffID"], 0, Singleton<sdGlobalDatabase>.Instance.mainChar);

            if (Singleton<sdUICharacter>.Instance.roleTitleWnd != null)
            {
                sdRoleTitleWnd wndScr = Singleton<sdUICharacter>.Instance.roleTitleWnd.GetComponent<sdRoleTitleWnd>();
                sdGlobalDatabase.Instance.mainChar.TitleID = titleID;
                Singleton<sdRoleTitleMgr>.Instance.curUsedId = titleID;
                wndScr.MarkObtRoleTitle(true);
            }
        }
    }

    static void msg_SCID_CHANGEROLETITLE_NTF(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_TITLE_BROADCAST_NTF refMsg = (CliProto.SC_TITLE_BROADCAST_NTF)msg;
        ulong iDBID = refMsg.m_DBID;
        // Another player changed their worn title. Only characters whose exact type is sdNetChar
        // get their plate rebuilt.
        sdGameActor actor = GetActorByDBID(iDBID);
        if (actor == null)
            return;
        int titleID = refMsg.m_InstallTitleID;
        Debug.Log(iDBID + " retitle ");
        if (actor.GetType() == typeof(sdNetChar))
        {
            if (actor.CommonHPBar != null)
            {
                sdHPBar hpbar = actor.CommonHPBar.GetComponent<sdHPBar>();
                Debug.Log("titleid=" + titleID);
                bool isPVP_Team = (sdGameLevel.LevelType.PVP_TeamSync == sdGameLevel.instance.levelType);
                hpbar.Init(actor.Name, Color.black, actor.VipLevel, titleID, actor.GuildName, FrameType.First, 0xfff883ff, isPVP_Team ? actor.ServerName : string.Empty);
            }
        }
    }
	#endregion
    public static void Send_CS_SUMMON_APPEAR(ushort count, CliProto.SSummonAppear[] summons)
    {
        // The first count entries are copied into the outgoing message. The summons array must
        // hold at least count elements.
        CliProto.CS_SUMMON_APPEAR send = new CliProto.CS_SUMMON_APPEAR();
        send.m_Count = count;
        for (int i = 0; i < count; ++i)
        {
            send.m_Summons[i] = summons[i];
        }
        SDNetGlobal.SendMessage(send);
    }
    /// <summary>
    /// Kills the first retainer that is an sdGameMonster with the given DBID by removing its
    /// current HP. It stays in the Retainer list.
    /// </summary>
    public static void Remove_SkillSummon(sdGameActor actor, ulong DBID)
    {
        if (actor != null)
        {
            for (int i = 0; i < actor.Retainer.Count; ++i)
            {
                sdGameMonster pet = actor.Retainer[i] as sdGameMonster;
                if (pet != null)
                {
                    if (pet.DBID ==DBID)
                    {
                        int curHP = pet.GetCurrentHP();
                        pet.AddHP(-curHP);
                        return;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Removes the first retainer of the same summon template (for sdGameMonster) or the same
    /// object ID (for sdNetPet). A monster summon first has its HP zeroed and, in the listed modes,
    /// a self-inflicted full-max-HP damage notice is sent, so other clients see it die. The matched
    /// retainer is then removed from the list and destroyed.
    /// </summary>
    public static void Remove_SkillSummon_ByTemplateID(sdGameActor actor, CliProto.SSummonAppear info)
    {
        if (actor != null)
        {
            for (int i = 0; i < actor.Retainer.Count; ++i)
            {
                sdGameMonster pet = actor.Retainer[i] as sdGameMonster;
                if (pet != null)
                {
                    if (pet.templateId == info.m_Tid)
                    {
                        int curHP = pet.GetCurrentHP();
                        pet.AddHP(-curHP);
                        
                        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.DeadOrAlive || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_Sync ||
                            sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_TeamSync || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVE ||
                            sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap || sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle ||
                            sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar || sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_15V15)
                        {
                            CSSC_CHAOS_DAMAGE_NTF send = sdActorMsg.CHAOS_DAMAGE;
                            send.m_CastID = pet.DBID;
                            send.m_ReceiveID = pet.DBID;
                            send.m_DamageData = (uint)pet.GetMaxHP();
                            send.m_DamageDataType = 0;
                            send.m_Cri = 0;
                            send.m_Dodge = 0;
                            send.m_ExcessDamage = 0;
                            send.m_DamagePro = 0;
                            send.m_DamageFrom = (byte)AttackType.SkillSummon;
                            send.m_DamageFromData = 0;
                            SDNetGlobal.SendMessage(send);
                        }
                        actor.Retainer.RemoveAt(i);

                        GameObject.Destroy(pet.gameObject);
                        return;
                    }
                } 
                else 
                {
                    sdNetPet netPet = actor.Retainer[i] as sdNetPet;
                    if (netPet != null)
                    {
                        if (netPet.Property.DBID == info.m_ObjID)
                        {
                            actor.Retainer.RemoveAt(i);
                            GameObject.Destroy(netPet.gameObject);
                            return;
                        }
                    } 
                }
            }
        }
    }
    static void msg_SCID_SUMMON_APPEAR(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_SUMMON_APPEAR refMSG = (CliProto.SC_SUMMON_APPEAR)msg;
        // Server-sent summons always take the networked pet path.
        SkillSummon(refMSG, false);
    }
    public static void SkillSummon(CliProto.SC_SUMMON_APPEAR refmsg, bool bClientOnly)
    {
        // Skill summons are ignored on the world map.
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
            return;
        for (int i = 0; i < refmsg.m_Count; ++i)
        {
            CliProto.SSummonAppear info = refmsg.m_Summons[i];
            //移除原来主人身上的一样的召唤物(客户端可能比服务器延迟,新的召唤物由旧的召唤物自己生成或者服务器发来)
            sdGameActor master = sdActorMsg.GetActorByDBID(info.m_MasterID);
            if (master != null)
            {
                sdActorMsg.Remove_SkillSummon_ByTemplateID(master, info);
            }
            // Summons owned by the main character are created by the level logic. Other owners get
            // a template clone loaded either as a client-only summon or as a network pet. A
            // missing template ends the whole loop.
            if (info.m_MasterID == sdGlobalDatabase.Instance.MainCharBaseProp.DBID)
            {
                if (sdGameLevel.instance != null && sdGameLevel.instance.tuiTuLogic != null)
                {
                    sdGameLevel.instance.tuiTuLogic.CreatePet(info.m_ObjID, info);
                }
            }
            else if (sdGameLevel.instance != null)
            {
                sdPetProperty pPro = sdConfDataMgr.Instance().GetSkillSummonPetTemplate((uint)info.m_Tid);
                if (pPro == null)
                {
                    Debug.Log("msg_SCID_SUMMON_APPEAR pPro == null");
                    return;
                }
                sdPetProperty pro = pPro.Clone() as sdPetProperty;
                pro.DBID = info.m_ObjID;
                ResLoadParams param = new ResLoadParams();
                param.userdata0 = info.m_MasterID;
                param.userdata1 = pro;
                // Same thousandths conversion as ServerPos2Client, written inline.
                param.pos = new Vector3(info.m_Pos.m_X / 1000.0f, info.m_Pos.m_Y / 1000.0f, info.m_Pos.m_Z / 1000.0f);

                if (bClientOnly)
                {
                    param.userdata2 = info;
                    Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(pro.Res, new ResLoadDelegate(OnLoadSummonClientOnly), param);
                }
                else
                    Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(pro.Res, new ResLoadDelegate(OnLoadNetPet), param);
            }
        }
    }
    static void msg_CSSCID_CHAOS_REBIRTH_SUMMON_NTF(int iMsgID, ref CMessage msg)
    {
        CliProto.CSSC_CHAOS_REBIRTH_SUMMON_NTF refMSG = (CliProto.CSSC_CHAOS_REBIRTH_SUMMON_NTF)msg;
        sdGameActor oldOwner = sdActorMsg.GetActorByDBID(refMSG.m_OldOwnerObjID);
        sdGameActor newOwner = sdActorMsg.GetActorByDBID(refMSG.m_NewOwnerObjID);
        if (oldOwner != null && newOwner != null)
        {
            // The angle travels in hundredths of a degree. For example, 4500 becomes 45.0.
            // Send_CSSCID_CHAOS_REBIRTH_SUMMON_NTF multiplies by 100 for the reverse.
            oldOwner.ReBirthSummonObj(newOwner, (float)refMSG.m_Angle * 0.01f, refMSG.m_SummonID);
        }
    }

    static void msg_SCID_CHAOS_POS_NTF(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_CHAOS_POS_NTF refMSG = (CliProto.SC_CHAOS_POS_NTF)msg;
        sdGameActor baseActor = sdActorMsg.GetActorByDBID(refMSG.m_ObjID);
        if (baseActor != null)
        {
            // An X coordinate of int.MinValue means no position: the actor keeps its place and
            // fires a move-end action. Any other value teleports it to the converted position.
            if (refMSG.m_Position.m_X == int.MinValue)
            {
                baseActor.OnAction(ActionType.Position, new object[] { baseActor.transform.position, baseActor.GetDirection(), HeaderProto.EMoveActionType.MOVE_ACTION_TYPE_END });
            }
            else
            {
                baseActor.transform.position = ServerPos2Client(refMSG.m_Position);
            }
            Debug.Log(baseActor.Property.Name+"posx:" + baseActor.transform.position.x + "y:" + baseActor.transform.position.y + "z:" + baseActor.transform.position.z);
        }
        //不同步移动之前,先设置初始移动位置
        if (baseActor != null && baseActor.DBID == Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.DBID)
        {
            Singleton<sdTeamMgr>.Instance.m_bSendMoveSync = true;
            sdUICharacter.Instance.SetSmallMapChar(baseActor);
        }
    }

    static void msg_SCID_CHAOS_RECONNECT_NTF(int iMsgID, ref CMessage msg)
    {
        if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.DualBattle ||
            sdGameLevel.instance.levelType == sdGameLevel.LevelType.PVP_Sync)
        {
            // After reconnecting to a duel or dual battle, the first two team pet slots are
            // re-activated. ulong.MaxValue marks an empty slot.
            for (int index = 0; index < 2; index++)
            {
                ulong petDbId = Singleton<sdNewPetMgr>.Instance.GetPetFromTeamByIndex(index);
                if (petDbId != ulong.MaxValue)
                {
                    Singleton<sdNewPetMgr>.Instance.AddActivePet(petDbId);
                    sdGameLevel.instance.tuiTuLogic.ActivePet(petDbId);
                }
            }
        }
        else
        {
            Debug.Log("msg_SCID_CHAOS_RECONNECT_NTF " + sdGameLevel.instance.levelType);
        }
    }
    public static bool Send_CSSCID_CHAOS_REBIRTH_SUMMON_NTF(ulong oldOwner, ulong newOwner, float angle, uint summonID)
    {
        CliProto.CSSC_CHAOS_REBIRTH_SUMMON_NTF send = new CliProto.CSSC_CHAOS_REBIRTH_SUMMON_NTF();
        send.m_OldOwnerObjID = oldOwner;
        send.m_NewOwnerObjID = newOwner;
        // Degrees become hundredths, truncated. For example, 12.345 becomes 1234.
        send.m_Angle = (int)(angle * 100);
        send.m_SummonID = summonID;
        SDNetGlobal.SendMessage(send);
        return true;
    }
    public static void send_OBJ_PRO_CHANGE(UInt64 DBID, int type, int value)
    {
        // Reuses the shared OBJ_PRO_CHANGE object with a single entry. The property enum is
        // narrowed to a byte, so values above 255 wrap.
        OBJ_PRO_CHANGE.m_ObjID = DBID;
        OBJ_PRO_CHANGE.m_Count = 1;
        OBJ_PRO_CHANGE.m_PropertyEnum[0] = (byte)type;
        OBJ_PRO_CHANGE.m_PropertyData[0] = value;
        SDNetGlobal.SendMessage(OBJ_PRO_CHANGE);
    }

    static public void msg_SCID_RESOURCE_VERSION_NTF(int iMsgID, ref CMessage msg)
    {
        // Version checks are skipped in the editor.
        if (Application.isEditor)
        {
            return;
        }

        CliProto.SC_RESOURCE_VERSION_NTF refMSG = (CliProto.SC_RESOURCE_VERSION_NTF)msg;
        // The version string is stored on BundleGlobal before VersionCheck runs, so the check
        // compares against this value.
        string version = System.Text.Encoding.UTF8.GetString(refMSG.m_Version).TrimEnd('\0');

        Debug.Log("server version num is " + version);
        Debug.Log("client version num is " + sdConfDataMgr.Instance().GetConfigValue("versionCheck"));

        Singleton<BundleGlobal>.Instance.m_ServerVersionNum = version;

        //version check
        Singleton<BundleGlobal>.Instance.VersionCheck();
    }

	#region Open Lab Rewards msg
    static public  void Send_CSID_OL_EXPREWARD_INFO_REQ()
    {
        CliProto.CS_OL_REWARDS_INFO_REQ send = new CliProto.CS_OL_REWARDS_INFO_REQ();

        // The item list is cleared before requesting, so the reply builds it from scratch.
        Singleton<ResourceRetrieveMsg>.Instance.m_ItemList.Clear();
        Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems = 0;

        SDNetGlobal.SendMessage(send); 
    }
    
    static private void msg_SCID_OL_EXPREWARD_INFO_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_OL_REWARDS_INFO_ACK refMSG = (CliProto.SC_OL_REWARDS_INFO_ACK)msg;

        Singleton<ResourceRetrieveMsg>.Instance.m_Exp = (ulong)refMSG.m_Exp;
        Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute = refMSG.m_FreeRepute;
        Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute = refMSG.m_BuyRepute;
        Singleton<ResourceRetrieveMsg>.Instance.m_PTReward1ID = refMSG.m_PTReward1ID;
        Singleton<ResourceRetrieveMsg>.Instance.m_PTReward2ID = refMSG.m_PTReward2ID;
        Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1 = refMSG.m_PTFreeReward1;
        Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2 = refMSG.m_PTFreeReward2;
        Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1 = refMSG.m_PTBuyReward1;
        Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2 = refMSG.m_PTBuyReward2;

        Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems = 0;
        // The category list is built in a fixed order: experience if any, then reputation if free
        // or paid reputation exists, then pet stones if any free or paid reward exists. The paid
        // costs are added to the running total.
        if (Singleton<ResourceRetrieveMsg>.Instance.m_Exp > 0)
        {
            Singleton<ResourceRetrieveMsg>.Instance.m_ItemList.Add(ResourceRetrieveItemType.Item_Exp);
        }
        if (Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute > 0 || Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute > 0)
        {
            Singleton<ResourceRetrieveMsg>.Instance.m_ItemList.Add(ResourceRetrieveItemType.Item_reputation);

            // 显示购买钻石荣誉积分需要的钻石数
            Singleton<ResourceRetrieveMsg>.Instance.m_PVPBuyRewardCost = refMSG.m_PVPBuyRewardCost;
            Singleton<ResourceRetrieveMsg>.Instance.m_TotleRewardCost += refMSG.m_PVPBuyRewardCost;
        }
        if (Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1 > 0 || Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2 > 0 ||
            Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1 > 0 || Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2 > 0)
        {
            Singleton<ResourceRetrieveMsg>.Instance.m_ItemList.Add(ResourceRetrieveItemType.Item_PetStone);

            // 显示购买钻石灵魂石需要的钻石数
            Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyRewardCost = refMSG.m_PTBuyRewardCost;
            Singleton<ResourceRetrieveMsg>.Instance.m_TotleRewardCost += refMSG.m_PTBuyRewardCost;
        }

        Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems = Singleton<ResourceRetrieveMsg>.Instance.m_ItemList.Count;

        Debug.Log("m_NumOfResouresFindBackItems" + Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems);

        // With no categories the panel is not opened.
        if (Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems <= 0) return;
        if (Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot != null)
        {
            ResourceRetrievePanel ResourceRetrievePanelScr = Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot.GetComponent<ResourceRetrievePanel>();
            if (ResourceRetrievePanelScr != null)
            {
                ResourceRetrievePanelScr.OpenPanel(Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot);
            }
        }
    }


    static public void Send_SC_OL_GET_RESOURCE_REWARDS_REQ(HeaderProto.EGetOLRewardType type)
    {
        CliProto.CS_OL_GET_REWARDS_REQ send = new CliProto.CS_OL_GET_REWARDS_REQ();
        send.m_Type = (int)type; 
        SDNetGlobal.SendMessage(send);
    }
    
    static private void msg_SC_OL_GET_RESOURCE_REWARDS_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_OL_GET_REWARDS_ACK refMSG = (CliProto.SC_OL_GET_REWARDS_ACK)msg;

        if (refMSG.m_Result == 0)//success
        {
            // Each single-category success shows a tip for the stored amount, disables that
            // category's button, zeroes the stored amount and refreshes the panel. Free pet stones
            // show a tip only when both reward amounts are positive.
            if (refMSG.m_Type == (int)HeaderProto.EGetOLRewardType.EGetOLRewardType_FreeExp)//exp OK
            {
                if (Singleton<ResourceRetrieveMsg>.Instance.m_Exp > 0)
                {
                    Singleton<GetItemTips>.Instance.Init("領取成功：",
                        new GetItemTips.ItemInfo[] { new GetItemTips.ItemInfo(300, (int)Singleton<ResourceRetrieveMsg>.Instance.m_Exp, System.UInt64.MaxValue) },
                        1);
                    Singleton<GetItemTips>.Instance.OpenPanel(false);
                }

                if (Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot != null)
                {
                    ResourceRetrievePanel ResourceRetrievePanelScr = Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot.GetComponent<ResourceRetrievePanel>();
                    if (ResourceRetrievePanelScr != null)
                    {
                        ResourceRetrievePanelScr.SetBaseButtons(ResourceRetrieveItemType.Item_Exp, false);
                        Singleton<ResourceRetrieveMsg>.Instance.m_Exp = 0;
                        ResourceRetrievePanelScr.ReflashGetButtion();
                    }
                }
            }
            else if (refMSG.m_Type == (int)HeaderProto.EGetOLRewardType.EGetOLRewardType_FreePVP)//free reputaion OK
            {
                if (Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute > 0)
                {
                    Singleton<GetItemTips>.Instance.Init("領取成功：",
                        new GetItemTips.ItemInfo[] { new GetItemTips.ItemInfo(114, Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute, System.UInt64.MaxValue) },
                        1);
                    Singleton<GetItemTips>.Instance.OpenPanel(false);
                }

                if (Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot != null)
                {
                    ResourceRetrievePanel ResourceRetrievePanelScr = Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot.GetComponent<ResourceRetrievePanel>();
                    if (ResourceRetrievePanelScr != null)
                    {
                        ResourceRetrievePanelScr.SetBaseButtons(ResourceRetrieveItemType.Item_reputation, false);
                        Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute = 0;
                        ResourceRetrievePanelScr.ReflashGetButtion();
                    }
                }
            }
            else if (refMSG.m_Type == (int)HeaderProto.EGetOLRewardType.EGetOLRewardType_FreePT)//Free SoulStone OK
            {
                //判断免费魂晶获取数量是否 > 0
                if ((Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1 > 0) && (Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2 > 0))
                {
                    Singleton<GetItemTips>.Instance.Init("領取成功：",
                         new GetItemTips.ItemInfo[] { new GetItemTips.ItemInfo(Singleton<ResourceRetrieveMsg>.Instance.m_PTReward1ID, Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1, System.UInt64.MaxValue),
                                                      new GetItemTips.ItemInfo(Singleton<ResourceRetrieveMsg>.Instance.m_PTReward2ID, Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2, System.UInt64.MaxValue)},
                        2);
                    Singleton<GetItemTips>.Instance.OpenPanel(false);
                }

                if (Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot != null)
                {
                    ResourceRetrievePanel ResourceRetrievePanelScr = Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot.GetComponent<ResourceRetrievePanel>();
                    if (ResourceRetrievePanelScr != null)
                    {
                        ResourceRetrievePanelScr.SetBaseButtons(ResourceRetrieveItemType.Item_PetStone, false);
                        Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1 = 0;
                        Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2 = 0;
                        ResourceRetrievePanelScr.ReflashGetButtion();
                    }
                }
            }
            else if (refMSG.m_Type == (int)HeaderProto.EGetOLRewardType.EGetOLRewardType_BuyPVP)//diamond get reputaion OK
            {
                if (Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute > 0)
                {
                    Singleton<GetItemTips>.Instance.Init("領取成功：",
                        new GetItemTips.ItemInfo[] { new GetItemTips.ItemInfo(114, Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute, System.UInt64.MaxValue) },
                        1);
                    Singleton<GetItemTips>.Instance.OpenPanel(false);
                }

                if (Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot != null)
                {
                    ResourceRetrievePanel ResourceRetrievePanelScr = Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot.GetComponent<ResourceRetrievePanel>();
                    if (ResourceRetrievePanelScr != null)
                    {
                        ResourceRetrievePanelScr.SetDiamondButtons(ResourceRetrieveItemType.Item_reputation, false);

                        // 减去该项的钻石消耗
                        Singleton<ResourceRetrieveMsg>.Instance.m_TotleRewardCost -= Singleton<ResourceRetrieveMsg>.Instance.m_PVPBuyRewardCost;
                        Singleton<ResourceRetrieveMsg>.Instance.m_PVPBuyRewardCost = 0;

                        Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute = 0;
                        ResourceRetrievePanelScr.ReflashGetButtion();
                    }
                }
            }
            else if (refMSG.m_Type == (int)HeaderProto.EGetOLRewardType.EGetOLRewardType_BuyPT)//diamond get petstone OK
            {
                //判断购买的魂晶获取数量是否 > 0
                if ((Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1 > 0) && (Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2 > 0))
                {
                    Singleton<GetItemTips>.Instance.Init("領取成功：",
                        new GetItemTips.ItemInfo[] { new GetItemTips.ItemInfo(Singleton<ResourceRetrieveMsg>.Instance.m_PTReward1ID, Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1, System.UInt64.MaxValue),
                                                     new GetItemTips.ItemInfo(Singleton<ResourceRetrieveMsg>.Instance.m_PTReward2ID, Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2, System.UInt64.MaxValue)},
                        2);
                    Singleton<GetItemTips>.Instance.OpenPanel(false);
                }

                if (Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot != null)
                {
                    ResourceRetrievePanel ResourceRetrievePanelScr = Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot.GetComponent<ResourceRetrievePanel>();
                    if (ResourceRetrievePanelScr != null)
                    {
                        ResourceRetrievePanelScr.SetDiamondButtons(ResourceRetrieveItemType.Item_PetStone, false);

                        // 减去该项的钻石消耗
                        Singleton<ResourceRetrieveMsg>.Instance.m_TotleRewardCost -= Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyRewardCost;
                        Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyRewardCost = 0;

                        Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1 = 0;
                        Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2 = 0;
                        ResourceRetrievePanelScr.ReflashGetButtion();
                    }
                }
            }
            else if (refMSG.m_Type == (int)HeaderProto.EGetOLRewardType.EGetOLRewardType_FreeAll)//all free OK
            {
                // The tip array is sized by GetFreeIconNums and filled by walking the category
                // list in order. Each category adds one entry per positive amount, and pet stones
                // can add two. Once the array is full, later categories are logged and skipped.
                int type_num = Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems;
                int ShowNum = Singleton<ResourceRetrieveMsg>.Instance.GetFreeIconNums();
                if (type_num > 0 && ShowNum >0)
                {
                    int num_for_free = 0;
                    GetItemTips.ItemInfo[] iteminfo_for_free = new GetItemTips.ItemInfo[ShowNum];

                    for (int a = 0; a < type_num; a++)
                    {
                        if (num_for_free >= ShowNum)
                        {
                            Debug.Log("resource free retrieve error!");
                            continue;
                        }

                        if ((Singleton<ResourceRetrieveMsg>.Instance.m_ItemList[a] == ResourceRetrieveItemType.Item_Exp) && (Singleton<ResourceRetrieveMsg>.Instance.m_Exp > 0))
                        {
                            iteminfo_for_free[num_for_free++] = new GetItemTips.ItemInfo(300, (int)Singleton<ResourceRetrieveMsg>.Instance.m_Exp, System.UInt64.MaxValue);
                        }
                        if ((Singleton<ResourceRetrieveMsg>.Instance.m_ItemList[a] == ResourceRetrieveItemType.Item_reputation) && (Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute > 0))
                        {
                            iteminfo_for_free[num_for_free++] = new GetItemTips.ItemInfo(114, Singleton<ResourceRetrieveMsg>.Instance.m_FreeRepute, System.UInt64.MaxValue);
                        }
                        if (Singleton<ResourceRetrieveMsg>.Instance.m_ItemList[a] == ResourceRetrieveItemType.Item_PetStone)
                        {
                            if (Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1 > 0)
                            {
                                iteminfo_for_free[num_for_free++] = new GetItemTips.ItemInfo(Singleton<ResourceRetrieveMsg>.Instance.m_PTReward1ID, Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward1,System.UInt64.MaxValue);
                            }
                            if (Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2 > 0)
                            {
                                iteminfo_for_free[num_for_free++] = new GetItemTips.ItemInfo(Singleton<ResourceRetrieveMsg>.Instance.m_PTReward2ID, Singleton<ResourceRetrieveMsg>.Instance.m_PTFreeReward2, System.UInt64.MaxValue);
                            }
                        }
                    }
                    Singleton<GetItemTips>.Instance.Init("領取成功：", iteminfo_for_free, ShowNum);
                    Singleton<GetItemTips>.Instance.OpenPanel(false);

                    if (Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot != null)
                    {
                        ResourceRetrievePanel ResourceRetrievePanelScr = Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot.GetComponent<ResourceRetrievePanel>();
                        if (ResourceRetrievePanelScr != null)
                        {
                            ResourceRetrievePanelScr.SetGetAllBaseButtons(false);
                            // After a collect-all, the free buttons are disabled and all free
                            // amounts cleared.
                            Singleton<ResourceRetrieveMsg>.Instance.ClearExp();
                            Singleton<ResourceRetrieveMsg>.Instance.ClearFreeReputation();
                            Singleton<ResourceRetrieveMsg>.Instance.ClearFreePetStone();
                        }
                    }
                }
            }
            else if (refMSG.m_Type == (int)HeaderProto.EGetOLRewardType.EGetOLRewardType_BuyAll)//all diamond OK
            {
                int type_num = Singleton<ResourceRetrieveMsg>.Instance.m_NumOfItems;
                // Same scheme for paid rewards, sized by GetDiamondIconNums. Only reputation and
                // pet stones have paid amounts.
                int ShowNum = Singleton<ResourceRetrieveMsg>.Instance.GetDiamondIconNums();
                if (type_num > 0 && ShowNum > 0)
                {
                    GetItemTips.ItemInfo[] iteminfo_for_diamond = new GetItemTips.ItemInfo[ShowNum];
                    int num_for_diamond = 0;
                    for (int a = 0; a < type_num; a++)
                    {
                        if (num_for_diamond >= ShowNum)
                        {
                            Debug.Log("resource diamond retrieve error!");
                            continue;
                        }
                        if ((Singleton<ResourceRetrieveMsg>.Instance.m_ItemList[a] == ResourceRetrieveItemType.Item_reputation) && (Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute > 0))
                        {
                            iteminfo_for_diamond[num_for_diamond++] = new GetItemTips.ItemInfo(114, Singleton<ResourceRetrieveMsg>.Instance.m_BuyRepute, System.UInt64.MaxValue);
                        }
                        if (Singleton<ResourceRetrieveMsg>.Instance.m_ItemList[a] == ResourceRetrieveItemType.Item_PetStone)
                        {
                            if (Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1 > 0)
                            {
                                iteminfo_for_diamond[num_for_diamond++] = new GetItemTips.ItemInfo(Singleton<ResourceRetrieveMsg>.Instance.m_PTReward1ID, Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward1, System.UInt64.MaxValue);
                            }
                            if (Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2 > 0)
                            {
                                iteminfo_for_diamond[num_for_diamond++] = new GetItemTips.ItemInfo(Singleton<ResourceRetrieveMsg>.Instance.m_PTReward2ID, Singleton<ResourceRetrieveMsg>.Instance.m_PTBuyReward2, System.UInt64.MaxValue);
                            }
                        }
                    }
                    Singleton<GetItemTips>.Instance.Init("領取成功：", iteminfo_for_diamond, ShowNum);
                    Singleton<GetItemTips>.Instance.OpenPanel(false);
                    if (Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot != null)
                    {
                        ResourceRetrievePanel ResourceRetrievePanelScr = Singleton<ResourceRetrieveMsg>.Instance.m_goWndRoot.GetComponent<ResourceRetrievePanel>();
                        if (ResourceRetrievePanelScr != null)
                        {
                            ResourceRetrievePanelScr.SetGetAllDiamondButtons(false);
                            Singleton<ResourceRetrieveMsg>.Instance.ClearBuyReputation();
                            Singleton<ResourceRetrieveMsg>.Instance.ClearBuyPetStone();

                            // 全部购买时，将购买差价取回
                            Singleton<ResourceRetrieveMsg>.Instance.m_TotleRewardCost = 0;
                        }
                    }
                }
            }
        }
    }
	#endregion

	#region Recommend info msg
	static public  void Send_CSID_CS_RECOMMEND_INFO_REQ()
    {
        CliProto.CS_RECOMMEND_INFO_REQ send = new CliProto.CS_RECOMMEND_INFO_REQ();
        SDNetGlobal.SendMessage(send); 
    }

    static private void msg_SC_RECOMMEND_INFO_ACK(int iMsgID, ref CMessage msg)
    {
        CliProto.SC_RECOMMEND_INFO_ACK refMSG = (CliProto.SC_RECOMMEND_INFO_ACK)msg;
        // The reply's info block goes straight to the referee manager's panel refresh.
        Singleton<sdRefereeMgr>.Instance.RefreshRefereeSysPnlInfo(refMSG.m_Info);
    }

    public static void Send_CS_CLIENT_OBJ_KILLED_NTF(UInt64 KillerID, UInt64 KilledID)
    {
        // Reports a kill observed on this client with killer and victim IDs. The message is
        // created fresh on each call rather than shared.
        SDNetGlobal.SendMessage(
            new CliProto.CS_CLIENT_OBJ_KILLED_NTF()
            {
                m_CastID = KillerID,
                m_KilledID = KilledID
            });
    }
    #endregion
}
