/*
 * Server notification listing per-scene records. SC_TEAM_SCENE is one record with a scene id and a
 * day count, and SC_TEAM_SELF_NTF holds a record count plus a fixed array of 100 such records. The
 * constructor stamps id and allocates the 100-slot array, matching the count GetDesc reports for
 * Monsters.
 */
using System;

public partial class CliProto
{
  //定义玩家发起的消息结构            //单个副本日志结构
  public class SC_TEAM_SCENE : CMessage
  {
    public int m_SceneID;          //副本ID
    public int m_DayCount;         //通关次数
    /// <summary>
    /// No id is assigned, as the record has no static_id.
    /// </summary>
    public SC_TEAM_SCENE() : base()
    {
    }

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[2];

      infos[idx].name = "SceneID";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      infos[idx].name = "DayCount";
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
        case 1:
          return m_DayCount;
        default:
          return 0;

      }
    }
  }

  //定义玩家发起的消息结构
  public class SC_TEAM_SELF_NTF : CMessage
  {
    public static UInt16 static_id = 4618;
    public SC_TEAM_SELF_NTF() : base()
    {
      id = static_id;
      // The 100 here and the 100 in the Monsters descriptor are separate literals and must stay
      // equal.
      m_Monsters = new CliProto.SC_TEAM_SCENE[100];
    }

    /// <summary>
    /// An int, independent of the fixed array length of 100.
    /// </summary>
    public int m_Count;                                         //副本日志个数
    public CliProto.SC_TEAM_SCENE[] m_Monsters;                 //副本日志

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[2];

      infos[idx].name = "Count";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      infos[idx].name = "Monsters";
      infos[idx].type = sMemberInfo.MIType.eMessage;
      infos[idx].size = 0;
      infos[idx++].count = 100;
      return infos;
    }

    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
        case 0:
          return m_Count;
        case 1:
          return m_Monsters;
        default:
          return 0;

      }
    }
  }

}
