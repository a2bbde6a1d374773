/// <summary>
/// Two plain data holders. The first keeps, for crystal, coin and equip, counts of robberies and
/// purchases made plus a purchase cap. The second keeps award figures such as item count,
/// contribution, win type and role and guild points, and each class's Reset returns its fields to
/// their starting values.
/// </summary>
public class sdGuildMineRobTimes
{
    public int m_CristalHasRobed;
    public int m_CristalHasBuyed;
    public int m_CristalBuyMax;

    public int m_CoinHasRobed;
    public int m_CoinHasBuyed;
    public int m_CoinBuyMax;

    public int m_EquipHasRobed;
    public int m_EquipHasBuyed;
    public int m_EquipBuyMax;

    public sdGuildMineRobTimes()
    {
    }

    /// <summary>
    /// Zeroes all nine counters, caps included, so purchase limits must be set again after a reset.
    /// </summary>
    public void Reset()
    {
        m_CristalHasRobed = 0;
        m_CristalHasBuyed = 0;
        m_CristalBuyMax = 0;

        m_CoinHasRobed = 0;
        m_CoinHasBuyed = 0;
        m_CoinBuyMax = 0;

        m_EquipHasRobed = 0;
        m_EquipHasBuyed = 0;
        m_EquipBuyMax = 0;
    }
};

public class sdGuildMineJiesuanAward
{
    public int m_iMineType = 1;
    public int m_iItemCount;
    public int m_iActivityCount;
    public int m_iContribution;
    public int m_iWinType;
    public int m_RolePiratePoint;
    public int m_GuildPiratePoint;

    public void Reset()
    {
        // Restored to 1 rather than 0 so that a reset object matches the field initializer of a
        // newly built one.
        m_iMineType = 1;
        m_iItemCount = 0;
        m_iActivityCount = 0;
        m_iContribution = 0;
        m_iWinType = 0;
        m_RolePiratePoint = 0;
        m_GuildPiratePoint = 0;
    }
};
