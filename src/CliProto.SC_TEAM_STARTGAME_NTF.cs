/*
 * Server notification for a game start with a result code, scene id, team, instance and stop-time
 * values, plus a nested TEAM_ROLE_MONSTERS message. The constructor stamps id from static_id, and
 * the nested message is created at field initialization. GetDesc and GetMemberValue expose all six
 * members as indices 0 to 5 in that order.
 */
using System;

public partial class CliProto
{
  //开始游戏
  public class SC_TEAM_STARTGAME_NTF : CMessage
  {
    public static UInt16 static_id = 4607;
    public SC_TEAM_STARTGAME_NTF() : base()
    {
      id = static_id;
    }

    public int m_Result;                                        //0成功其他失败
    public int m_SceneID;                                       //副本scene id
    public UInt64 m_TeamID;                                     //队伍ID
    public UInt64 m_InstanceID;                                 //验证码
    public UInt64 m_StopTime;                                   //停止时间
    public CliProto.TEAM_ROLE_MONSTERS m_Monsters = new CliProto.TEAM_ROLE_MONSTERS();

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      // Two 4-byte ints, three 8-byte unsigned ints, then the nested message; the scalar sizes add
      // to 4 + 4 + 8 + 8 + 8 = 32 bytes.
      sMemberInfo[] infos = new sMemberInfo[6];

      infos[idx].name = "Result";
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

      infos[idx].name = "StopTime";
      infos[idx].type = sMemberInfo.MIType.eUInt64;
      infos[idx].size = 8;
      infos[idx++].count = 0;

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
          return m_Result;
        case 1:
          return m_SceneID;
        case 2:
          return m_TeamID;
        case 3:
          return m_InstanceID;
        case 4:
          return m_StopTime;
        case 5:
          // Returns the nested TEAM_ROLE_MONSTERS object itself rather than a copy.
          return m_Monsters;
        default:
          // Index 6 and above give a boxed int 0.
          return 0;

      }
    }
  }
}
