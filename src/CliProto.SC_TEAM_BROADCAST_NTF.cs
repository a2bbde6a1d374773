/*
 * Server broadcast describing one team: type, scene id, team id, member count and a fixed array of
 * 15 member records. The constructor stamps id and allocates the 15-slot array, matching the count
 * of 15 that GetDesc gives for Teams. GetMemberValue returns the five fields by index in
 * descriptor order. The same class serves as the inner message of SC_TEAM_BROADCAST_NTF_PKG.
 */
using System;

public partial class CliProto
{
  //定义组队广播
  public class SC_TEAM_BROADCAST_NTF : CMessage
  {
    public static UInt16 static_id = 4600;
    public SC_TEAM_BROADCAST_NTF() : base()
    {
      id = static_id;
      // The 15 here and the 15 in the Teams descriptor are separate literals and must stay equal.
      m_Teams = new HeaderProto.SRoleRsServerInfo[15];
    }

    public byte m_Type;                                               //组队类型1个人(单人) 2组队(固定) 3组队(自由)
    public int m_SceneID;                                             //副本scene id
    public UInt64 m_TeamID;                                           //组队ID(若是队长ID == ROLEDBID)
    /// <summary>
    /// A byte, so 0 to 255; the array length stays 15 regardless.
    /// </summary>
    public byte m_Count;                                              //队员人数(最多15)
    public HeaderProto.SRoleRsServerInfo[] m_Teams;                   //队员信息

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

      infos[idx].name = "Count";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;

      infos[idx].name = "Teams";
      infos[idx].type = sMemberInfo.MIType.eMessage;
      infos[idx].size = 0;
      infos[idx++].count = 15;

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
          return m_Count;
        case 4:
          return m_Teams;
        default:
          return 0;

      }
    }
  }

}
