/*
 * Checks BossGameInfoSerializer through MemoryStream helpers: the exact bytes for a small graph, a
 * full round trip of a graph that sets every BossGameInfo field, and merging into an existing
 * object. It also covers standalone root types and DeepClone, errors for subclasses, undefined
 * enum values and unregistered types, and wire edge cases such as empty maps, key zero, floats and
 * unknown fields. Each helper call builds a fresh serializer, so no state carries from one step to
 * the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using Xunit;

public class BossGameInfoSerializerTests
{
    /// <summary>
    /// Empty subtype whose only use is to show that a bagReward subclass inside a map makes
    /// Serialize throw.
    /// </summary>
    private sealed class DerivedReward : bagReward
    {
    }

    /// <summary>
    /// Unrelated to the config types, so the serializer is expected to reject it in both
    /// directions.
    /// </summary>
    private sealed class Unregistered
    {
    }

    /// <summary>
    /// ToArray copies every written byte regardless of the stream position, so no rewind is needed
    /// before returning.
    /// </summary>
    private static byte[] Serialize(object value)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            new BossGameInfoSerializer().Serialize(stream, value);
            return stream.ToArray();
        }
    }

    /// <summary>
    /// A MemoryStream over the array starts at position 0; value is the existing object to merge
    /// into, or null to create a new one.
    /// </summary>
    private static object Deserialize(byte[] data, object value, Type type)
    {
        using (MemoryStream stream = new MemoryStream(data))
        {
            return new BossGameInfoSerializer().Deserialize(stream, value, type);
        }
    }

    /// <summary>
    /// Sets all 24 bagReward fields to distinct non-default values, so a field that is dropped or
    /// swapped shows up in the equivalence checks. UnionExp is negative to cover a negative int,
    /// and gold varies per call so each nested bag differs.
    /// </summary>
    private static bagReward Bag(int gold)
    {
        return new bagReward
        {
            Name = "bag" + gold, Type = 1, TypeId = 2, Gold = gold, YuanBao = 4, WuHun = 5, Intimacy = 6, Exploit = 7,
            Item = new Dictionary<int, int> { { 101, 1 } }, Card = new Dictionary<int, int> { { 201, 2 } },
            Soul = 11, Exp = 12, EnergyMax = 13, AttackNumMax = 14, MaxCardNum = 15,
            CShred = new Dictionary<int, int> { { 301, 3 } }, Equip = new Dictionary<int, int> { { 401, 4 } },
            BossExploit = 18, EquipScrap = new Dictionary<int, int> { { 501, 5 } },
            Vip = 20, GongXian = 21, Bomb = 22, ZiZhong = 23, UnionExp = -24
        };
    }

    /// <summary>
    /// Sets all 13 BossGameInfo fields and every field of the nested OneBossSeason and OneItemInfo,
    /// so one round trip covers every type in src. BossAssignRankReward leaves Intergral at 0 to
    /// include a default value.
    /// </summary>
    private static BossGameInfo FullGraph()
    {
        BossSeasionReward reward = new BossSeasionReward { Name = "first", Reward = Bag(100), Rank = 1, Intergral = 900 };
        return new BossGameInfo
        {
            BossSeasonData = new OneBossSeason
            {
                Season = 7, Name = "season", CardID = 3, Title = "title", Descr = "descr", Dates = "dates",
                Rank1 = new BossRankButtonInfo { Season = 7, Type = 1, Time = 60 },
                Rank2 = new BossRankButtonInfo { Season = 7, Type = 2, Time = 120 },
                AdditionCard = new Dictionary<int, Dictionary<int, float>> { { 1, new Dictionary<int, float> { { 2, 1.5f }, { 3, 0.1f } } } },
                DropCard = new Dictionary<string, Dictionary<int, int>> { { "boss", new Dictionary<int, int> { { 4, 5 } } } },
                MapImage = "map.png", StartTime = 1000, EndTime = 2000, NextStartTime = 3000, BossSeasonType = 2
            },
            BossRankReward = new Dictionary<int, Dictionary<int, BossSeasionReward>> { { 1, new Dictionary<int, BossSeasionReward> { { 1, reward } } } },
            BossIntergralReward = new Dictionary<int, Dictionary<int, BossSeasionReward>>
            {
                { 2, new Dictionary<int, BossSeasionReward> { { 5, new BossSeasionReward { Name = "points", Reward = Bag(200), Rank = 2, Intergral = 500 } } } }
            },
            BossAssignRankReward = new BossSeasionReward { Name = "assign", Reward = Bag(300), Rank = 3 },
            BossDayRankReward = new Dictionary<int, int> { { 1, 10 }, { 2, 20 } },
            ZhanYiTower = new Dictionary<int, ZhanYiTowerInfo>
            {
                { 1, new ZhanYiTowerInfo { ID = 1, Name = "zhanyi", Tips = "tips", TuiJianZhanLi = 5000, XiaoHaoTiLi = 5, Reward = new Dictionary<int, int> { { 6, 7 } }, MaxFloor = 30 } }
            },
            LeiTaiTower = new Dictionary<int, LeiTaiTowerInfo>
            {
                { 2, new LeiTaiTowerInfo { ID = 2, NeedWin = 3, XiaoHaoTiLi = 4, TuiJianZhanLi = 6000, Name = "leitai", Reward = new Dictionary<int, int> { { 8, 9 } }, MaxFloor = 40 } }
            },
            Version = "1.2.3",
            BagReward = new Dictionary<int, bagReward> { { 1, Bag(400) } },
            Item = new Dictionary<int, OneItemInfo>
            {
                {
                    9, new OneItemInfo
                    {
                        ID = 9, Name = "potion", Type = ItemType.Type10, Descr = "heals", Image = "potion.png", Price = 50, Status = 1,
                        GoldPrice = 60, Uses = 2, Params = 3, VipBuyLv = 4, RewardID = 5, LianxuUse = 1, isHot = 1, isBag = 1
                    }
                }
            },
            PVPWinReward = new Dictionary<int, bagReward> { { 3, Bag(500) } },
            DownloadUrls = new Dictionary<int, string> { { 1, "http://localhost/a" } },
            OverServerConfig = new OverServerGameInfoConfig
            {
                OverServerRewardInfo = new Dictionary<int, OverServerRewardConfig> { { 1, new OverServerRewardConfig { ID = 1, Point = 100, Reward = Bag(600) } } },
                OverServerRankRewardInfo = new Dictionary<int, OverServerRankRewardConfig> { { 1, new OverServerRankRewardConfig { Condition = "1-10", Reward = Bag(700) } } }
            }
        };
    }

    [Fact]
    public void WriteGivesTheFixedFieldLayout()
    {
        BossGameInfo info = new BossGameInfo
        {
            Version = "1.0",
            BossSeasonData = new OneBossSeason { Season = 3, Name = "S" },
            BossDayRankReward = new Dictionary<int, int> { { 0, 7 } }
        };

        byte[] expected =
        {
            0x0A, 0x05, 0x08, 0x03, 0x12, 0x01, 0x53,
            0x2A, 0x04, 0x08, 0x00, 0x10, 0x07,
            0x42, 0x03, 0x31, 0x2E, 0x30
        };
        // Byte-for-byte comparison: any change to field numbers, wire types or write order fails
        // here, and bytes written before such a change would no longer read back the same.
        Assert.Equal(expected, Serialize(info));
    }

    [Fact]
    public void ReadGivesBackEveryValue()
    {
        BossGameInfo info = FullGraph();

        object read = Deserialize(Serialize(info), null, typeof(BossGameInfo));

        Assert.IsType<BossGameInfo>(read);
        // Strict equivalence walks every public field recursively in both directions, so a field
        // that reads back null or with another value fails the test.
        Assert.Equivalent(info, read, true);
    }

    [Fact]
    public void MergeOverwritesScalarsAndExtendsMaps()
    {
        Dictionary<int, bagReward> bags = new Dictionary<int, bagReward> { { 1, Bag(1) } };
        BossGameInfo existing = new BossGameInfo { Version = "old", BagReward = bags };
        BossGameInfo update = new BossGameInfo { Version = "new", BagReward = new Dictionary<int, bagReward> { { 2, Bag(2) } } };

        byte[] data = Serialize(update);

        // Given an existing object, Deserialize fills that object in place and returns it.
        object merged = Deserialize(data, existing, typeof(BossGameInfo));

        Assert.Same(existing, merged);
        Assert.Equal("new", existing.Version);
        // The existing dictionary is kept and added to, not replaced by a new one.
        Assert.Same(bags, existing.BagReward);
        Assert.Equal(new[] { 1, 2 }, existing.BagReward.Keys);
        Assert.Equal(2, existing.BagReward[2].Gold);
        // A second merge of the same bytes meets key 2 already in the map and is expected to
        // throw, so repeating a merge into maps is not harmless.
        Assert.ThrowsAny<ArgumentException>(() => Deserialize(data, existing, typeof(BossGameInfo)));
    }

    [Fact]
    public void OtherTypesRoundTripOnTheirOwn()
    {
        bagReward bag = Bag(42);
        // A bagReward also round trips as the root object, not only nested inside BossGameInfo.
        object readBag = Deserialize(Serialize(bag), null, typeof(bagReward));
        Assert.IsType<bagReward>(readBag);
        Assert.Equivalent(bag, readBag, true);

        object readType = Deserialize(Serialize(ItemType.Type11), null, typeof(ItemType));
        Assert.Equal(ItemType.Type11, Assert.IsType<ItemType>(readType));

        BossGameInfo info = FullGraph();
        // The NotSame checks below show that DeepClone builds new nested objects rather than
        // sharing references with the source.
        BossGameInfo clone = Assert.IsType<BossGameInfo>(new BossGameInfoSerializer().DeepClone(info));
        Assert.Equivalent(info, clone, true);
        Assert.NotSame(info.BossSeasonData, clone.BossSeasonData);
        Assert.NotSame(info.BagReward[1], clone.BagReward[1]);
    }

    [Fact]
    public void RefusesSubclassesBadItemTypesAndUnregisteredTypes()
    {
        BossGameInfo withSubclass = new BossGameInfo { BagReward = new Dictionary<int, bagReward> { { 1, new DerivedReward() } } };
        Assert.Throws<InvalidOperationException>(() => Serialize(withSubclass));

        // Value 5 lies between Type4 and Type10 and is not defined, so writing it must fail.
        BossGameInfo withBadType = new BossGameInfo { Item = new Dictionary<int, OneItemInfo> { { 1, new OneItemInfo { Type = (ItemType)5 } } } };
        Assert.Throws<ProtoException>(() => Serialize(withBadType));
        // OneItemInfo with field 3 (Type) set to 5 on the wire.
        Assert.Throws<ProtoException>(() => Deserialize(new byte[] { 0x18, 0x05 }, null, typeof(OneItemInfo)));

        Assert.Throws<InvalidOperationException>(() => Serialize(new Unregistered()));
        // Reading fails even from an empty array, so the type is rejected before any data is read.
        Assert.Throws<InvalidOperationException>(() => Deserialize(new byte[0], null, typeof(Unregistered)));
    }

    [Fact]
    public void EmptyMapReadsBackNullAndEmptyStringStaysEmpty()
    {
        BossGameInfo info = new BossGameInfo { Version = "", BagReward = new Dictionary<int, bagReward>() };

        BossGameInfo read = (BossGameInfo)Deserialize(Serialize(info), null, typeof(BossGameInfo));

        // An empty map reads back as null rather than an empty dictionary, so code reading these
        // maps has to allow for null.
        Assert.Null(read.BagReward);
        // An empty string, unlike an empty map, comes back as an empty string and not null.
        Assert.Equal("", read.Version);
    }

    [Fact]
    public void PairsKeepKeyZeroAndExactFloats()
    {
        OneBossSeason season = new OneBossSeason
        {
            AdditionCard = new Dictionary<int, Dictionary<int, float>> { { 0, new Dictionary<int, float> { { 0, 0.1f }, { 1, float.Epsilon } } } }
        };

        OneBossSeason read = (OneBossSeason)Deserialize(Serialize(season), null, typeof(OneBossSeason));

        // 0.1f has no exact binary form, so this exact comparison shows the float bits survive
        // unchanged; float.Epsilon covers the smallest subnormal.
        Assert.Equal(0.1f, read.AdditionCard[0][0]);
        Assert.Equal(float.Epsilon, read.AdditionCard[0][1]);
    }

    [Fact]
    public void UnknownFieldIsSkipped()
    {
        // Field 99 as a varint, then field 8 (Version) = "v".
        byte[] data = { 0x98, 0x06, 0x2A, 0x42, 0x01, 0x76 };

        // The unknown field must be skipped, with Version after it still read, so bytes carrying
        // fields this model lacks still load.
        BossGameInfo read = (BossGameInfo)Deserialize(data, null, typeof(BossGameInfo));

        Assert.Equal("v", read.Version);
    }
}
