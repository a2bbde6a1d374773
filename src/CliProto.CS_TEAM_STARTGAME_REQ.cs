/*
 * Client request carrying team type, scene id, team id and a 256-byte server name. The constructor
 * stamps id and allocates m_ServerName at 256 bytes, the same count GetDesc reports for it.
 * GetMemberValue returns the four fields by index 0 to 3.
 */
using System;

public partial class CliProto
{
  //定义玩家发起的开始游戏
  public class CS_TEAM_STARTGAME_REQ : CMessage
  {
    public static UInt16 static_id = 4606;
    public CS_TEAM_STARTGAME_REQ() : base()
    {
      id = static_id;
      // This 256 and the count in the ServerName descriptor are separate literals, so a change to
      // one must be made to the other as well.
      m_ServerName = new byte[256];
    }

    public byte m_Type;                       //组队类型1个人(单人) 2组队(固定) 3组队(自由)
    public int m_SceneID;                     //副本scene id
    public UInt64 m_TeamID;                   //队伍ID
    public byte[] m_ServerName;               //要进入的服务器名字
    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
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

      infos[idx].name = "ServerName";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 256;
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
          return m_ServerName;
        default:
          return 0;

      }
    }
  }

}
