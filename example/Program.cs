/*
 * Builds a small BossGameInfo with a season, two items and two bag rewards, then writes it to disk
 * and reads it back through one BossGameInfoSerializer instance. The write stream must be disposed
 * before File.OpenRead runs, because File.Create opens the file without sharing and buffered bytes
 * reach the file only on flush or dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Writes a small BossGameInfo to the file named on the command line, reads it back from that file
/// and prints what came back.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        // Exactly one argument, the output path, is accepted; any other count prints usage to
        // stderr and exits with 1.
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: BossGameInfoExample <file>");
            return 1;
        }
        string path = args[0];
        BossGameInfo info = new BossGameInfo();
        info.Version = "1.0.0";
        info.BossSeasonData = new OneBossSeason
        {
            Season = 1,
            Name = "Spring",
            Rank1 = new BossRankButtonInfo { Season = 1, Type = 1, Time = 60 },
            Rank2 = new BossRankButtonInfo { Season = 1, Type = 2, Time = 120 }
        };
        info.Item = new Dictionary<int, OneItemInfo>
        {
            { 1, new OneItemInfo { ID = 1, Name = "Potion", Type = ItemType.Type1 } },
            { 2, new OneItemInfo { ID = 2, Name = "Chest", Type = ItemType.Type10 } }
        };
        info.BagReward = new Dictionary<int, bagReward>
        {
            { 1, new bagReward { Name = "Daily", Gold = 500, Item = new Dictionary<int, int> { { 1, 3 } } } },
            { 2, new bagReward { Name = "Weekly", Gold = 2000, Item = new Dictionary<int, int> { { 2, 1 } } } }
        };

        BossGameInfoSerializer model = new BossGameInfoSerializer();
        // File.Create truncates an existing file at this path, so earlier contents are lost.
        using (FileStream stream = File.Create(path))
        {
            model.Serialize(stream, info);
        }
        BossGameInfo read;
        using (FileStream stream = File.OpenRead(path))
        {
            // Passing null as the existing value makes Deserialize build a new object of the given
            // type rather than merge into one.
            read = (BossGameInfo)model.Deserialize(stream, null, typeof(BossGameInfo));
        }

        Console.WriteLine("file: {0} bytes", new FileInfo(path).Length);
        Console.WriteLine("version: {0}", read.Version);
        Console.WriteLine("season: {0}", read.BossSeasonData.Name);
        foreach (KeyValuePair<int, OneItemInfo> pair in read.Item)
        {
            Console.WriteLine("item {0}: {1} ({2})", pair.Value.ID, pair.Value.Name, pair.Value.Type);
        }
        foreach (KeyValuePair<int, bagReward> pair in read.BagReward)
        {
            // The key is printed because bagReward has no ID field of its own.
            Console.WriteLine("bag reward {0}: {1} gold", pair.Key, pair.Value.Gold);
        }
        return 0;
    }
}
