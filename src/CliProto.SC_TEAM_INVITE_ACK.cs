/*
 * Server reply to an invitation with team type, scene id, team id, a role name buffer and a role
 * level. The constructor stamps id from static_id and allocates m_RoleName at LG_SIG_LEN bytes,
 * the count GetDesc reports for it. GetMemberValue returns the five fields as indices 0 to 4.
 */
using System;

public partial class CliProto
{
  //定义服务器回应拉玩家进入组队
  public class SC_TEAM_INVITE_ACK : CMessage
  {
    public static UInt16 static_id = 4623;
    public SC_TEAM_INVITE_ACK() : base()
    {
      id = static_id;
      m_RoleName = new byte[LG_SIG_LEN];
    }

    public byte m_Type;                        //组队类型1个人(单人) 2组队(固定) 3组队(自由)
    public int m_SceneID;                      //副本scene id
    public UInt64 m_TeamID;                    //组队ID(若是队长ID == ROLEDBID)
    /// <summary>
    /// A fresh message starts with all LG_SIG_LEN bytes zero, and the descriptor always reports the
    /// full length, not the name's length.
    /// </summary>
    public byte[] m_RoleName;                  //玩家昵称
    public int m_RoleLevel;                    //玩家等级
    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[5];

      infos[idx].name = "Type";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;

      infos[idx].name = "SceneID";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      infos[idx].name = "TeamID";
      infos[idx].type = sMemberInfo.MIType.eUInt64;
      infos[idx].size = 8;
      infos[idx++].count = 0;

      infos[idx].name = "RoleName";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = LG_SIG_LEN;

      infos[idx].name = "RoleLevel";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      return infos;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
        case 0:
          return m_Type;
        case 1:
          return m_SceneID;
        case 2:
          return m_TeamID;
        case 3:
          // Returns the array itself, not a copy.
          return m_RoleName;
        case 4:
          return m_RoleLevel;
        default:
          return 0;

      }
    }
  }

}
