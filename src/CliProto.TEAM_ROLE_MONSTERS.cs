public partial class CliProto
{
  //定义玩家发起的队伍成员信息结构
  public class TEAM_ROLE_MONSTER : CMessage
  {
    public byte[] m_RoleName;                                 //角色名
    public int m_Exp;                                         //经验
    public int m_Money;                                       //银两
    public byte m_DropItem;                                   //是否掉道具
    /// <summary>
    /// Created at field initialization, so the nested member is non-null before the constructor
    /// body runs.
    /// </summary>
    public CliProto.SMonsterInfos m_Monsters = new CliProto.SMonsterInfos();
    public TEAM_ROLE_MONSTER()
    {
      // Sized LG_SIG_LEN to match the RoleName descriptor count; no id is assigned in this
      // constructor.
      m_RoleName = new byte[LG_SIG_LEN];
    }

    public override sMemberInfo[] GetDesc()
    {
      int idx = 0;
      sMemberInfo[] infos = new sMemberInfo[5];

      infos[idx].name = "RoleName";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = LG_SIG_LEN;

      // The descriptor order is RoleName, Monsters, Exp, Money, DropItem, which differs from the
      // field declaration order. Each index is set by its entry's position here, not by field
      // order, and GetMemberValue follows the same sequence.
      infos[idx].name = "Monsters";
      infos[idx].type = sMemberInfo.MIType.eMessage;
      infos[idx].size = 0;
      infos[idx++].count = 0;

      infos[idx].name = "Exp";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      infos[idx].name = "Money";
      infos[idx].type = sMemberInfo.MIType.eInt;
      infos[idx].size = 4;
      infos[idx++].count = 0;

      infos[idx].name = "DropItem";
      infos[idx].type = sMemberInfo.MIType.eByte;
      infos[idx].size = 1;
      infos[idx++].count = 0;
      return infos;
    }

    /// <summary>
    /// Index 1 returns the nested SMonsterInfos object and index 2 returns m_Exp, following GetDesc
    /// rather than the declaration order; other indices give a boxed int 0.
    /// </summary>
    public override object GetMemberValue(int idx)
    {
      switch (idx)
      {
        case 0:
          return m_RoleName;
        case 1:
          return m_Monsters;
        case 2:
          return m_Exp;
        case 3:
          return m_Money;
        case 4:
          return m_DropItem;
        default:
          return 0;

      }
    }
  }
  //定义玩家发起的队伍成员信息
  public class TEAM_ROLE_MONSTERS : CMessage
  {
    /// <summary>
    /// An int, separate from the fixed array length of 15.
    /// </summary>
    public int m_Count;                                       //队员数量
    public CliProto.TEAM_ROLE_MONSTER[] m_Monsters;           //队伍成员信息
    public TEAM_ROLE_MONSTERS()
    {
      // Allocates 15 slots to match the Monsters descriptor count of 15; no id is assigned in this
      // constructor.
      m_Monsters = new CliProto.TEAM_ROLE_MONSTER[15];
    }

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
      infos[idx++].count = 15;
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
