public partial class CliProto
{
    /// <summary>
    /// Converts team, invite, match, relive and solo messages to and from a CNetData buffer. Each
    /// encoder casts the CMessage to its concrete class, appends the fields in a fixed order with
    /// Add or AddString, returns -1 at the first call that reports -1, and otherwise returns
    /// GetDataLen. Each decoder builds a fresh message and reads the same fields in the same order
    /// with Del or DelString, returning null at the first failed read. Nothing in the stream names
    /// a field, so encoder and decoder must keep identical order. List messages write a count
    /// followed by that many nested records, reusing the single-record methods, and reject counts
    /// below zero or above a fixed limit of 15 or 100.
    /// </summary>
    public static CMessage DecodeCS_TEAM_ENTER_REQ(ref CNetData poNetData) {
        CS_TEAM_ENTER_REQ loMsg = new CS_TEAM_ENTER_REQ();
        if (poNetData.Del(ref loMsg.m_Type) == -1) return null;
        if (poNetData.Del(ref loMsg.m_TeamID) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Writes m_Type then m_TeamID, the order DecodeCS_TEAM_LEAVE_REQ reads them back in.
    /// </summary>
    public static int EncodeCS_TEAM_LEAVE_REQ(CMessage msg, ref CNetData poNetData) {
        // A msg of any other class makes this cast throw InvalidCastException, so callers must
        // pick the encoder by message type before calling.
        CS_TEAM_LEAVE_REQ loMsg = (CS_TEAM_LEAVE_REQ)msg;
        if (poNetData.Add(loMsg.m_Type) == -1) return -1;
        if (poNetData.Add(loMsg.m_TeamID) == -1) return -1;
        // The result is whatever GetDataLen reports for the buffer after both writes; no length is
        // computed in this method.
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads m_Type before m_TeamID to match the encoder; reading them in any other order would put
    /// each value into the wrong field.
    /// </summary>
    public static CMessage DecodeCS_TEAM_LEAVE_REQ(ref CNetData poNetData) {
        CS_TEAM_LEAVE_REQ loMsg = new CS_TEAM_LEAVE_REQ();
        if (poNetData.Del(ref loMsg.m_Type) == -1) return null;
        if (poNetData.Del(ref loMsg.m_TeamID) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Layout is m_Type, m_SceneID, m_TeamID, then the m_ServerName string written by AddString.
    /// </summary>
    public static int EncodeCS_TEAM_STARTGAME_REQ(CMessage msg, ref CNetData poNetData) {
        CS_TEAM_STARTGAME_REQ loMsg = (CS_TEAM_STARTGAME_REQ)msg;
        if (poNetData.Add(loMsg.m_Type) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.Add(loMsg.m_TeamID) == -1) return -1;
        // By this point the three numeric fields have already been appended, so a -1 from
        // AddString abandons a partly written message.
        if (poNetData.AddString(loMsg.m_ServerName) == -1) return -1;
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Mirrors EncodeCS_TEAM_STARTGAME_REQ, finishing with DelString for m_ServerName.
    /// </summary>
    public static CMessage DecodeCS_TEAM_STARTGAME_REQ(ref CNetData poNetData) {
        CS_TEAM_STARTGAME_REQ loMsg = new CS_TEAM_STARTGAME_REQ();
        if (poNetData.Del(ref loMsg.m_Type) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_TeamID) == -1) return null;
        if (poNetData.DelString(ref loMsg.m_ServerName) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Encodes one per-role record: m_RoleName, an SMonsterInfos block, then m_Exp, m_Money and
    /// m_DropItem. EncodeTEAM_ROLE_MONSTERS calls it once for each list element.
    /// </summary>
    public static int EncodeTEAM_ROLE_MONSTER(CMessage msg, ref CNetData poNetData) {
        TEAM_ROLE_MONSTER loMsg = (TEAM_ROLE_MONSTER)msg;
        if (poNetData.AddString(loMsg.m_RoleName) == -1) return -1;
        // The SMonsterInfos block sits between the name and m_Exp, so the decoder has to call
        // DecodeSMonsterInfos at exactly the same point.
        EncodeSMonsterInfos(loMsg.m_Monsters, ref poNetData);
        if (poNetData.Add(loMsg.m_Exp) == -1) return -1;
        if (poNetData.Add(loMsg.m_Money) == -1) return -1;
        if (poNetData.Add(loMsg.m_DropItem) == -1) return -1;
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads a record written by EncodeTEAM_ROLE_MONSTER, in the same order.
    /// </summary>
    public static CMessage DecodeTEAM_ROLE_MONSTER(ref CNetData poNetData) {
        TEAM_ROLE_MONSTER loMsg = new TEAM_ROLE_MONSTER();
        if (poNetData.DelString(ref loMsg.m_RoleName) == -1) return null;
        // Wherever DecodeSMonsterInfos stops reading is where m_Exp is read from, so the nested
        // block's layout affects every field after it.
        loMsg.m_Monsters = (SMonsterInfos)DecodeSMonsterInfos(ref poNetData);
        if (poNetData.Del(ref loMsg.m_Exp) == -1) return null;
        if (poNetData.Del(ref loMsg.m_Money) == -1) return null;
        if (poNetData.Del(ref loMsg.m_DropItem) == -1) return null;
        return loMsg;
    }



    /// <summary>
    /// Encodes a counted list of TEAM_ROLE_MONSTER records; the count limit is 15.
    /// </summary>
    public static int EncodeTEAM_ROLE_MONSTERS(CMessage msg, ref CNetData poNetData) {
        TEAM_ROLE_MONSTERS loMsg = (TEAM_ROLE_MONSTERS)msg;
        // The count goes first so the decoder knows how many records follow it.
        if (poNetData.Add(loMsg.m_Count) == -1) return -1;
        // Only counts from 0 to 15 pass. For example, m_Count = 16 or -1 makes the method return
        // -1, and m_Count = 0 writes only the count.
        if (loMsg.m_Count > 15 || loMsg.m_Count < 0) return -1;
        // The loop bound of 15 matches the limit, and the break stops the loop at m_Count. With
        // m_Count = 3, m_Monsters[0], [1] and [2] are written back to back with no separators
        // between them.
        for (int i=0;i<15;++i) {
            if (i >= loMsg.m_Count) {
                break;
            }
            EncodeTEAM_ROLE_MONSTER(loMsg.m_Monsters[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reverses EncodeTEAM_ROLE_MONSTERS: it reads the count and then that many records.
    /// </summary>
    public static CMessage DecodeTEAM_ROLE_MONSTERS(ref CNetData poNetData) {
        TEAM_ROLE_MONSTERS loMsg = new TEAM_ROLE_MONSTERS();
        if (poNetData.Del(ref loMsg.m_Count) == -1) return null;
        // A count outside 0 to 15 returns null before any record is read, so a bad count cannot
        // make the loop index past slot 14.
        if (loMsg.m_Count > 15 || loMsg.m_Count < 0) return null;
        for (int i=0;i<15;++i) {
            if (i >= loMsg.m_Count) {
                break;
            }
            // Slots at index m_Count and above are not assigned by this loop.
            loMsg.m_Monsters[i] = (TEAM_ROLE_MONSTER)DecodeTEAM_ROLE_MONSTER(ref poNetData);
        }
        return loMsg;
    }

    /// <summary>
    /// Layout is m_Result, m_SceneID, m_TeamID, m_InstanceID and m_StopTime, followed by the
    /// monster list.
    /// </summary>
    public static int EncodeSC_TEAM_STARTGAME_NTF(CMessage msg, ref CNetData poNetData) {
        SC_TEAM_STARTGAME_NTF loMsg = (SC_TEAM_STARTGAME_NTF)msg;
        if (poNetData.Add(loMsg.m_Result) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.Add(loMsg.m_TeamID) == -1) return -1;
        if (poNetData.Add(loMsg.m_InstanceID) == -1) return -1;
        if (poNetData.Add(loMsg.m_StopTime) == -1) return -1;
        // The list's count prefix is written inside EncodeTEAM_ROLE_MONSTERS, not here.
        EncodeTEAM_ROLE_MONSTERS(loMsg.m_Monsters, ref poNetData);
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_STARTGAME_NTF(ref CNetData poNetData) {
        SC_TEAM_STARTGAME_NTF loMsg = new SC_TEAM_STARTGAME_NTF();
        if (poNetData.Del(ref loMsg.m_Result) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_TeamID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_InstanceID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_StopTime) == -1) return null;
        // If DecodeTEAM_ROLE_MONSTERS returns null (a failed or out-of-range count), the cast
        // yields null. The result is a message with a null m_Monsters, not a null message.
        loMsg.m_Monsters = (TEAM_ROLE_MONSTERS)DecodeTEAM_ROLE_MONSTERS(ref poNetData);
        return loMsg;
    }

    /// <summary>
    /// Four scalar fields, starting with m_Error.
    /// </summary>
    public static int EncodeSC_TEAM_ENGGAME_NTF(CMessage msg, ref CNetData poNetData) {
        SC_TEAM_ENGGAME_NTF loMsg = (SC_TEAM_ENGGAME_NTF)msg;
        if (poNetData.Add(loMsg.m_Error) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.Add(loMsg.m_TeamID) == -1) return -1;
        if (poNetData.Add(loMsg.m_InstanceID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the same four fields in the same order the encoder writes them.
    /// </summary>
    public static CMessage DecodeSC_TEAM_ENGGAME_NTF(ref CNetData poNetData) {
        SC_TEAM_ENGGAME_NTF loMsg = new SC_TEAM_ENGGAME_NTF();
        if (poNetData.Del(ref loMsg.m_Error) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_TeamID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_InstanceID) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// The whole body of this message is one TEAM_ROLE_MONSTERS block, with no fields of its own
    /// before it.
    /// </summary>
    public static int EncodeSC_TEAM_ENGGAME_DROP_NTF(CMessage msg, ref CNetData poNetData) {
        SC_TEAM_ENGGAME_DROP_NTF loMsg = (SC_TEAM_ENGGAME_DROP_NTF)msg;
        EncodeTEAM_ROLE_MONSTERS(loMsg.m_Monsters, ref poNetData);
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Shares DecodeTEAM_ROLE_MONSTERS with the trailing block of SC_TEAM_STARTGAME_NTF, so the two
    /// layouts stay in step.
    /// </summary>
    public static CMessage DecodeSC_TEAM_ENGGAME_DROP_NTF(ref CNetData poNetData) {
        SC_TEAM_ENGGAME_DROP_NTF loMsg = new SC_TEAM_ENGGAME_DROP_NTF();
        loMsg.m_Monsters = (TEAM_ROLE_MONSTERS)DecodeTEAM_ROLE_MONSTERS(ref poNetData);
        return loMsg;
    }



    /// <summary>
    /// Encodes one scene entry, m_SceneID then m_DayCount. EncodeSC_TEAM_SELF_NTF uses it as its
    /// list element.
    /// </summary>
    public static int EncodeSC_TEAM_SCENE(CMessage msg, ref CNetData poNetData) {
        SC_TEAM_SCENE loMsg = (SC_TEAM_SCENE)msg;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.Add(loMsg.m_DayCount) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_SCENE(ref CNetData poNetData) {
        SC_TEAM_SCENE loMsg = new SC_TEAM_SCENE();
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_DayCount) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Encodes a counted list of SC_TEAM_SCENE entries; its limit is 100, not the 15 used by the
    /// monster lists.
    /// </summary>
    public static int EncodeSC_TEAM_SELF_NTF(CMessage msg, ref CNetData poNetData) {
        SC_TEAM_SELF_NTF loMsg = (SC_TEAM_SELF_NTF)msg;
        if (poNetData.Add(loMsg.m_Count) == -1) return -1;
        // For example, m_Count = 100 writes the count plus 100 scene entries, while m_Count = 101
        // returns -1.
        if (loMsg.m_Count > 100 || loMsg.m_Count < 0) return -1;
        for (int i=0;i<100;++i) {
            if (i >= loMsg.m_Count) {
                break;
            }
            // Here the elements of m_Monsters are SC_TEAM_SCENE records, each adding m_SceneID and
            // m_DayCount.
            EncodeSC_TEAM_SCENE(loMsg.m_Monsters[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_SELF_NTF(ref CNetData poNetData) {
        SC_TEAM_SELF_NTF loMsg = new SC_TEAM_SELF_NTF();
        if (poNetData.Del(ref loMsg.m_Count) == -1) return null;
        // Applies the same 0 to 100 limit on read and returns null before reading any entry if the
        // count is outside it.
        if (loMsg.m_Count > 100 || loMsg.m_Count < 0) return null;
        for (int i=0;i<100;++i) {
            if (i >= loMsg.m_Count) {
                break;
            }
            loMsg.m_Monsters[i] = (SC_TEAM_SCENE)DecodeSC_TEAM_SCENE(ref poNetData);
        }
        return loMsg;
    }

    /// <summary>
    /// Layout is m_Type, m_SceneID, m_TeamID, the m_RoleName string, then m_RoleLevel.
    /// </summary>
    public static int EncodeCS_TEAM_INVITE_REQ(CMessage msg, ref CNetData poNetData) {
        CS_TEAM_INVITE_REQ loMsg = (CS_TEAM_INVITE_REQ)msg;
        if (poNetData.Add(loMsg.m_Type) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.Add(loMsg.m_TeamID) == -1) return -1;
        if (poNetData.AddString(loMsg.m_RoleName) == -1) return -1;
        if (poNetData.Add(loMsg.m_RoleLevel) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_INVITE_REQ(ref CNetData poNetData) {
        CS_TEAM_INVITE_REQ loMsg = new CS_TEAM_INVITE_REQ();
        if (poNetData.Del(ref loMsg.m_Type) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_TeamID) == -1) return null;
        if (poNetData.DelString(ref loMsg.m_RoleName) == -1) return null;
        if (poNetData.Del(ref loMsg.m_RoleLevel) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Uses the same wire layout as CS_TEAM_INVITE_REQ, and the ACK and NTF invite methods below
    /// match it too. Only the concrete class differs, so a change to the field order must be made
    /// in every invite pair.
    /// </summary>
    public static int EncodeCS_TEAM_INVITE_RPT(CMessage msg, ref CNetData poNetData) {
        CS_TEAM_INVITE_RPT loMsg = (CS_TEAM_INVITE_RPT)msg;
        if (poNetData.Add(loMsg.m_Type) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.Add(loMsg.m_TeamID) == -1) return -1;
        if (poNetData.AddString(loMsg.m_RoleName) == -1) return -1;
        if (poNetData.Add(loMsg.m_RoleLevel) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_INVITE_RPT(ref CNetData poNetData) {
        CS_TEAM_INVITE_RPT loMsg = new CS_TEAM_INVITE_RPT();
        if (poNetData.Del(ref loMsg.m_Type) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_TeamID) == -1) return null;
        if (poNetData.DelString(ref loMsg.m_RoleName) == -1) return null;
        if (poNetData.Del(ref loMsg.m_RoleLevel) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Same five-field invite layout, cast to SC_TEAM_INVITE_ACK.
    /// </summary>
    public static int EncodeSC_TEAM_INVITE_ACK(CMessage msg, ref CNetData poNetData) {
        SC_TEAM_INVITE_ACK loMsg = (SC_TEAM_INVITE_ACK)msg;
        if (poNetData.Add(loMsg.m_Type) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.Add(loMsg.m_TeamID) == -1) return -1;
        if (poNetData.AddString(loMsg.m_RoleName) == -1) return -1;
        if (poNetData.Add(loMsg.m_RoleLevel) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_INVITE_ACK(ref CNetData poNetData) {
        SC_TEAM_INVITE_ACK loMsg = new SC_TEAM_INVITE_ACK();
        if (poNetData.Del(ref loMsg.m_Type) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_TeamID) == -1) return null;
        if (poNetData.DelString(ref loMsg.m_RoleName) == -1) return null;
        if (poNetData.Del(ref loMsg.m_RoleLevel) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Same five-field invite layout, cast to SC_TEAM_INVITE_NTF.
    /// </summary>
    public static int EncodeSC_TEAM_INVITE_NTF(CMessage msg, ref CNetData poNetData) {
        SC_TEAM_INVITE_NTF loMsg = (SC_TEAM_INVITE_NTF)msg;
        if (poNetData.Add(loMsg.m_Type) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.Add(loMsg.m_TeamID) == -1) return -1;
        if (poNetData.AddString(loMsg.m_RoleName) == -1) return -1;
        if (poNetData.Add(loMsg.m_RoleLevel) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_INVITE_NTF(ref CNetData poNetData) {
        SC_TEAM_INVITE_NTF loMsg = new SC_TEAM_INVITE_NTF();
        if (poNetData.Del(ref loMsg.m_Type) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_TeamID) == -1) return null;
        if (poNetData.DelString(ref loMsg.m_RoleName) == -1) return null;
        if (poNetData.Del(ref loMsg.m_RoleLevel) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// This encoder and the next three quick enter, quick leave and pull encoders each write only
    /// m_SceneID, so their payloads cannot be told apart without the message type.
    /// </summary>
    public static int EncodeCS_TEAM_QUICK_ENTER_REQ(CMessage msg,  ref CNetData poNetData) {
        CS_TEAM_QUICK_ENTER_REQ loMsg = (CS_TEAM_QUICK_ENTER_REQ)msg;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_QUICK_ENTER_REQ(ref CNetData poNetData) {
        CS_TEAM_QUICK_ENTER_REQ loMsg = new CS_TEAM_QUICK_ENTER_REQ();
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        return loMsg;
    }

    public static int EncodeCS_TEAM_QUICK_LEAVE_REQ(CMessage msg,  ref CNetData poNetData) {
        CS_TEAM_QUICK_LEAVE_REQ loMsg = (CS_TEAM_QUICK_LEAVE_REQ)msg;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_QUICK_LEAVE_REQ(ref CNetData poNetData) {
        CS_TEAM_QUICK_LEAVE_REQ loMsg = new CS_TEAM_QUICK_LEAVE_REQ();
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        return loMsg;
    }

    public static int EncodeSC_TEAM_QUICK_ENTER_ACK(CMessage msg,  ref CNetData poNetData) {
        SC_TEAM_QUICK_ENTER_ACK loMsg = (SC_TEAM_QUICK_ENTER_ACK)msg;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_QUICK_ENTER_ACK(ref CNetData poNetData) {
        SC_TEAM_QUICK_ENTER_ACK loMsg = new SC_TEAM_QUICK_ENTER_ACK();
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        return loMsg;
    }

    public static int EncodeSC_TEAM_QUICK_LEAVE_ACK(CMessage msg,  ref CNetData poNetData) {
        SC_TEAM_QUICK_LEAVE_ACK loMsg = (SC_TEAM_QUICK_LEAVE_ACK)msg;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_QUICK_LEAVE_ACK(ref CNetData poNetData) {
        SC_TEAM_QUICK_LEAVE_ACK loMsg = new SC_TEAM_QUICK_LEAVE_ACK();
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        return loMsg;
    }

    public static int EncodeCS_TEAM_PULL_REQ(CMessage msg,  ref CNetData poNetData) {
        CS_TEAM_PULL_REQ loMsg = (CS_TEAM_PULL_REQ)msg;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_PULL_REQ(ref CNetData poNetData) {
        CS_TEAM_PULL_REQ loMsg = new CS_TEAM_PULL_REQ();
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Writes m_Error before m_SceneID; the decoder reads them in that order.
    /// </summary>
    public static int EncodeSC_TEAM_PULL_ACK(CMessage msg,  ref CNetData poNetData) {
        SC_TEAM_PULL_ACK loMsg = (SC_TEAM_PULL_ACK)msg;
        if (poNetData.Add(loMsg.m_Error) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_PULL_ACK(ref CNetData poNetData) {
        SC_TEAM_PULL_ACK loMsg = new SC_TEAM_PULL_ACK();
        if (poNetData.Del(ref loMsg.m_Error) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Writes m_KillerUID first and m_KilledUID second. Swapping either side would reverse who
    /// killed whom without causing any read failure.
    /// </summary>
    public static int EncodeSC_TEAM_KILL_NTF(CMessage msg,  ref CNetData poNetData) {
        SC_TEAM_KILL_NTF loMsg = (SC_TEAM_KILL_NTF)msg;
        if (poNetData.Add(loMsg.m_KillerUID) == -1) return -1;
        if (poNetData.Add(loMsg.m_KilledUID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_KILL_NTF(ref CNetData poNetData) {
        SC_TEAM_KILL_NTF loMsg = new SC_TEAM_KILL_NTF();
        if (poNetData.Del(ref loMsg.m_KillerUID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_KilledUID) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// The only field is m_RoleDBID.
    /// </summary>
    public static int EncodeCS_TEAM_RELIVE_REQ(CMessage msg,  ref CNetData poNetData) {
        CS_TEAM_RELIVE_REQ loMsg = (CS_TEAM_RELIVE_REQ)msg;
        if (poNetData.Add(loMsg.m_RoleDBID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_RELIVE_REQ(ref CNetData poNetData) {
        CS_TEAM_RELIVE_REQ loMsg = new CS_TEAM_RELIVE_REQ();
        if (poNetData.Del(ref loMsg.m_RoleDBID) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Writes m_Result before m_RoleDBID.
    /// </summary>
    public static int EncodeSC_TEAM_RELIVE_ACK(CMessage msg,  ref CNetData poNetData) {
        SC_TEAM_RELIVE_ACK loMsg = (SC_TEAM_RELIVE_ACK)msg;
        if (poNetData.Add(loMsg.m_Result) == -1) return -1;
        if (poNetData.Add(loMsg.m_RoleDBID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_RELIVE_ACK(ref CNetData poNetData) {
        SC_TEAM_RELIVE_ACK loMsg = new SC_TEAM_RELIVE_ACK();
        if (poNetData.Del(ref loMsg.m_Result) == -1) return null;
        if (poNetData.Del(ref loMsg.m_RoleDBID) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Layout is m_Type, m_Result, m_SceneID, the m_WhoFail string and m_OurCampID, then a count
    /// with two blocks for our side, then m_EnemyCampID and a count with two blocks for the enemy
    /// side.
    /// </summary>
    public static int EncodeSC_CAMP_MATCH_NTF(CMessage msg,  ref CNetData poNetData) {
        SC_CAMP_MATCH_NTF loMsg = (SC_CAMP_MATCH_NTF)msg;
        if (poNetData.Add(loMsg.m_Type) == -1) return -1;
        if (poNetData.Add(loMsg.m_Result) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.AddString(loMsg.m_WhoFail) == -1) return -1;
        if (poNetData.Add(loMsg.m_OurCampID) == -1) return -1;
        // One count, m_OurCount, controls the length of both m_OurCamps and m_OurServerInfo, so
        // those two arrays must hold the same number of entries.
        if (poNetData.Add(loMsg.m_OurCount) == -1) return -1;
        if (loMsg.m_OurCount > 15 || loMsg.m_OurCount < 0) return -1;
        for (int i=0;i<15;++i) {
            if (i >= loMsg.m_OurCount) {
                break;
            }
            // Every role record is written before any server-info record; the two are not
            // interleaved. With m_OurCount = 2 the order is role 0, role 1, server 0, server 1.
            HeaderProto.EncodeSRoleRsServerInfo(loMsg.m_OurCamps[i], ref poNetData);
        }
        if (loMsg.m_OurCount > 15 || loMsg.m_OurCount < 0) return -1;
        for (int i=0;i<15;++i) {
            if (i >= loMsg.m_OurCount) {
                break;
            }
            HeaderProto.EncodeSCrossServerInfo(loMsg.m_OurServerInfo[i], ref poNetData);
        }
        // The enemy section repeats the same structure, with m_EnemyCount controlling both
        // m_EnemyCamps and m_EnemyServerInfo.
        if (poNetData.Add(loMsg.m_EnemyCampID) == -1) return -1;
        if (poNetData.Add(loMsg.m_EnemyCount) == -1) return -1;
        if (loMsg.m_EnemyCount > 15 || loMsg.m_EnemyCount < 0) return -1;
        for (int i=0;i<15;++i) {
            if (i >= loMsg.m_EnemyCount) {
                break;
            }
            HeaderProto.EncodeSRoleRsServerInfo(loMsg.m_EnemyCamps[i], ref poNetData);
        }
        if (loMsg.m_EnemyCount > 15 || loMsg.m_EnemyCount < 0) return -1;
        for (int i=0;i<15;++i) {
            if (i >= loMsg.m_EnemyCount) {
                break;
            }
            HeaderProto.EncodeSCrossServerInfo(loMsg.m_EnemyServerInfo[i], ref poNetData);
        }
        return poNetData.GetDataLen();
    }

    /// <summary>
    /// Reads the fields in exactly the order EncodeSC_CAMP_MATCH_NTF writes them, including both
    /// per-side block pairs.
    /// </summary>
    public static CMessage DecodeSC_CAMP_MATCH_NTF(ref CNetData poNetData) {
        SC_CAMP_MATCH_NTF loMsg = new SC_CAMP_MATCH_NTF();
        if (poNetData.Del(ref loMsg.m_Type) == -1) return null;
        if (poNetData.Del(ref loMsg.m_Result) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.DelString(ref loMsg.m_WhoFail) == -1) return null;
        if (poNetData.Del(ref loMsg.m_OurCampID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_OurCount) == -1) return null;
        // A count outside 0 to 15 returns null before either of our side's blocks is read.
        if (loMsg.m_OurCount > 15 || loMsg.m_OurCount < 0) return null;
        for (int i=0;i<15;++i) {
            if (i >= loMsg.m_OurCount) {
                break;
            }
            // The decoded records come from HeaderProto and are cast to its nested types
            // SRoleRsServerInfo and SCrossServerInfo.
            loMsg.m_OurCamps[i] = (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData);
        }
        if (loMsg.m_OurCount > 15 || loMsg.m_OurCount < 0) return null;
        for (int i=0;i<15;++i) {
            if (i >= loMsg.m_OurCount) {
                break;
            }
            loMsg.m_OurServerInfo[i] = (HeaderProto.SCrossServerInfo)HeaderProto.DecodeSCrossServerInfo(ref poNetData);
        }
        if (poNetData.Del(ref loMsg.m_EnemyCampID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_EnemyCount) == -1) return null;
        // The enemy count gets the same 0 to 15 test before its two blocks are read.
        if (loMsg.m_EnemyCount > 15 || loMsg.m_EnemyCount < 0) return null;
        for (int i=0;i<15;++i) {
            if (i >= loMsg.m_EnemyCount) {
                break;
            }
            loMsg.m_EnemyCamps[i] = (HeaderProto.SRoleRsServerInfo)HeaderProto.DecodeSRoleRsServerInfo(ref poNetData);
        }
        if (loMsg.m_EnemyCount > 15 || loMsg.m_EnemyCount < 0) return null;
        for (int i=0;i<15;++i) {
            if (i >= loMsg.m_EnemyCount) {
                break;
            }
            loMsg.m_EnemyServerInfo[i] = (HeaderProto.SCrossServerInfo)HeaderProto.DecodeSCrossServerInfo(ref poNetData);
        }
        return loMsg;
    }

    /// <summary>
    /// Layout is m_Type, m_SceneID, then m_TeamID.
    /// </summary>
    public static int EncodeCS_TEAM_CANCELGAME_REQ(CMessage msg,  ref CNetData poNetData) {
        CS_TEAM_CANCELGAME_REQ loMsg = (CS_TEAM_CANCELGAME_REQ)msg;
        if (poNetData.Add(loMsg.m_Type) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.Add(loMsg.m_TeamID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_TEAM_CANCELGAME_REQ(ref CNetData poNetData) {
        CS_TEAM_CANCELGAME_REQ loMsg = new CS_TEAM_CANCELGAME_REQ();
        if (poNetData.Del(ref loMsg.m_Type) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_TeamID) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// This message has no fields. The encoder appends nothing and returns the buffer's current
    /// length, and the decoder returns an empty message without reading.
    /// </summary>
    public static int EncodeSC_TEAM_STARTMATCH_NTF(CMessage msg,  ref CNetData poNetData) {
        SC_TEAM_STARTMATCH_NTF loMsg = (SC_TEAM_STARTMATCH_NTF)msg;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_STARTMATCH_NTF(ref CNetData poNetData) {
        SC_TEAM_STARTMATCH_NTF loMsg = new SC_TEAM_STARTMATCH_NTF();
        return loMsg;
    }

    /// <summary>
    /// Layout is m_Type, m_SceneID, then m_Result. Here the result comes last, unlike the relive
    /// and solo acks, where it comes first.
    /// </summary>
    public static int EncodeSC_TEAM_CREATE_ACK(CMessage msg,  ref CNetData poNetData) {
        SC_TEAM_CREATE_ACK loMsg = (SC_TEAM_CREATE_ACK)msg;
        if (poNetData.Add(loMsg.m_Type) == -1) return -1;
        if (poNetData.Add(loMsg.m_SceneID) == -1) return -1;
        if (poNetData.Add(loMsg.m_Result) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeSC_TEAM_CREATE_ACK(ref CNetData poNetData) {
        SC_TEAM_CREATE_ACK loMsg = new SC_TEAM_CREATE_ACK();
        if (poNetData.Del(ref loMsg.m_Type) == -1) return null;
        if (poNetData.Del(ref loMsg.m_SceneID) == -1) return null;
        if (poNetData.Del(ref loMsg.m_Result) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// The only field is m_RoleDBID.
    /// </summary>
    public static int EncodeCS_SOLO_APPLY_REQ(CMessage msg,  ref CNetData poNetData) {
        CS_SOLO_APPLY_REQ loMsg = (CS_SOLO_APPLY_REQ)msg;
        if (poNetData.Add(loMsg.m_RoleDBID) == -1) return -1;
        return poNetData.GetDataLen();
    }

    public static CMessage DecodeCS_SOLO_APPLY_REQ(ref CNetData poNetData) {
        CS_SOLO_APPLY_REQ loMsg = new CS_SOLO_APPLY_REQ();
        if (poNetData.Del(ref loMsg.m_RoleDBID) == -1) return null;
        return loMsg;
    }

    /// <summary>
    /// Writes m_Result before m_RoleDBID, the same order as SC_TEAM_RELIVE_ACK.
    /// </summary>
    public static int EncodeSC_SOLO_APPLY_ACK(CMessage msg,  ref CNetData poNetData) {
        SC_SOLO_APPLY_ACK loMsg = (SC_SOLO_APPLY_ACK)msg;
        if (poNetData.Add(loMsg.m_Result) == -1) return -1;
        if (poNetData.Add(loMsg.m_RoleDBID) == -1) return -1;
        return poNetData.GetDataLen();
    }
}
