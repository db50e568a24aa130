/// <summary>
/// Three int values that OneBossSeason holds twice, as Rank1 and Rank2.
/// </summary>
public class BossRankButtonInfo
{
    public int Season;
    public int Type;
    public int Time;
}
