/*
 * Client request holding a scene id; the constructor copies static_id into id.
 */
using System;

public partial class CliProto
{
  //定义玩家踢出组队
  public partial class CS_TEAM_PULL_REQ : CMessage
  {
    public static UInt16 static_id = 4615;
    public CS_TEAM_PULL_REQ() : base()
    {
      id = static_id;
    }

    public int m_SceneID;                     //副本scene id
  }

}
