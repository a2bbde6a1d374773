/*
 * Converts chaos-battle, buff, summon and tower messages to and from a CNetData byte stream. Each
 * Encode method casts the CMessage to its concrete type, appends its fields in a fixed order with
 * Add, and returns the length CNetData reports, or -1 when an append fails or a count is out of
 * range. The matching Decode method builds a new object and reads the same fields in the same
 * order with Del, returning null at the first failed read or bad count. The only shared state is
 * the CNetData passed by ref, so nested records (robots, fresh buffs, summons, camp entries,
 * positions, tower battle records) are written and read inline by calling their own encoders and
 * decoders in sequence. Most arrays are sent as a count checked against a cap and then that many
 * elements, while the tower info reply always carries fixed arrays of 50 entries.
 */
using UnityEngine;

public partial class CliProto
{
    /// <summary>
    /// 爬塔排行
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_RESULT_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The cast throws InvalidCastException if msg is not an SC_CHAOS_RESULT_NTF, so the caller
        // must choose this encoder by message type.
        SC_CHAOS_RESULT_NTF pObj = (SC_CHAOS_RESULT_NTF)msg;

        // The count is written first so the decoder knows how many result records follow; an Add
        // result of -1 ends encoding with -1.
        if (poNetData.Add(pObj.m_Count) == -1)
        {
            return -1;
        }

        // Caps the count at 50, the most the loop below can visit, and rejects negatives; the
        // check follows the write, in the same order the decoder reads and then checks.
        if (pObj.m_Count > 50 || pObj.m_Count < 0)
        {
            return -1;
        }

        // The loop is bounded by the cap and stopped by the break: with m_Count 3, entries 0, 1
        // and 2 are written and the loop leaves at i = 3; with 0, nothing follows the count.
        for (int i = 0; i < 50; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            // Records are appended back to back with no per-record length, so the decoder must
            // consume exactly the bytes each record occupies here.
            HeaderProto.EncodeSChaosResultData(pObj.m_Result[i], ref poNetData);
        }

        // Success returns the length CNetData reports after the appends; every failure path above
        // returns -1 instead.
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Mirrors the encoder: reads the count, returns null if the read fails or the count is outside
    /// 0..50, then reads that many result records in order.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_RESULT_NTF(ref CNetData poNetData)
    {
        SC_CHAOS_RESULT_NTF pObj = new SC_CHAOS_RESULT_NTF();

        if (poNetData.Del(ref pObj.m_Count) == -1)
        {
            return null;
        }

        // A corrupted count such as 200 returns null here, before any record is read into the
        // array.
        if (pObj.m_Count > 50 || pObj.m_Count < 0)
        {
            return null;
        }

        for (int i = 0; i < 50; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            // Each record is decoded from wherever the stream now stands, directly after the
            // previous one.
            pObj.m_Result[i] = (HeaderProto.SChaosResultData)HeaderProto.DecodeSChaosResultData(ref poNetData);
        }

        return pObj;
    }


    /// <summary>
    /// 爬塔子战斗信息
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_BATTLE_DATA_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The payload is only the one nested battle record, with no count or scalar fields of its
        // own.
        SC_CHAOS_BATTLE_DATA_NTF pObj = (SC_CHAOS_BATTLE_DATA_NTF)msg;

        HeaderProto.EncodeSChaosBattleData(pObj.m_Info, ref poNetData);


        return poNetData.GetDataLen();
    }
    /// <summary>
    /// No Del call is made at this level, so this method returns the new object whatever the nested
    /// decoder does.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_BATTLE_DATA_NTF(ref CNetData poNetData)
    {
        SC_CHAOS_BATTLE_DATA_NTF pObj = new SC_CHAOS_BATTLE_DATA_NTF();

        pObj.m_Info = (HeaderProto.SChaosBattleData)HeaderProto.DecodeSChaosBattleData(ref poNetData);

        return pObj;
    }


    /// <summary>
    /// 爬塔机器人
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSChaosRobotData(CMessage msg, ref CNetData poNetData)
    {
        // The robot record is itself a CMessage, which lets array elements of start and robot
        // notices be passed to this encoder.
        SChaosRobotData pObj = (SChaosRobotData)msg;

        // Three parts in fixed order: m_BasePro, m_Skill, m_Equip. Each reuses an existing encoder
        // that appends into the same buffer, so DecodeSChaosRobotData must call the matching
        // decoders in this order.
        EncodeSC_SELF_BASE_PRO(pObj.m_BasePro, ref poNetData);

        EncodeSC_USER_SKILLS_NTF(pObj.m_Skill, ref poNetData);

        HeaderProto.EncodeROLE_SXITEMS(pObj.m_Equip, ref poNetData);

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_BasePro, m_Skill and m_Equip in encoder order; it has no failure branch of its own
    /// and always returns the new object.
    /// </summary>
    public static CMessage DecodeSChaosRobotData(ref CNetData poNetData)
    {
        SChaosRobotData pObj = new SChaosRobotData();

        pObj.m_BasePro = (SC_SELF_BASE_PRO)DecodeSC_SELF_BASE_PRO(ref poNetData);
        pObj.m_Skill = (SC_USER_SKILLS_NTF)DecodeSC_USER_SKILLS_NTF(ref poNetData);
        pObj.m_Equip = (HeaderProto.ROLE_SXITEMS)HeaderProto.DecodeROLE_SXITEMS(ref poNetData);

        return pObj;
    }


    /// <summary>
    /// 爬塔开始
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_START_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Layout is five scalars, a robot count, then that many robot records.
        SC_CHAOS_START_NTF pObj = (SC_CHAOS_START_NTF)msg;

        // This order defines the wire layout; the decoder reads m_Result, m_TeamID, m_SceneID,
        // m_SceneTemplateID and m_StopTime in the same sequence, so reordering one side alone
        // shifts every later field.
        if (poNetData.Add(pObj.m_Result) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_TeamID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_SceneID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_SceneTemplateID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_StopTime) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pObj.m_RobotCount) == -1)
        {
            return -1;
        }

        // Same 0..50 cap as the result list; a count of 0 ends the message right after the count.
        if (pObj.m_RobotCount > 50 || pObj.m_RobotCount < 0)
        {
            return -1;
        }

        for (int i = 0; i < 50; i++)
        {
            if (i >= pObj.m_RobotCount)
            {
                break;
            }

            // Each robot record is three nested structures back to back, written by
            // EncodeSChaosRobotData.
            EncodeSChaosRobotData(pObj.m_RobotInfo[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Returns null if any of the five leading fields or the robot count fails to read, or if the
    /// count is outside 0..50.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_START_NTF(ref CNetData poNetData)
    {
        SC_CHAOS_START_NTF pObj = new SC_CHAOS_START_NTF();

        if (poNetData.Del(ref pObj.m_Result) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_TeamID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_SceneID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_SceneTemplateID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_StopTime) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pObj.m_RobotCount) == -1)
        {
            return null;
        }

        if (pObj.m_RobotCount > 50 || pObj.m_RobotCount < 0)
        {
            return null;
        }

        for (int i = 0; i < 50; i++)
        {
            if (i >= pObj.m_RobotCount)
            {
                break;
            }

            // DecodeSChaosRobotData consumes m_BasePro, m_Skill and m_Equip in turn for each
            // robot.
            pObj.m_RobotInfo[i] = (SChaosRobotData)DecodeSChaosRobotData(ref poNetData);
        }

        return pObj;
    }


    /// <summary>
    /// 杀人
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_KILL_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Five fixed scalars with no counts or nested records.
        SC_CHAOS_KILL_NTF pObj = (SC_CHAOS_KILL_NTF)msg;

        // The order m_RoleID1, m_RoleID2, m_Combol, m_ReliveMin, m_ReliveMax must match the Del
        // order in the decoder.
        if (poNetData.Add(pObj.m_RoleID1) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_RoleID2) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_Combol) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_ReliveMin) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_ReliveMax) == -1)
        {
            return -1;
        }
        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the five scalars in encoder order and returns null at the first failed read, dropping
    /// any fields already filled.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_KILL_NTF(ref CNetData poNetData)
    {
        SC_CHAOS_KILL_NTF pObj = new SC_CHAOS_KILL_NTF();

        if (poNetData.Del(ref pObj.m_RoleID1) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_RoleID2) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_Combol) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_ReliveMin) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_ReliveMax) == -1)
        {
            return null;
        }
        return pObj;
    }


    /// <summary>
    /// 机器人
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_ROBOT_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Same robot list layout as the tail of the start notice: a count capped at 50, then the
        // robot records.
        SC_CHAOS_ROBOT_NTF pObj = (SC_CHAOS_ROBOT_NTF)msg;

        if (poNetData.Add(pObj.m_RobotCount) == -1)
        {
            return -1;
        }

        if (pObj.m_RobotCount > 50 || pObj.m_RobotCount < 0)
        {
            return -1;
        }

        for (int i = 0; i < 50; i++)
        {
            if (i >= pObj.m_RobotCount)
            {
                break;
            }

            EncodeSChaosRobotData(pObj.m_RobotInfo[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the count, checks it against 0..50, then reads that many robot records; a failed or
    /// out-of-range count returns null.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_ROBOT_NTF(ref CNetData poNetData)
    {
        SC_CHAOS_ROBOT_NTF pObj = new SC_CHAOS_ROBOT_NTF();

        if (poNetData.Del(ref pObj.m_RobotCount) == -1)
        {
            return null;
        }

        if (pObj.m_RobotCount > 50 || pObj.m_RobotCount < 0)
        {
            return null;
        }

        for (int i = 0; i < 50; i++)
        {
            if (i >= pObj.m_RobotCount)
            {
                break;
            }

            pObj.m_RobotInfo[i] = (SChaosRobotData)DecodeSChaosRobotData(ref poNetData);
        }

        return pObj;
    }


    /// <summary>
    /// BUFF
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_FRESH_BUFF_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The buff list is capped at 4 entries, not the 50 used by the other lists in this class.
        SC_CHAOS_FRESH_BUFF_NTF pObj = (SC_CHAOS_FRESH_BUFF_NTF)msg;

        if (poNetData.Add(pObj.m_Count) == -1)
        {
            return -1;
        }

        // A count of 5 is rejected; with 2, m_BuffID[0] and m_BuffID[1] are appended and the loop
        // breaks at i = 2.
        if (pObj.m_Count > 4 || pObj.m_Count < 0)
        {
            return -1;
        }

        for (int i = 0; i < 4; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            // Buff IDs are scalars, so a failed append ends encoding with -1 partway through the
            // list.
            if (poNetData.Add(pObj.m_BuffID[i]) == -1)
            {
                return -1;
            }
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Mirrors the encoder with the same cap of 4.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_FRESH_BUFF_NTF(ref CNetData poNetData)
    {
        SC_CHAOS_FRESH_BUFF_NTF pObj = new SC_CHAOS_FRESH_BUFF_NTF();

        if (poNetData.Del(ref pObj.m_Count) == -1)
        {
            return null;
        }

        if (pObj.m_Count > 4 || pObj.m_Count < 0)
        {
            return null;
        }

        for (int i = 0; i < 4; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            // Del writes straight into the array element through ref; a failure returns null and
            // drops the partly filled object.
            if (poNetData.Del(ref pObj.m_BuffID[i]) == -1)
            {
                return null;
            }
        }

        return pObj;
    }


    /// <summary>
    /// 吃BUFF
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeCS_CHAOS_EAT_BUFF_REQ(CMessage msg, ref CNetData poNetData)
    {
        // Two scalars, m_RoleDBID then m_BuffPlace.
        CS_CHAOS_EAT_BUFF_REQ pObj = (CS_CHAOS_EAT_BUFF_REQ)msg;

        if (poNetData.Add(pObj.m_RoleDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_BuffPlace) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_RoleDBID then m_BuffPlace; null if either read fails.
    /// </summary>
    public static CMessage DecodeCS_CHAOS_EAT_BUFF_REQ(ref CNetData poNetData)
    {
        CS_CHAOS_EAT_BUFF_REQ pObj = new CS_CHAOS_EAT_BUFF_REQ();

        if (poNetData.Del(ref pObj.m_RoleDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_BuffPlace) == -1)
        {
            return null;
        }

        return pObj;
    }


    /// <summary>
    /// 吃BUFF应答
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_EAT_BUFF_ACK(CMessage msg, ref CNetData poNetData)
    {
        // Two scalars, m_RoleDBID then m_BuffID.
        SC_CHAOS_EAT_BUFF_ACK pObj = (SC_CHAOS_EAT_BUFF_ACK)msg;

        if (poNetData.Add(pObj.m_RoleDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_BuffID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_RoleDBID then m_BuffID in encoder order.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_EAT_BUFF_ACK(ref CNetData poNetData)
    {
        SC_CHAOS_EAT_BUFF_ACK pObj = new SC_CHAOS_EAT_BUFF_ACK();

        if (poNetData.Del(ref pObj.m_RoleDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_BuffID) == -1)
        {
            return null;
        }

        return pObj;
    }


    /// <summary>
    /// 报名队伍信息
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_APPLY_TEAM_INFO_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Both values are plain scalars; neither bounds an array, so no range check applies.
        SC_CHAOS_APPLY_TEAM_INFO_NTF pObj = (SC_CHAOS_APPLY_TEAM_INFO_NTF)msg;

        if (poNetData.Add(pObj.m_TotalNum) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_RoleCount) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_TotalNum then m_RoleCount; null if either read fails.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_APPLY_TEAM_INFO_NTF(ref CNetData poNetData)
    {
        SC_CHAOS_APPLY_TEAM_INFO_NTF pObj = new SC_CHAOS_APPLY_TEAM_INFO_NTF();

        if (poNetData.Del(ref pObj.m_TotalNum) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_RoleCount) == -1)
        {
            return null;
        }

        return pObj;
    }


    /// <summary>
    /// 计时通知
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_TIME_INFO_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Two scalars, m_Type then m_Time.
        SC_CHAOS_TIME_INFO_NTF pObj = (SC_CHAOS_TIME_INFO_NTF)msg;

        if (poNetData.Add(pObj.m_Type) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_Time) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_Type then m_Time in encoder order.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_TIME_INFO_NTF(ref CNetData poNetData)
    {
        SC_CHAOS_TIME_INFO_NTF pObj = new SC_CHAOS_TIME_INFO_NTF();

        if (poNetData.Del(ref pObj.m_Type) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_Time) == -1)
        {
            return null;
        }

        return pObj;
    }


    /// <summary>
    /// 刷新buff
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSFreshBuff(CMessage msg, ref CNetData poNetData)
    {
        // Three scalars followed by a nested position; this record is the element type of
        // SC_FRESH_BUFF_NTF.
        SFreshBuff pObj = (SFreshBuff)msg;

        if (poNetData.Add(pObj.m_ID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_Type) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_BuffID) == -1)
        {
            return -1;
        }
        // The position is appended last, after m_BuffID, so DecodeSFreshBuff reads it last.
        HeaderProto.EncodeSPosInfo(pObj.m_Position, ref poNetData);

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads m_ID, m_Type and m_BuffID, then the nested position; a failed scalar read returns null
    /// before the position is read.
    /// </summary>
    public static CMessage DecodeSFreshBuff(ref CNetData poNetData)
    {
        SFreshBuff pObj = new SFreshBuff();

        if (poNetData.Del(ref pObj.m_ID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_Type) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_BuffID) == -1)
        {
            return null;
        }
        pObj.m_Position = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);

        return pObj;
    }


    /// <summary>
    /// 刷新buff
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_FRESH_BUFF_NTF(CMessage msg, ref CNetData poNetData)
    {
        // A list of fresh-buff records with a cap of 100.
        SC_FRESH_BUFF_NTF pObj = (SC_FRESH_BUFF_NTF)msg;

        if (poNetData.Add(pObj.m_Count) == -1)
        {
            return -1;
        }

        // The cap here is 100 rather than 50; with 101 the encoder returns -1 after the count has
        // already been appended.
        if (pObj.m_Count > 100 || pObj.m_Count < 0)
        {
            return -1;
        }

        for (int i = 0; i < 100; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            // Each record is three scalars and a position, written by EncodeSFreshBuff.
            EncodeSFreshBuff(pObj.m_Buffs[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Returns null on a failed or out-of-range count; otherwise reads m_Count records into
    /// m_Buffs.
    /// </summary>
    public static CMessage DecodeSC_FRESH_BUFF_NTF(ref CNetData poNetData)
    {
        SC_FRESH_BUFF_NTF pObj = new SC_FRESH_BUFF_NTF();

        if (poNetData.Del(ref pObj.m_Count) == -1)
        {
            return null;
        }

        if (pObj.m_Count > 100 || pObj.m_Count < 0)
        {
            return null;
        }

        for (int i = 0; i < 100; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            pObj.m_Buffs[i] = (SFreshBuff)DecodeSFreshBuff(ref poNetData);
        }

        return pObj;
    }


    /// <summary>
    /// 吃BUFF请求
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeCS_EAT_BUFF_REQ(CMessage msg, ref CNetData poNetData)
    {
        // m_ID comes first and m_RoleDBID second, the reverse of the eat-buff reply, which starts
        // with m_RoleDBID.
        CS_EAT_BUFF_REQ pObj = (CS_EAT_BUFF_REQ)msg;

        if (poNetData.Add(pObj.m_ID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_RoleDBID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_ID then m_RoleDBID in encoder order.
    /// </summary>
    public static CMessage DecodeCS_EAT_BUFF_REQ(ref CNetData poNetData)
    {
        CS_EAT_BUFF_REQ pObj = new CS_EAT_BUFF_REQ();

        if (poNetData.Del(ref pObj.m_ID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_RoleDBID) == -1)
        {
            return null;
        }

        return pObj;
    }


    /// <summary>
    /// 吃BUFF应答
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_EAT_BUFF_ACK(CMessage msg, ref CNetData poNetData)
    {
        // m_RoleDBID then m_BuffID, the same layout as SC_CHAOS_EAT_BUFF_ACK.
        SC_EAT_BUFF_ACK pObj = (SC_EAT_BUFF_ACK)msg;

        if (poNetData.Add(pObj.m_RoleDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_BuffID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_RoleDBID then m_BuffID; null if either read fails.
    /// </summary>
    public static CMessage DecodeSC_EAT_BUFF_ACK(ref CNetData poNetData)
    {
        SC_EAT_BUFF_ACK pObj = new SC_EAT_BUFF_ACK();

        if (poNetData.Del(ref pObj.m_RoleDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_BuffID) == -1)
        {
            return null;
        }

        return pObj;
    }


    /// <summary>
    /// 查询自己队伍
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_CLIENT_INFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        // Three scalars in the order m_RoleDBID, m_Type, m_TeamID.
        SC_CHAOS_CLIENT_INFO_REQ pObj = (SC_CHAOS_CLIENT_INFO_REQ)msg;

        if (poNetData.Add(pObj.m_RoleDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_Type) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_TeamID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the three scalars in encoder order; null at the first failed read.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_CLIENT_INFO_REQ(ref CNetData poNetData)
    {
        SC_CHAOS_CLIENT_INFO_REQ pObj = new SC_CHAOS_CLIENT_INFO_REQ();

        if (poNetData.Del(ref pObj.m_RoleDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_Type) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_TeamID) == -1)
        {
            return null;
        }

        return pObj;
    }


    /// <summary>
    /// 爬塔坐标
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeCS_CHAOS_POSITION_NTF(CMessage msg, ref CNetData poNetData)
    {
        // The two IDs come before the nested position.
        CS_CHAOS_POSITION_NTF pObj = (CS_CHAOS_POSITION_NTF)msg;

        if (poNetData.Add(pObj.m_RoleDBID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_TeamID) == -1)
        {
            return -1;
        }

        HeaderProto.EncodeSPosInfo(pObj.m_Position, ref poNetData);

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_RoleDBID and m_TeamID, then the position; a failed ID read returns null.
    /// </summary>
    public static CMessage DecodeCS_CHAOS_POSITION_NTF(ref CNetData poNetData)
    {
        CS_CHAOS_POSITION_NTF pObj = new CS_CHAOS_POSITION_NTF();

        if (poNetData.Del(ref pObj.m_RoleDBID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_TeamID) == -1)
        {
            return null;
        }

        pObj.m_Position = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);

        return pObj;
    }


    /// <summary>
    /// 爬塔阵营
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_CHAOS_CAMP_NTF(CMessage msg, ref CNetData poNetData)
    {
        // m_Type precedes the count, so the decoder reads it first.
        SC_CHAOS_CAMP_NTF pObj = (SC_CHAOS_CAMP_NTF)msg;

        if (poNetData.Add(pObj.m_Type) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_Count) == -1)
        {
            return -1;
        }

        // Same 0..50 cap as the other lists.
        if (pObj.m_Count > 50 || pObj.m_Count < 0)
        {
            return -1;
        }

        for (int i = 0; i < 50; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            // Camp entries are written by EncodeSCHAOS_CAMP_INFO, one after another.
            EncodeSCHAOS_CAMP_INFO(pObj.m_CampInfos[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_Type and the count, checks the count against 0..50, then reads that many camp
    /// entries.
    /// </summary>
    public static CMessage DecodeSC_CHAOS_CAMP_NTF(ref CNetData poNetData)
    {
        SC_CHAOS_CAMP_NTF pObj = new SC_CHAOS_CAMP_NTF();

        if (poNetData.Del(ref pObj.m_Type) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_Count) == -1)
        {
            return null;
        }

        if (pObj.m_Count > 50 || pObj.m_Count < 0)
        {
            return null;
        }

        for (int i = 0; i < 50; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            pObj.m_CampInfos[i] = (SCHAOS_CAMP_INFO)DecodeSCHAOS_CAMP_INFO(ref poNetData);
        }

        return pObj;
    }


    /// <summary>
    /// 出现召唤神兽信息
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSSummonAppear(CMessage msg, ref CNetData poNetData)
    {
        // Three scalars, m_ObjID, m_Tid and m_MasterID, followed by the position in m_Pos.
        SSummonAppear pObj = (SSummonAppear)msg;

        if (poNetData.Add(pObj.m_ObjID) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_Tid) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_MasterID) == -1)
        {
            return -1;
        }
        HeaderProto.EncodeSPosInfo(pObj.m_Pos, ref poNetData);

        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the three scalars, then m_Pos; null if a scalar read fails.
    /// </summary>
    public static CMessage DecodeSSummonAppear(ref CNetData poNetData)
    {
        SSummonAppear pObj = new SSummonAppear();

        if (poNetData.Del(ref pObj.m_ObjID) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_Tid) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_MasterID) == -1)
        {
            return null;
        }
        pObj.m_Pos = (HeaderProto.SPosInfo)HeaderProto.DecodeSPosInfo(ref poNetData);

        return pObj;
    }


    /// <summary>
    /// 出现召唤神兽
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeCS_SUMMON_APPEAR(CMessage msg, ref CNetData poNetData)
    {
        // The cap is the class constant GS_MAX_SYNC_PET_COUNT rather than a literal, so changing
        // that constant changes the accepted range for both encoding and decoding.
        CS_SUMMON_APPEAR pObj = (CS_SUMMON_APPEAR)msg;

        if (poNetData.Add(pObj.m_Count) == -1)
        {
            return -1;
        }

        if (pObj.m_Count > GS_MAX_SYNC_PET_COUNT || pObj.m_Count < 0)
        {
            return -1;
        }

        for (int i = 0; i < GS_MAX_SYNC_PET_COUNT; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            EncodeSSummonAppear(pObj.m_Summons[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Same cap as the encoder; a failed or out-of-range count returns null.
    /// </summary>
    public static CMessage DecodeCS_SUMMON_APPEAR(ref CNetData poNetData)
    {
        CS_SUMMON_APPEAR pObj = new CS_SUMMON_APPEAR();

        if (poNetData.Del(ref pObj.m_Count) == -1)
        {
            return null;
        }

        if (pObj.m_Count > GS_MAX_SYNC_PET_COUNT || pObj.m_Count < 0)
        {
            return null;
        }

        for (int i = 0; i < GS_MAX_SYNC_PET_COUNT; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            pObj.m_Summons[i] = (SSummonAppear)DecodeSSummonAppear(ref poNetData);
        }

        return pObj;
    }

    /// <summary>
    /// 出现召唤神兽
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_SUMMON_APPEAR(CMessage msg, ref CNetData poNetData)
    {
        // Same layout as CS_SUMMON_APPEAR: a capped count followed by SSummonAppear records.
        SC_SUMMON_APPEAR pObj = (SC_SUMMON_APPEAR)msg;

        if (poNetData.Add(pObj.m_Count) == -1)
        {
            return -1;
        }

        if (pObj.m_Count > GS_MAX_SYNC_PET_COUNT || pObj.m_Count < 0)
        {
            return -1;
        }

        for (int i = 0; i < GS_MAX_SYNC_PET_COUNT; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            EncodeSSummonAppear(pObj.m_Summons[i], ref poNetData);
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads the count, checks it against GS_MAX_SYNC_PET_COUNT, then reads that many summon
    /// records.
    /// </summary>
    public static CMessage DecodeSC_SUMMON_APPEAR(ref CNetData poNetData)
    {
        SC_SUMMON_APPEAR pObj = new SC_SUMMON_APPEAR();

        if (poNetData.Del(ref pObj.m_Count) == -1)
        {
            return null;
        }

        if (pObj.m_Count > GS_MAX_SYNC_PET_COUNT || pObj.m_Count < 0)
        {
            return null;
        }

        for (int i = 0; i < GS_MAX_SYNC_PET_COUNT; i++)
        {
            if (i >= pObj.m_Count)
            {
                break;
            }

            pObj.m_Summons[i] = (SSummonAppear)DecodeSSummonAppear(ref poNetData);
        }

        return pObj;
    }


    /// <summary>
    /// 客户端对象被杀
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeCS_CLIENT_OBJ_KILLED_NTF(CMessage msg, ref CNetData poNetData)
    {
        // Two scalars, m_CastID then m_KilledID.
        CS_CLIENT_OBJ_KILLED_NTF pObj = (CS_CLIENT_OBJ_KILLED_NTF)msg;

        if (poNetData.Add(pObj.m_CastID) == -1)
        {
            return -1;
        }

        if (poNetData.Add(pObj.m_KilledID) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_CastID then m_KilledID; null if either read fails.
    /// </summary>
    public static CMessage DecodeCS_CLIENT_OBJ_KILLED_NTF(ref CNetData poNetData)
    {
        CS_CLIENT_OBJ_KILLED_NTF pObj = new CS_CLIENT_OBJ_KILLED_NTF();

        if (poNetData.Del(ref pObj.m_CastID) == -1)
        {
            return null;
        }

        if (poNetData.Del(ref pObj.m_KilledID) == -1)
        {
            return null;
        }

        return pObj;
    }


    /// <summary>
    /// 爬塔信息请求
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeCS_FMTOWER_INFO_REQ(CMessage msg, ref CNetData poNetData)
    {
        // The cast throws if msg is another type; nothing is appended, so the returned length is
        // the buffer as it was.
        CS_FMTOWER_INFO_REQ pObj = (CS_FMTOWER_INFO_REQ)msg;

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Nothing is read, so the stream position is unchanged and this always returns the new object.
    /// </summary>
    public static CMessage DecodeCS_FMTOWER_INFO_REQ(ref CNetData poNetData)
    {
        CS_FMTOWER_INFO_REQ pObj = new CS_FMTOWER_INFO_REQ();

        return pObj;
    }


    /// <summary>
    /// 爬塔信息应答
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="poNetData"></param>
    /// <returns></returns>
    public static int EncodeSC_FMTOWER_INFO_ACK(CMessage msg, ref CNetData poNetData)
    {
        // Unlike the other lists in this class, the arrays in this message are always written in
        // full, whatever their counts say.
        SC_FMTOWER_INFO_ACK pObj = (SC_FMTOWER_INFO_ACK)msg;

        if (poNetData.Add(pObj.m_CurCount) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_BuyCount) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_BuyCountLeft) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_Stars) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_Atk) == -1)
        {
            return -1;
        }
        if (poNetData.Add(pObj.m_SDMax) == -1)
        {
            return -1;
        }

        // m_BuffCount is sent as a plain value; it is not range-checked and does not bound the
        // loop below.
        if (poNetData.Add(pObj.m_BuffCount) == -1)
        {
            return -1;
        }
        // Always 50 appends: with m_BuffCount 3, entries 3 to 49 are still written, so the message
        // size does not depend on the counts.
        for (int i = 0; i < 50; i++)
        {
            if (poNetData.Add(pObj.m_Buff[i]) == -1)
            {
                return -1;
            }
        }

        // The m_Cur battle record sits between the buff array and m_PassCount.
        HeaderProto.EncodeSFMTowerBattleInfo(pObj.m_Cur, ref poNetData);
        if (poNetData.Add(pObj.m_PassCount) == -1)
        {
            return -1;
        }
        // All 50 m_Pass records are written regardless of m_PassCount.
        for (int i = 0; i < 50; i++)
        {
            HeaderProto.EncodeSFMTowerBattleInfo(pObj.m_Pass[i], ref poNetData);
        }

        if (poNetData.Add(pObj.m_ResetCount) == -1)
        {
            return -1;
        }
        // All 50 m_Reset records are written regardless of m_ResetCount.
        for (int i = 0; i < 50; i++)
        {
            HeaderProto.EncodeSFMTowerBattleInfo(pObj.m_Reset[i], ref poNetData);
        }

        // The last field; the decoder reads it after the reset array.
        if (poNetData.Add(pObj.m_MoenySDCurCount) == -1)
        {
            return -1;
        }

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads fields in encoder order and always fills 50 buff values, 50 pass records and 50 reset
    /// records, leaving the count fields as plain data; a failed scalar read returns null.
    /// </summary>
    public static CMessage DecodeSC_FMTOWER_INFO_ACK(ref CNetData poNetData)
    {
        SC_FMTOWER_INFO_ACK pObj = new SC_FMTOWER_INFO_ACK();

        if (poNetData.Del(ref pObj.m_CurCount) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_BuyCount) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_BuyCountLeft) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_Stars) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_Atk) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_SDMax) == -1)
        {
            return null;
        }
        if (poNetData.Del(ref pObj.m_BuffCount) == -1)
        {
            return null;
        }
        // Reads 50 buff values whatever m_BuffCount holds, matching the fixed loop in the encoder.
        for (int i = 0; i < 50; i++)
        {
            if (poNetData.Del(ref pObj.m_Buff[i]) == -1)
            {
                return null;
            }
        }

        pObj.m_Cur = (HeaderProto.SFMTowerBattleInfo)HeaderProto.DecodeSFMTowerBattleInfo(ref poNetData);

        if (poNetData.Del(ref pObj.m_PassCount) == -1)
        {
            return null;
        }
        for (int i = 0; i < 50; i++)
        {
            pObj.m_Pass[i] = (HeaderProto.SFMTowerBattleInfo)HeaderProto.DecodeSFMTowerBattleInfo(ref poNetData);
        }

        if (poNetData.Del(ref pObj.m_ResetCount) == -1)
        {
            return null;
        }
        for (int i = 0; i < 50; i++)
        {
            pObj.m_Reset[i] = (HeaderProto.SFMTowerBattleInfo)HeaderProto.DecodeSFMTowerBattleInfo(ref poNetData);
        }

        if (poNetData.Del(ref pObj.m_MoenySDCurCount) == -1)
        {
            return null;
        }

        return pObj;
    }


    /// <summary>
    /// The payload is the single scalar m_TowerID.
    /// </summary>
    public static int EncodeCS_FMTOWER_OPENLEVEL_REQ(CMessage msg, ref CNetData poNetData)
    {
        CS_FMTOWER_OPENLEVEL_REQ pObj = (CS_FMTOWER_OPENLEVEL_REQ)msg;

        if (poNetData.Add(pObj.m_TowerID) == -1)
        {
            return -1;
        }


        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_TowerID; null if the read fails.
    /// </summary>
    public static CMessage DecodeCS_FMTOWER_OPENLEVEL_REQ(ref CNetData poNetData)
    {
        CS_FMTOWER_OPENLEVEL_REQ pObj = new CS_FMTOWER_OPENLEVEL_REQ();

        if (poNetData.Del(ref pObj.m_TowerID) == -1)
        {
            return null;
        }

        return pObj;
    }


    /// <summary>
    /// m_Result then the nested m_Cur battle record.
    /// </summary>
    public static int EncodeSC_FMTOWER_OPENLEVEL_ACK(CMessage msg, ref CNetData poNetData)
    {
        SC_FMTOWER_OPENLEVEL_ACK pObj = (SC_FMTOWER_OPENLEVEL_ACK)msg;

        if (poNetData.Add(pObj.m_Result) == -1)
        {
            return -1;
        }

        HeaderProto.EncodeSFMTowerBattleInfo(pObj.m_Cur, ref poNetData);

        return poNetData.GetDataLen();
    }
    /// <summary>
    /// Reads m_Result, then m_Cur; null is returned only when the m_Result read fails.
    /// </summary>
    public static CMessage DecodeSC_FMTOWER_OPENLEVEL_ACK(ref CNetData poNetData)
    {
        SC_FMTOWER_OPENLEVEL_ACK pObj = new SC_FMTOWER_OPENLEVEL_ACK();

        if (poNetData.Del(ref pObj.m_Result) == -1)
        {
            return null;
        }

        pObj.m_Cur = (HeaderProto.SFMTowerBattleInfo)HeaderProto.DecodeSFMTowerBattleInfo(ref poNetData);

        return pObj;
    }

}
