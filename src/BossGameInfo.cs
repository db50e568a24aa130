/*
 * Root of the configuration graph that BossGameInfoSerializer writes and reads; nine of its
 * thirteen fields are maps keyed by int. The tests expect Version at field 8 on the wire.
 */
using System.Collections.Generic;

public class BossGameInfo
{
    public OneBossSeason BossSeasonData;
    public Dictionary<int, Dictionary<int, BossSeasionReward>> BossRankReward;
    public Dictionary<int, Dictionary<int, BossSeasionReward>> BossIntergralReward;
    public BossSeasionReward BossAssignRankReward;
    public Dictionary<int, int> BossDayRankReward;
    public Dictionary<int, ZhanYiTowerInfo> ZhanYiTower;
    public Dictionary<int, LeiTaiTowerInfo> LeiTaiTower;
    public string Version;
    public Dictionary<int, bagReward> BagReward;
    public Dictionary<int, OneItemInfo> Item;
    public Dictionary<int, bagReward> PVPWinReward;
    public Dictionary<int, string> DownloadUrls;
    public OverServerGameInfoConfig OverServerConfig;
}
