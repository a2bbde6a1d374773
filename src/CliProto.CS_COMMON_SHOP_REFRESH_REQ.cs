/*
 * Describes a client request holding one shop type: the constructor copies static_id into id, and
 * GetDesc and GetMemberValue expose m_ShopType as member 0.
 */
using System;

public partial class CliProto
{
  //定义玩家刷新REQ
  public class CS_COMMON_SHOP_REFRESH_REQ : CMessage
  {
    public static UInt16 static_id = 4520;
    public CS_COMMON_SHOP_REFRESH_REQ() : base()
    {
      id = static_id;
    }

    public int m_ShopType;                        //商店类型

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[1];


      infos[idx].name = "ShopType";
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
          return m_ShopType;
        default:
          // Any other index returns a boxed int 0 instead of throwing.
          return 0;

      }
    }
  }

}
