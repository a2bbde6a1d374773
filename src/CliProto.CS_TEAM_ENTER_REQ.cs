/*
 * Client request carrying a byte team type and a 64-bit team id. GetDesc and GetMemberValue expose
 * them as members 0 and 1, and the constructor sets id from static_id.
 */
using System;

public partial class CliProto
{
  //定义玩家发起的组队进入
  public class CS_TEAM_ENTER_REQ : CMessage
  {
    public static UInt16 static_id = 4604;
    public CS_TEAM_ENTER_REQ() : base()
    {
      id = static_id;
    }

    public byte m_Type;                       //组队类型1个人(单人) 2组队(固定) 3组队(自由)
    public UInt64 m_TeamID;                   //组队ID(若是队长ID == ROLEDBID)
    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[2];

      infos[idx].name = "Type";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;

      // The team id is described as eUInt64 with size 8, matching the UInt64 field; if either
      // changes, the size must follow the field type.
      infos[idx].name = "TeamID";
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
          return m_Type;
        case 1:
          return m_TeamID;
        default:
          return 0;

      }
    }
  }

}
