/// <summary>
/// Pairs a bagReward with a name, rank and Intergral value; BossGameInfo holds it alone or in
/// nested int-keyed maps.
/// </summary>
public class BossSeasionReward
{
    public string Name;
    public bagReward Reward;
    public int Rank;
    public int Intergral;
}
