/*
 * Client request carrying a byte team type and an int scene id. The constructor sets id from
 * static_id, and GetDesc and GetMemberValue expose the two fields as members 0 and 1.
 */
using System;

public partial class CliProto
{
  //定义队员发起的组队2列表
  public class CS_TEAM2_LIST_REQ : CMessage
  {
    public static UInt16 static_id = 4651;
    public CS_TEAM2_LIST_REQ() : base()
    {
      id = static_id;
    }

    public byte m_Type;                           //组队类型1个人(单人) 2组队(固定) 3组队(自由)
    public int m_SceneID;                         //副本scene id

    /// <summary>
    /// Entry i here must describe the value GetMemberValue(i) returns, so reorder both together.
    /// </summary>
    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[2];

      infos[idx].name = "Type";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;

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
          return m_Type;
        case 1:
          return m_SceneID;
        default:
          return 0;

      }
    }
  }

}
