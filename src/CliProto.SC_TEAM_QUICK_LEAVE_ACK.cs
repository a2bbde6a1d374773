/*
 * Server reply carrying one int scene id, exposed as member 0 by GetDesc and GetMemberValue. The
 * constructor stamps id from static_id.
 */
using System;

public partial class CliProto
{
  //定义玩家退出快速匹配
  public class SC_TEAM_QUICK_LEAVE_ACK : CMessage
  {
    public static UInt16 static_id = 4614;
    public SC_TEAM_QUICK_LEAVE_ACK() : base()
    {
      id = static_id;
    }

    public int m_SceneID;                  //副本scene id
    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      // A single 4-byte entry, matching the one case in GetMemberValue.
      sMemberInfo[] infos = new sMemberInfo[1];

      infos[idx].name = "SceneID";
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
          return m_SceneID;
        default:
          // Other indices give a boxed int 0.
          return 0;

      }
    }
  }

}
