/// <summary>
/// An ID and Point value with a bagReward; held in OverServerGameInfoConfig.OverServerRewardInfo.
/// </summary>
public class OverServerRewardConfig
{
    public int ID;
    public int Point;
    public bagReward Reward;
}
