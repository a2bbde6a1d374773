public partial class CliProto
{
  //定义服务器回应玩家购买商品的协议
  public partial class SC_COMMON_SHOP_BUY_ACK : CMessage
  {
    /// <summary>
    /// Describes the server's purchase reply as eight members. Shop type, UID, count and extra data
    /// are 4-byte ints; result, pos and bought are single bytes; Items is one nested message.
    /// </summary>
    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[8];

      infos[idx].name = "ShopType";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      infos[idx].name = "Result";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;

      infos[idx].name = "UID";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      infos[idx].name = "Count";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      infos[idx].name = "Pos";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;  

      infos[idx].name = "ExtraData";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      // An eMessage entry with size 0 and count 0 is a single nested message, which GetMemberValue
      // returns whole at index 6.
      infos[idx].name = "Items";
      infos[idx].type = sMemberInfo.MIType.eMessage;
      infos[idx].size = 0;
      infos[idx++].count = 0;

      infos[idx].name = "Bought";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;

      return infos;
    }

    /// <summary>
    /// Case numbers follow the descriptor order exactly, with Items at 6 and Bought at 7.
    /// Reordering the descriptor needs the same change here, and indices from 8 up return a boxed
    /// int 0.
    /// </summary>
    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
        case 0:
          return m_ShopType;
        case 1:
          return m_Result;
        case 2:
          return m_UID;
        case 3:
          return m_Count;
        case 4:
          return m_Pos;
        case 5:
          return m_ExtraData;
        case 6:
          return m_Items;
        case 7:
          return m_Bought;
        default:
          return 0;
      }
    }


  }
}
