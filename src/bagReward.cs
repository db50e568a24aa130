/*
 * Reward bundle shared by BossGameInfo, BossSeasionReward and both OverServer config types: int
 * amounts plus five int-to-int maps. The tests expect only this exact class to serialize, and a
 * subclass instance to make Serialize throw InvalidOperationException.
 */
using System.Collections.Generic;

public class bagReward
{
    public string Name;
    public int Type;
    public int TypeId;
    public int Gold;
    public int YuanBao;
    public int WuHun;
    public int Intimacy;
    public int Exploit;
    public Dictionary<int, int> Item;
    public Dictionary<int, int> Card;
    public int Soul;
    public int Exp;
    public int EnergyMax;
    public int AttackNumMax;
    public int MaxCardNum;
    public Dictionary<int, int> CShred;
    public Dictionary<int, int> Equip;
    public int BossExploit;
    public Dictionary<int, int> EquipScrap;
    public int Vip;
    public int GongXian;
    public int Bomb;
    public int ZiZhong;
    public int UnionExp;
}
