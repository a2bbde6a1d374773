/// <summary>
/// BattleBoxItem holds one reward box's requirement, payout and IsTake fields; BattleItem holds
/// difficulty, three level limits, three star counts and a 3×2×5 box array.
/// </summary>
public class BattleBoxItem
{
    public uint BoxID;
    public uint Job;
    public uint NeedStar;
    public uint NonMoney;
    public uint NonCash;
    public uint Item1ID;
    public uint Item1Count;

    public bool IsTake;
}

public class BattleItem
{
    public int difficulty;
    public int levelLimit;
    public int levelLimit2;
    public int levelLimit3;

    //星级显示
    public int[] starCount = new int[3];

    //boxitem[难度][job]
    public BattleBoxItem[,,] rewardBox = new BattleBoxItem[3, 2, 5];
}
