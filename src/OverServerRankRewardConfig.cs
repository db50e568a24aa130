/// <summary>
/// Pairs a Condition string with a bagReward; held in
/// OverServerGameInfoConfig.OverServerRankRewardInfo.
/// </summary>
public class OverServerRankRewardConfig
{
    public string Condition;
    public bagReward Reward;
}
