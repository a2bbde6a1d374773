/*
 * Server notification wrapping one TEAM_ROLE_MONSTERS message, created at field initialization and
 * exposed as the single nested member at index 0. The constructor stamps id from static_id.
 */
using System;

public partial class CliProto
{
  //定义玩家抛出道具广播
  //////////////////////////要掉的东西要走队长
  public class SC_TEAM_ENGGAME_DROP_NTF : CMessage
  {
    public static UInt16 static_id = 4617;
    public SC_TEAM_ENGGAME_DROP_NTF() : base()
    {
      id = static_id;
    }

    public CliProto.TEAM_ROLE_MONSTERS m_Monsters = new CliProto.TEAM_ROLE_MONSTERS();

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[1];

      // Described as eMessage with size 0, like every nested message in these files.
      infos[idx].name = "Monsters";
      infos[idx].type = sMemberInfo.MIType.eMessage;
      infos[idx].size = 0;
      infos[idx++].count = 0;
      return infos;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
        case 0:
          return m_Monsters;
        default:
          return 0;

      }
    }
  }

}
