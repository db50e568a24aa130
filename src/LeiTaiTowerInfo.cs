/*
 * One tower entry, held in BossGameInfo.LeiTaiTower by int key, with an int-to-int Reward map.
 */
using System.Collections.Generic;

public class LeiTaiTowerInfo
{
    public int ID;
    public int NeedWin;
    public int XiaoHaoTiLi;
    public int TuiJianZhanLi;
    public string Name;
    public Dictionary<int, int> Reward;
    public int MaxFloor;
}
