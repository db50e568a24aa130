/*
 * Groups two int-keyed maps whose entries each carry a bagReward.
 */
using System.Collections.Generic;

public class OverServerGameInfoConfig
{
    public Dictionary<int, OverServerRewardConfig> OverServerRewardInfo;
    public Dictionary<int, OverServerRankRewardConfig> OverServerRankRewardInfo;
}
