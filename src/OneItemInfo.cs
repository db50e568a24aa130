/// <summary>
/// Item entry held in BossGameInfo.Item; Type must be a defined ItemType value, and the tests
/// expect an undefined one to throw ProtoException on both write and read.
/// </summary>
public class OneItemInfo
{
    public int ID;
    public string Name;
    public ItemType Type;
    public string Descr;
    public string Image;
    public int Price;
    public int Status;
    public int GoldPrice;
    public int Uses;
    public int Params;
    public int VipBuyLv;
    public int RewardID;
    public int LianxuUse;
    public int isHot;
    public int isBag;
}
