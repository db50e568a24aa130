/*
 * One tower entry, held in BossGameInfo.ZhanYiTower by int key, with an int-to-int Reward map.
 */
using System.Collections.Generic;

public class ZhanYiTowerInfo
{
    public int ID;
    public string Name;
    public string Tips;
    public int TuiJianZhanLi;
    public int XiaoHaoTiLi;
    public Dictionary<int, int> Reward;
    public int MaxFloor;
}
