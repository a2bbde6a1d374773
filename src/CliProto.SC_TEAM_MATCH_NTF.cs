/*
 * Server notification of matching status with two byte members, team type and match state, exposed
 * as indices 0 and 1. The constructor stamps id from static_id.
 */
using System;

public partial class CliProto
{
  //定义组队匹配
  public class SC_TEAM_MATCH_NTF : CMessage
  {
    public static UInt16 static_id = 4653;
    public SC_TEAM_MATCH_NTF() : base()
    {
      id = static_id;
    }

    public byte m_Type;                               //1个人(单人) 2组队(固定) 3组队(自由)
    public byte m_MatchState;                         //匹配状态0未匹配1正在匹配2取消匹配

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      // Both entries are one-byte scalars, so the listed sizes add to 2 bytes.
      sMemberInfo[] infos = new sMemberInfo[2];

      infos[idx].name = "Type";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;

      infos[idx].name = "MatchState";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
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
          return m_MatchState;
        default:
          // Other indices return a boxed int 0.
          return 0;

      }
    }
  }

}
