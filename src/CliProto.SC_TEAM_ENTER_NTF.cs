/*
 * Server notification carrying a team type, scene id and team id, the same three members in the
 * same order as the leave notification but under its own static_id. GetDesc and GetMemberValue map
 * them to indices 0 to 2.
 */
using System;

public partial class CliProto
{
  //定义组队进入
  public class SC_TEAM_ENTER_NTF : CMessage
  {
    public static UInt16 static_id = 4601;
    public SC_TEAM_ENTER_NTF() : base()
    {
      id = static_id;
    }

    public byte m_Type;                       //组队类型1个人(单人) 2组队(固定) 3组队(自由)
    public int m_SceneID;                     //副本scene id
    public UInt64 m_TeamID;                   //组队ID(若是队长ID == ROLEDBID)

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      // The array holds exactly three entries; adding a field needs a larger array, a new
      // descriptor entry and a new switch case.
      sMemberInfo[] infos = new sMemberInfo[3];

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
        default:
          return 0;

      }
    }
  }

}
