/*
 * Server reply listing team broadcasts. SC_TEAM_BROADCAST_NTF_PKG wraps one SC_TEAM_BROADCAST_NTF
 * with a leading type byte, and SC_TEAM2_LIST_ACK holds a type, a count and a fixed array of
 * MAX_GM_OPERATE_COUNT such packages. The list constructor creates every package up front, and
 * each package creates its inner broadcast at field initialization, so the whole tree of nested
 * messages exists before GetDesc or GetMemberValue is used.
 */
using System;

public partial class CliProto
{
  //定义队员发起的组队2的Content内容
  public class SC_TEAM_BROADCAST_NTF_PKG : CMessage
  {
    public byte m_Type;                               //类型小于0x80为成员个数上限15模式1(暂时说没有意义)
    public CliProto.SC_TEAM_BROADCAST_NTF m_Team = new CliProto.SC_TEAM_BROADCAST_NTF();
    /// <summary>
    /// No id is assigned here; the package has no static_id of its own.
    /// </summary>
    public SC_TEAM_BROADCAST_NTF_PKG() : base()
    {
    }

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[2];

      infos[idx].name = "Type";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;
      infos[idx].name = "Team";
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
          return m_Type;
        case 1:
          return m_Team;
        default:
          return 0;

      }
    }
  }
  //定义队员发起的组队2
  public class SC_TEAM2_LIST_ACK : CMessage
  {
    public static UInt16 static_id = 4652;
    public SC_TEAM2_LIST_ACK() : base()
    {
      id = static_id;
      // The array length and the Teams descriptor count both use MAX_GM_OPERATE_COUNT, so they
      // agree whatever m_Count holds.
      m_Teams = new CliProto.SC_TEAM_BROADCAST_NTF_PKG[MAX_GM_OPERATE_COUNT];
      for (int i = 0; i < MAX_GM_OPERATE_COUNT; i++)
      {
        m_Teams[i] = new CliProto.SC_TEAM_BROADCAST_NTF_PKG();
      }
    }

    public byte m_Type;                                                 //1广播2
    /// <summary>
    /// Held as a byte, so its range is 0 to 255, independent of the array length.
    /// </summary>
    public byte m_Count;                                                //组队广播个数
    public CliProto.SC_TEAM_BROADCAST_NTF_PKG[] m_Teams;                //组队广播内包

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[3];

      infos[idx].name = "Type";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;

      infos[idx].name = "Count";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;

      infos[idx].name = "Teams";
      infos[idx].type = sMemberInfo.MIType.eMessage;
      infos[idx].size = 0;
      infos[idx++].count = MAX_GM_OPERATE_COUNT;

      return infos;
    }
    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
        case 0:
          return m_Type;
        case 1:
          return m_Count;
        case 2:
          return m_Teams;
        default:
          return 0;

      }
    }
  }

}
