/*
 * Season settings held in BossGameInfo.BossSeasonData, with two BossRankButtonInfo entries and
 * nested maps. The tests expect AdditionCard floats, including 0.1f and float.Epsilon, to read
 * back bit-exact and inner key 0 to be kept.
 */
using System.Collections.Generic;

public class OneBossSeason
{
    public int Season;
    public string Name;
    public int CardID;
    public string Title;
    public string Descr;
    public string Dates;
    public BossRankButtonInfo Rank1;
    public BossRankButtonInfo Rank2;
    public Dictionary<int, Dictionary<int, float>> AdditionCard;
    public Dictionary<string, Dictionary<int, int>> DropCard;
    public string MapImage;
    public int StartTime;
    public int EndTime;
    public int NextStartTime;
    public int BossSeasonType;
}
