/*
 * Server notification with an int status, an int scene id and two 64-bit ids, team and instance.
 * The constructor stamps id from static_id, and GetDesc and GetMemberValue expose the four fields
 * as indices 0 to 3.
 */
using System;

public partial class CliProto
{
  //定义玩家开始入队
  public class SC_TEAM_ENGGAME_NTF : CMessage
  {
    public static UInt16 static_id = 4608;
    public SC_TEAM_ENGGAME_NTF() : base()
    {
      id = static_id;
    }

    public int m_Error;                                         //0成功其他失败
    public int m_SceneID;                                       //副本scene id
    public UInt64 m_TeamID;                                     //队伍ID
    public UInt64 m_InstanceID;                                 //验证码

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      // Four entries, one per field, in the order the switch below returns them: two 4-byte ints,
      // then two 8-byte unsigned ints.
      sMemberInfo[] infos = new sMemberInfo[4];

      infos[idx].name = "Error";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      infos[idx].name = "SceneID";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      infos[idx].name = "TeamID";
      infos[idx].type = sMemberInfo.MIType.eUInt64;
      infos[idx].size = 8;
      infos[idx++].count = 0;

      infos[idx].name = "InstanceID";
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
          return m_Error;
        case 1:
          return m_SceneID;
        case 2:
          return m_TeamID;
        case 3:
          return m_InstanceID;
        default:
          // Index 4 and above yield a boxed int 0.
          return 0;

      }
    }
  }

}
