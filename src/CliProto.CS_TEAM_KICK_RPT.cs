/*
 * Client report naming a team member to remove: team type, scene id, team id and the target's
 * 64-bit role id. The constructor sets id from static_id, and GetDesc and GetMemberValue expose
 * the four fields as indices 0 to 3 in that order.
 */
using System;

public partial class CliProto
{
  //定义队长踢人
  public class CS_TEAM_KICK_RPT : CMessage
  {
    public static UInt16 static_id = 4650;
    public CS_TEAM_KICK_RPT() : base()
    {
      id = static_id;
    }

    public byte m_Type;                                        //组队类型1个人(单人) 2组队(固定) 3组队(自由)
    public int m_SceneID;                                      //副本scene id
    public UInt64 m_TeamID;                                    //组队ID(若是队长ID == ROLEDBID)
    public UInt64 m_RoleDBID;                                  //玩家ID

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      // The array length of 4 must equal the number of entries filled below; adding an entry
      // without enlarging the array would throw IndexOutOfRangeException.
      sMemberInfo[] infos = new sMemberInfo[4];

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

      // Both ids share the eUInt64, size 8 encoding.
      infos[idx].name = "RoleDBID";
      infos[idx].type = sMemberInfo.MIType.eUInt64;
      infos[idx].size = 8;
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
          return m_RoleDBID;
        default:
          return 0;

      }
    }
  }

}
