/*
 * Converts a BossGameInfo object graph, and every type nested under it, to and from
 * protocol-buffer bytes through protobuf-net's TypeModel hooks. The base model asks GetKeyImpl for
 * a type's index in knownTypes, then calls Serialize or Deserialize with that index, and each
 * dispatches to a typed Write or Read overload. Each Write emits numbered fields, leaving out null
 * references and zero integers, and nests child objects and every dictionary entry as
 * length-prefixed sub-messages opened and closed by token pairs. Each Read loops over field
 * headers until its message ends, merging into a passed-in instance when there is one and creating
 * one otherwise. Dictionaries travel as runs of repeated entry sub-messages and are rebuilt entry
 * by entry.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Each of the 25 types in knownTypes has exactly one Write and one Read overload here, chosen at
/// compile time by the static type of the argument. The KeyValuePair overloads encode one
/// dictionary entry as a two-field message: field 1 is the key and field 2 the value. When the
/// value is itself a dictionary, field 2 repeats once per inner entry.
/// </summary>
public sealed class BossGameInfoSerializer : TypeModel
{
    /// <summary>
    /// Maps each supported runtime type to the integer key that Serialize and Deserialize switch
    /// on. It is filled once in the static constructor and only read afterwards. Each number must
    /// agree with the case labels in both switches; if one side changes without the other, a value
    /// reaches the wrong overload and its cast throws InvalidCastException.
    /// </summary>
    private static readonly Dictionary<System.Type, int> knownTypes;

    /// <summary>
    /// Writes the root message's thirteen fields in ascending number order, each only when its
    /// source is non-null. A single object becomes one length-prefixed sub-message, and each
    /// dictionary becomes one sub-message per entry, all under the same field number. An empty
    /// dictionary writes nothing, so the reader never touches that property. Example:
    /// BossDayRankReward = {1: 50, 2: 30} emits field 5 twice, the first wrapping key 1 and value
    /// 50 and the second key 2 and value 30.
    /// </summary>
    private static void Write(BossGameInfo info, ProtoWriter writer)
    {
        // Only an exact BossGameInfo passes this test. A derived instance goes to
        // ThrowUnexpectedSubtype before any byte is written, and every other Write overload for a
        // class type has the same guard.
        if (info.GetType() != typeof(BossGameInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BossGameInfo), info.GetType());
        }
        // One token variable is reused for every sub-message below. Each StartSubItem must be
        // closed by its own EndSubItem before the next one opens, because EndSubItem is what
        // completes the length-prefixed block that StartSubItem began.
        SubItemToken token;
        OneBossSeason seasonData = info.BossSeasonData;
        if (seasonData != null)
        {
            // WireType.String is protobuf's length-delimited wire type, used here for a nested
            // message rather than for text. The sub-message body is the whole output of the
            // OneBossSeason Write overload.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            token = ProtoWriter.StartSubItem(seasonData, writer);
            Write(seasonData, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        Dictionary<int, Dictionary<int, BossSeasionReward>> rankReward = info.BossRankReward;
        if (rankReward != null)
        {
            // Each entry gets its own header, sub-message and token, so a three-entry dictionary
            // emits field 2 three times in a row. The reader takes a consecutive run in one pass,
            // and any later field-2 occurrence re-enters the same case and appends to the same
            // dictionary.
            foreach (KeyValuePair<int, Dictionary<int, BossSeasionReward>> pair in rankReward)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // The entry is a KeyValuePair, a value type, so null is passed as the instance,
                // whereas the sub-messages for class objects pass the object itself.
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Same encoding as field 2 but under field 3. Both dictionaries go through the
        // KeyValuePair<int, Dictionary<int, BossSeasionReward>> overload, so their nested layout
        // is identical and only the field number tells them apart.
        Dictionary<int, Dictionary<int, BossSeasionReward>> intergralReward = info.BossIntergralReward;
        if (intergralReward != null)
        {
            foreach (KeyValuePair<int, Dictionary<int, BossSeasionReward>> pair in intergralReward)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        BossSeasionReward assignRankReward = info.BossAssignRankReward;
        if (assignRankReward != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            token = ProtoWriter.StartSubItem(assignRankReward, writer);
            Write(assignRankReward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Int-to-int entries use Write(KeyValuePair<int, int>), which always writes both key and
        // value, zeros included. This is unlike the scalar members of the class types, which are
        // dropped when zero.
        Dictionary<int, int> dayRankReward = info.BossDayRankReward;
        if (dayRankReward != null)
        {
            foreach (KeyValuePair<int, int> pair in dayRankReward)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Each tower entry wraps a ZhanYiTowerInfo sub-message. A null tower value still writes
        // the entry, carrying only its key.
        Dictionary<int, ZhanYiTowerInfo> zhanYiTower = info.ZhanYiTower;
        if (zhanYiTower != null)
        {
            foreach (KeyValuePair<int, ZhanYiTowerInfo> pair in zhanYiTower)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        Dictionary<int, LeiTaiTowerInfo> leiTaiTower = info.LeiTaiTower;
        if (leiTaiTower != null)
        {
            foreach (KeyValuePair<int, LeiTaiTowerInfo> pair in leiTaiTower)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Version is written inline as a string field, not as a sub-message; only a null Version
        // is left out.
        string version = info.Version;
        if (version != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(version, writer);
        }
        // Fields 9 and 11 both hold int-to-bagReward maps and share one pair overload. Each value
        // expands into up to 24 fields of its own.
        Dictionary<int, bagReward> bagRewards = info.BagReward;
        if (bagRewards != null)
        {
            foreach (KeyValuePair<int, bagReward> pair in bagRewards)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        Dictionary<int, OneItemInfo> items = info.Item;
        if (items != null)
        {
            foreach (KeyValuePair<int, OneItemInfo> pair in items)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Encoded exactly like field 9 but under field 11, so the reader keeps the two maps apart
        // by field number alone.
        Dictionary<int, bagReward> pvpWinReward = info.PVPWinReward;
        if (pvpWinReward != null)
        {
            foreach (KeyValuePair<int, bagReward> pair in pvpWinReward)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 12 entries use the int-to-string pair overload, where a null value writes only the
        // key.
        Dictionary<int, string> downloadUrls = info.DownloadUrls;
        if (downloadUrls != null)
        {
            foreach (KeyValuePair<int, string> pair in downloadUrls)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Field 13 is the last field. The nested config holds two dictionaries that expand into
        // further per-entry sub-messages inside this one.
        OverServerGameInfoConfig overServerConfig = info.OverServerConfig;
        if (overServerConfig != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            token = ProtoWriter.StartSubItem(overServerConfig, writer);
            Write(overServerConfig, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// A null info means a new object is created, at the first field or after an empty message. A
    /// non-null info is updated in place: scalar and string fields are overwritten, and
    /// dictionaries are extended.
    /// </summary>
    private static BossGameInfo Read(BossGameInfo info, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-message is exhausted, which
        // ends the loop. Inside a nested Read that point is the end of the length-limited
        // sub-message, not the end of the whole stream.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (info == null)
            {
                info = new BossGameInfo();
                // NoteObject registers the new instance with the reader as soon as it exists,
                // before any child field is read into it.
                ProtoReader.NoteObject(info, reader);
            }
            SubItemToken token;
            int fieldNumber;
            switch (field)
            {
                case 1:
                {
                    OneBossSeason current = info.BossSeasonData;
                    // StartSubItem limits the reader to the sub-message's length prefix, so the
                    // nested Read loop stops at its end instead of consuming the parent's later
                    // fields. EndSubItem returns the reader to the parent message.
                    token = ProtoReader.StartSubItem(reader);
                    // Passing the current BossSeasonData merges a second field-1 occurrence into
                    // the same season object. The OneBossSeason reader never returns null, so the
                    // assignment below runs whenever this field appears.
                    OneBossSeason season = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (season != null)
                    {
                        info.BossSeasonData = season;
                    }
                    break;
                }
                case 2:
                {
                    Dictionary<int, Dictionary<int, BossSeasionReward>> existing = info.BossRankReward;
                    // An existing dictionary is reused, so entries are appended to whatever the
                    // target object already holds. A new dictionary is made only when the property
                    // is null.
                    Dictionary<int, Dictionary<int, BossSeasionReward>> rewards = existing ?? new Dictionary<int, Dictionary<int, BossSeasionReward>>();
                    // reader.FieldNumber is the number of the header just read, 2 in this case.
                    // TryReadFieldHeader(fieldNumber) consumes the next header only if it carries
                    // the same number. Example: headers 2, 2, 3 read two entries in this loop,
                    // then leave header 3 for the outer while.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // Each entry starts from a default pair, so an entry message without field
                        // 1 yields key 0 and one without field 2 yields a null inner dictionary.
                        KeyValuePair<int, Dictionary<int, BossSeasionReward>> pair = Read(default(KeyValuePair<int, Dictionary<int, BossSeasionReward>>), reader);
                        // After EndSubItem, the entry is added through ICollection<KeyValuePair>,
                        // which calls Dictionary.Add. That throws ArgumentException when the key
                        // is already present, whether it came earlier in the stream or was already
                        // in the merged-into dictionary.
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, Dictionary<int, BossSeasionReward>>>)rewards).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    // Assigning back only when the property was null leaves the caller's own
                    // dictionary reference in place; a non-null one has already been filled by the
                    // loop.
                    if (existing == null)
                    {
                        info.BossRankReward = rewards;
                    }
                    break;
                }
                case 3:
                {
                    // Same procedure as field 2, for BossIntergralReward. Entries append to an
                    // existing dictionary, and a duplicate key throws from Dictionary.Add.
                    Dictionary<int, Dictionary<int, BossSeasionReward>> existing = info.BossIntergralReward;
                    Dictionary<int, Dictionary<int, BossSeasionReward>> rewards = existing ?? new Dictionary<int, Dictionary<int, BossSeasionReward>>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, Dictionary<int, BossSeasionReward>> pair = Read(default(KeyValuePair<int, Dictionary<int, BossSeasionReward>>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, Dictionary<int, BossSeasionReward>>>)rewards).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        info.BossIntergralReward = rewards;
                    }
                    break;
                }
                case 4:
                {
                    // Merges into the current BossAssignRankReward when one is set. If field 4
                    // repeats, later fields overwrite the scalars of the same reward object and
                    // merge into its nested bagReward.
                    BossSeasionReward current = info.BossAssignRankReward;
                    token = ProtoReader.StartSubItem(reader);
                    BossSeasionReward reward = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (reward != null)
                    {
                        info.BossAssignRankReward = reward;
                    }
                    break;
                }
                case 5:
                {
                    // Each entry is read by the int-pair overload starting from (0, 0). The writer
                    // always emits both fields, so a (3, 0) entry written by this class arrives as
                    // key 3 with value 0.
                    Dictionary<int, int> existing = info.BossDayRankReward;
                    Dictionary<int, int> rewards = existing ?? new Dictionary<int, int>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, int> pair = Read(default(KeyValuePair<int, int>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, int>>)rewards).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        info.BossDayRankReward = rewards;
                    }
                    break;
                }
                case 6:
                {
                    // Each tower value is a nested sub-message read by the ZhanYiTowerInfo
                    // overload. The entry starts from a default pair whose value is null, so every
                    // entry with field 2 gets a fresh tower object.
                    Dictionary<int, ZhanYiTowerInfo> existing = info.ZhanYiTower;
                    Dictionary<int, ZhanYiTowerInfo> towers = existing ?? new Dictionary<int, ZhanYiTowerInfo>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, ZhanYiTowerInfo> pair = Read(default(KeyValuePair<int, ZhanYiTowerInfo>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, ZhanYiTowerInfo>>)towers).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        info.ZhanYiTower = towers;
                    }
                    break;
                }
                case 7:
                {
                    // Same procedure as field 6, using the LeiTaiTowerInfo pair and object
                    // readers; the two tower types use different field layouts inside their
                    // sub-messages.
                    Dictionary<int, LeiTaiTowerInfo> existing = info.LeiTaiTower;
                    Dictionary<int, LeiTaiTowerInfo> towers = existing ?? new Dictionary<int, LeiTaiTowerInfo>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, LeiTaiTowerInfo> pair = Read(default(KeyValuePair<int, LeiTaiTowerInfo>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, LeiTaiTowerInfo>>)towers).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        info.LeiTaiTower = towers;
                    }
                    break;
                }
                case 8:
                {
                    // Each field-8 occurrence overwrites Version, so when the field repeats the
                    // last one wins.
                    string version = reader.ReadString();
                    if (version != null)
                    {
                        info.Version = version;
                    }
                    break;
                }
                case 9:
                {
                    // Each value is read by the bagReward reader, whose five int-to-int maps go
                    // through ReadIntDictionary.
                    Dictionary<int, bagReward> existing = info.BagReward;
                    Dictionary<int, bagReward> rewards = existing ?? new Dictionary<int, bagReward>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, bagReward> pair = Read(default(KeyValuePair<int, bagReward>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, bagReward>>)rewards).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        info.BagReward = rewards;
                    }
                    break;
                }
                case 10:
                {
                    // Item entries carry OneItemInfo values whose Type field is checked against
                    // the six accepted ItemType numbers. Any other number ends the read with an
                    // enum exception from ThrowEnumException.
                    Dictionary<int, OneItemInfo> existing = info.Item;
                    Dictionary<int, OneItemInfo> items = existing ?? new Dictionary<int, OneItemInfo>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, OneItemInfo> pair = Read(default(KeyValuePair<int, OneItemInfo>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, OneItemInfo>>)items).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        info.Item = items;
                    }
                    break;
                }
                case 11:
                {
                    // Decoded exactly like field 9 but into PVPWinReward, a separate dictionary.
                    Dictionary<int, bagReward> existing = info.PVPWinReward;
                    Dictionary<int, bagReward> rewards = existing ?? new Dictionary<int, bagReward>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, bagReward> pair = Read(default(KeyValuePair<int, bagReward>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, bagReward>>)rewards).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        info.PVPWinReward = rewards;
                    }
                    break;
                }
                case 12:
                {
                    // An entry without its value field stores a null string under its key.
                    Dictionary<int, string> existing = info.DownloadUrls;
                    Dictionary<int, string> urls = existing ?? new Dictionary<int, string>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, string> pair = Read(default(KeyValuePair<int, string>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, string>>)urls).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        info.DownloadUrls = urls;
                    }
                    break;
                }
                case 13:
                {
                    // Merges into any existing OverServerConfig, so two field-13 occurrences
                    // extend the same config's dictionaries, and a key already present there
                    // throws.
                    OverServerGameInfoConfig current = info.OverServerConfig;
                    token = ProtoReader.StartSubItem(reader);
                    OverServerGameInfoConfig config = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (config != null)
                    {
                        info.OverServerConfig = config;
                    }
                    break;
                }
                default:
                    // An unknown field number is skipped whole according to its wire type. A
                    // message carrying numbers outside 1–13 therefore still loads, without those
                    // fields.
                    reader.SkipField();
                    break;
            }
        }
        if (info == null)
        {
            info = new BossGameInfo();
            ProtoReader.NoteObject(info, reader);
        }
        return info;
    }

    /// <summary>
    /// Writes fields 1–15 in number order. Integers are left out when zero and strings when null,
    /// so a reader merging into an existing season keeps its old value for such a field instead of
    /// resetting it. Example: Season = 3 and CardID = 0 write field 1 with varint 3 and no field 3
    /// at all.
    /// </summary>
    private static void Write(OneBossSeason season, ProtoWriter writer)
    {
        if (season.GetType() != typeof(OneBossSeason))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(OneBossSeason), season.GetType());
        }
        int seasonNumber = season.Season;
        if (seasonNumber != 0)
        {
            // Variant with WriteInt32 produces a varint. Small non-negative values take one or two
            // bytes, while a negative Int32 is sign-extended and takes ten.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(seasonNumber, writer);
        }
        string name = season.Name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        int cardId = season.CardID;
        if (cardId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cardId, writer);
        }
        string title = season.Title;
        if (title != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(title, writer);
        }
        string descr = season.Descr;
        if (descr != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(descr, writer);
        }
        string dates = season.Dates;
        if (dates != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(dates, writer);
        }
        SubItemToken token;
        // Rank1 and Rank2 share the BossRankButtonInfo overload and are told apart only by field
        // number, 7 and 8.
        BossRankButtonInfo rank1 = season.Rank1;
        if (rank1 != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            token = ProtoWriter.StartSubItem(rank1, writer);
            Write(rank1, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        BossRankButtonInfo rank2 = season.Rank2;
        if (rank2 != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            token = ProtoWriter.StartSubItem(rank2, writer);
            Write(rank2, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // This is a two-level map. Each outer entry is a field-9 sub-message holding the int key
        // and one field-2 sub-message per inner entry. Example: {1: {10: 0.5}} nests as field 9 →
        // {field 1 = 1, field 2 → {field 1 = 10, field 2 = 0.5 as fixed32}}.
        Dictionary<int, Dictionary<int, float>> additionCard = season.AdditionCard;
        if (additionCard != null)
        {
            foreach (KeyValuePair<int, Dictionary<int, float>> pair in additionCard)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // A Dictionary cannot hold a null key, so every entry written here includes its string
        // key. On read, an entry lacking field 1 yields a null key, and Dictionary.Add then throws
        // ArgumentNullException.
        Dictionary<string, Dictionary<int, int>> dropCard = season.DropCard;
        if (dropCard != null)
        {
            foreach (KeyValuePair<string, Dictionary<int, int>> pair in dropCard)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        string mapImage = season.MapImage;
        if (mapImage != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(mapImage, writer);
        }
        // StartTime, EndTime and NextStartTime are written as plain Int32 varints; no unit or
        // conversion is applied in this class.
        int startTime = season.StartTime;
        if (startTime != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(startTime, writer);
        }
        int endTime = season.EndTime;
        if (endTime != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(endTime, writer);
        }
        int nextStartTime = season.NextStartTime;
        if (nextStartTime != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nextStartTime, writer);
        }
        // BossSeasonType is the highest field number, 15. The reader accepts fields in any order,
        // so this position only affects byte layout.
        int seasonType = season.BossSeasonType;
        if (seasonType != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(seasonType, writer);
        }
    }

    /// <summary>
    /// Mirrors the season Write field for field. Integers are assigned directly, so a repeated
    /// field keeps its last value. Strings are assigned only when ReadString returns non-null.
    /// Rank1, Rank2 and the two maps merge into what the season already holds. Creation is deferred
    /// to the first header, and an empty sub-message still yields a new season, so the result is
    /// never null.
    /// </summary>
    private static OneBossSeason Read(OneBossSeason season, ProtoReader reader)
    {
        int field;
        // The loop ends at the end of this season's sub-message, as bounded by the caller's
        // StartSubItem.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (season == null)
            {
                season = new OneBossSeason();
                ProtoReader.NoteObject(season, reader);
            }
            SubItemToken token;
            int fieldNumber;
            string text;
            switch (field)
            {
                case 1:
                    // Unlike the strings, an integer field present on the wire is always assigned,
                    // including an explicit 0 from a foreign writer.
                    season.Season = reader.ReadInt32();
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        season.Name = text;
                    }
                    break;
                case 3:
                    season.CardID = reader.ReadInt32();
                    break;
                case 4:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        season.Title = text;
                    }
                    break;
                case 5:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        season.Descr = text;
                    }
                    break;
                case 6:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        season.Dates = text;
                    }
                    break;
                case 7:
                {
                    BossRankButtonInfo current = season.Rank1;
                    // The current Rank1 is passed in, so a second field-7 occurrence updates the
                    // same button object instead of replacing it.
                    token = ProtoReader.StartSubItem(reader);
                    BossRankButtonInfo rank = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (rank != null)
                    {
                        season.Rank1 = rank;
                    }
                    break;
                }
                case 8:
                {
                    BossRankButtonInfo current = season.Rank2;
                    token = ProtoReader.StartSubItem(reader);
                    BossRankButtonInfo rank = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (rank != null)
                    {
                        season.Rank2 = rank;
                    }
                    break;
                }
                case 9:
                {
                    // The outer AdditionCard dictionary is reused when present; each outer entry's
                    // inner Dictionary<int, float> is built inside the pair reader.
                    Dictionary<int, Dictionary<int, float>> existing = season.AdditionCard;
                    Dictionary<int, Dictionary<int, float>> additions = existing ?? new Dictionary<int, Dictionary<int, float>>();
                    // fieldNumber is 9 here. Consecutive field-9 headers are consumed in this
                    // loop, and a later non-adjacent one re-enters the case and appends to the
                    // same dictionary.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, Dictionary<int, float>> pair = Read(default(KeyValuePair<int, Dictionary<int, float>>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, Dictionary<int, float>>>)additions).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        season.AdditionCard = additions;
                    }
                    break;
                }
                case 10:
                {
                    // DropCard is keyed by string. Each entry's inner int-to-int map is built
                    // inside the pair reader with the same run-of-headers loop that
                    // ReadIntDictionary uses.
                    Dictionary<string, Dictionary<int, int>> existing = season.DropCard;
                    Dictionary<string, Dictionary<int, int>> drops = existing ?? new Dictionary<string, Dictionary<int, int>>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<string, Dictionary<int, int>> pair = Read(default(KeyValuePair<string, Dictionary<int, int>>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<string, Dictionary<int, int>>>)drops).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        season.DropCard = drops;
                    }
                    break;
                }
                case 11:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        season.MapImage = text;
                    }
                    break;
                case 12:
                    season.StartTime = reader.ReadInt32();
                    break;
                case 13:
                    season.EndTime = reader.ReadInt32();
                    break;
                case 14:
                    season.NextStartTime = reader.ReadInt32();
                    break;
                case 15:
                    season.BossSeasonType = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (season == null)
        {
            season = new OneBossSeason();
            ProtoReader.NoteObject(season, reader);
        }
        return season;
    }

    /// <summary>
    /// Encodes one outer entry. The key goes in field 1 and is written even when 0, then each inner
    /// entry gets its own field-2 sub-message. A null or empty inner dictionary writes only the
    /// key, which reads back as that key mapped to null.
    /// </summary>
    private static void Write(KeyValuePair<int, Dictionary<int, BossSeasionReward>> pair, ProtoWriter writer)
    {
        // The key is written unconditionally, so an entry with key 0 keeps its key field on the
        // wire.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        Dictionary<int, BossSeasionReward> rewards = pair.Value;
        if (rewards != null)
        {
            foreach (KeyValuePair<int, BossSeasionReward> entry in rewards)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                Write(entry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Starts from the passed pair's key and value. Field 1 replaces the key, and each field-2 run
    /// adds inner entries to the value dictionary. A field 2 seen again after other fields adds to
    /// the same inner dictionary. The result is a new pair built at the end, because KeyValuePair
    /// has no setters.
    /// </summary>
    private static KeyValuePair<int, Dictionary<int, BossSeasionReward>> Read(KeyValuePair<int, Dictionary<int, BossSeasionReward>> pair, ProtoReader reader)
    {
        int key = pair.Key;
        Dictionary<int, BossSeasionReward> rewards = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                {
                    // Created on first need, so an entry without field 2 keeps the incoming value,
                    // which is null when starting from a default pair. A non-null incoming
                    // dictionary is extended in place.
                    if (rewards == null)
                    {
                        rewards = new Dictionary<int, BossSeasionReward>();
                    }
                    // Inner entries are drained while headers keep number 2. Each inner entry is
                    // read from a default pair, and a key already in the inner dictionary throws
                    // from Dictionary.Add.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, BossSeasionReward> entry = Read(default(KeyValuePair<int, BossSeasionReward>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, BossSeasionReward>>)rewards).Add(entry);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, Dictionary<int, BossSeasionReward>>(key, rewards);
    }

    /// <summary>
    /// Writes fields 1–4: Name, the nested bagReward as a sub-message, then Rank and Intergral as
    /// varints. A null reference or a zero integer leaves its field out.
    /// </summary>
    private static void Write(BossSeasionReward reward, ProtoWriter writer)
    {
        if (reward.GetType() != typeof(BossSeasionReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BossSeasionReward), reward.GetType());
        }
        string name = reward.Name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        bagReward bag = reward.Reward;
        if (bag != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(bag, writer);
            Write(bag, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int rank = reward.Rank;
        if (rank != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rank, writer);
        }
        int intergral = reward.Intergral;
        if (intergral != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(intergral, writer);
        }
    }

    /// <summary>
    /// Field 2 merges into the existing Reward, so repeated occurrences extend one bagReward. Rank
    /// and Intergral take the last value seen. A null start creates the reward at the first header,
    /// or at the end if the message is empty.
    /// </summary>
    private static BossSeasionReward Read(BossSeasionReward reward, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (reward == null)
            {
                reward = new BossSeasionReward();
                ProtoReader.NoteObject(reward, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string name = reader.ReadString();
                    if (name != null)
                    {
                        reward.Name = name;
                    }
                    break;
                }
                case 2:
                {
                    // Passing the current bagReward lets a later field-2 occurrence add to it; the
                    // bagReward reader returns that same instance when it is non-null.
                    bagReward current = reward.Reward;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    bagReward bag = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (bag != null)
                    {
                        reward.Reward = bag;
                    }
                    break;
                }
                case 3:
                    reward.Rank = reader.ReadInt32();
                    break;
                case 4:
                    reward.Intergral = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (reward == null)
        {
            reward = new BossSeasionReward();
            ProtoReader.NoteObject(reward, reader);
        }
        return reward;
    }

    /// <summary>
    /// Both key and value are written unconditionally, unlike the scalar members of the class
    /// types, so (0, 0) still produces two varint fields. Example: (7, -1) writes field 1 = 7 and
    /// field 2 = -1, the latter as a ten-byte varint.
    /// </summary>
    private static void Write(KeyValuePair<int, int> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Value, writer);
    }

    /// <summary>
    /// A missing field 1 or 2 falls back to the passed-in pair, which is (0, 0) in every call made
    /// in this class except from ReadIntPair, which hands on the caller's pair.
    /// </summary>
    private static KeyValuePair<int, int> Read(KeyValuePair<int, int> pair, ProtoReader reader)
    {
        int key = pair.Key;
        int value = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    value = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, int>(key, value);
    }

    /// <summary>
    /// The key is always written, and the tower only when non-null. A null tower therefore reads
    /// back as a null value under the same key.
    /// </summary>
    private static void Write(KeyValuePair<int, ZhanYiTowerInfo> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        ZhanYiTowerInfo tower = pair.Value;
        if (tower != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(tower, writer);
            Write(tower, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Field 2 merges into the pair's current tower, which is null for a default pair, so the tower
    /// reader creates it. The tower reader never returns null, so a present field 2 always yields
    /// an object.
    /// </summary>
    private static KeyValuePair<int, ZhanYiTowerInfo> Read(KeyValuePair<int, ZhanYiTowerInfo> pair, ProtoReader reader)
    {
        int key = pair.Key;
        ZhanYiTowerInfo tower = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ZhanYiTowerInfo result = Read(tower, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // This check always passes with the shown tower reader; the null case keeps
                    // the previous tower value.
                    if (result != null)
                    {
                        tower = result;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, ZhanYiTowerInfo>(key, tower);
    }

    /// <summary>
    /// Same shape as the ZhanYiTowerInfo pair: key always written, tower sub-message only when
    /// non-null.
    /// </summary>
    private static void Write(KeyValuePair<int, LeiTaiTowerInfo> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        LeiTaiTowerInfo tower = pair.Value;
        if (tower != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(tower, writer);
            Write(tower, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Same procedure as the ZhanYiTowerInfo pair reader. A missing field 2 leaves the incoming
    /// value, and a repeated field 2 merges into the tower read first.
    /// </summary>
    private static KeyValuePair<int, LeiTaiTowerInfo> Read(KeyValuePair<int, LeiTaiTowerInfo> pair, ProtoReader reader)
    {
        int key = pair.Key;
        LeiTaiTowerInfo tower = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    LeiTaiTowerInfo result = Read(tower, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (result != null)
                    {
                        tower = result;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, LeiTaiTowerInfo>(key, tower);
    }

    /// <summary>
    /// Shared by BagReward and PVPWinReward entries. The key is always written; a null bagReward
    /// value writes only the key.
    /// </summary>
    private static void Write(KeyValuePair<int, bagReward> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        bagReward reward = pair.Value;
        if (reward != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
            Write(reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Field 2 merges into the incoming value, so if an entry message repeats field 2, both parts
    /// land in one bagReward and its int maps accumulate.
    /// </summary>
    private static KeyValuePair<int, bagReward> Read(KeyValuePair<int, bagReward> pair, ProtoReader reader)
    {
        int key = pair.Key;
        bagReward reward = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    bagReward result = Read(reward, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (result != null)
                    {
                        reward = result;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, bagReward>(key, reward);
    }

    /// <summary>
    /// The key is always written; the OneItemInfo value only when non-null, and its own Type is
    /// checked against the allowed numbers as it is written.
    /// </summary>
    private static void Write(KeyValuePair<int, OneItemInfo> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        OneItemInfo item = pair.Value;
        if (item != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads one Item entry. An item whose Type number is outside the accepted set throws from
    /// inside the nested Read, before this pair is returned.
    /// </summary>
    private static KeyValuePair<int, OneItemInfo> Read(KeyValuePair<int, OneItemInfo> pair, ProtoReader reader)
    {
        int key = pair.Key;
        OneItemInfo item = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    OneItemInfo result = Read(item, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (result != null)
                    {
                        item = result;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, OneItemInfo>(key, item);
    }

    /// <summary>
    /// Both fields are inline: the key as a varint and the value as a length-delimited string. A
    /// null value writes only the key.
    /// </summary>
    private static void Write(KeyValuePair<int, string> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        string value = pair.Value;
        if (value != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(value, writer);
        }
    }

    /// <summary>
    /// A repeated field 2 replaces the value, so the last one wins. A missing field 2 leaves the
    /// incoming value, which is null from a default pair.
    /// </summary>
    private static KeyValuePair<int, string> Read(KeyValuePair<int, string> pair, ProtoReader reader)
    {
        int key = pair.Key;
        string value = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                {
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        value = text;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, string>(key, value);
    }

    /// <summary>
    /// Writes two maps, field 1 and field 2, as one sub-message per entry. With both dictionaries
    /// null or empty the config becomes a zero-length sub-message, which the reader still turns
    /// into a non-null config.
    /// </summary>
    private static void Write(OverServerGameInfoConfig config, ProtoWriter writer)
    {
        if (config.GetType() != typeof(OverServerGameInfoConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(OverServerGameInfoConfig), config.GetType());
        }
        SubItemToken token;
        Dictionary<int, OverServerRewardConfig> rewardInfo = config.OverServerRewardInfo;
        if (rewardInfo != null)
        {
            foreach (KeyValuePair<int, OverServerRewardConfig> pair in rewardInfo)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        Dictionary<int, OverServerRankRewardConfig> rankRewardInfo = config.OverServerRankRewardInfo;
        if (rankRewardInfo != null)
        {
            foreach (KeyValuePair<int, OverServerRankRewardConfig> pair in rankRewardInfo)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Creates the config at the first header, or at the end if the sub-message is empty. Both maps
    /// append into dictionaries the config already has, and a key present twice throws from
    /// Dictionary.Add.
    /// </summary>
    private static OverServerGameInfoConfig Read(OverServerGameInfoConfig config, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (config == null)
            {
                config = new OverServerGameInfoConfig();
                ProtoReader.NoteObject(config, reader);
            }
            SubItemToken token;
            int fieldNumber;
            switch (field)
            {
                case 1:
                {
                    // Each OverServerRewardInfo entry wraps an OverServerRewardConfig whose Reward
                    // is again a full bagReward sub-message.
                    Dictionary<int, OverServerRewardConfig> existing = config.OverServerRewardInfo;
                    Dictionary<int, OverServerRewardConfig> rewards = existing ?? new Dictionary<int, OverServerRewardConfig>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, OverServerRewardConfig> pair = Read(default(KeyValuePair<int, OverServerRewardConfig>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, OverServerRewardConfig>>)rewards).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        config.OverServerRewardInfo = rewards;
                    }
                    break;
                }
                case 2:
                {
                    Dictionary<int, OverServerRankRewardConfig> existing = config.OverServerRankRewardInfo;
                    Dictionary<int, OverServerRankRewardConfig> rewards = existing ?? new Dictionary<int, OverServerRankRewardConfig>();
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, OverServerRankRewardConfig> pair = Read(default(KeyValuePair<int, OverServerRankRewardConfig>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, OverServerRankRewardConfig>>)rewards).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (existing == null)
                    {
                        config.OverServerRankRewardInfo = rewards;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (config == null)
        {
            config = new OverServerGameInfoConfig();
            ProtoReader.NoteObject(config, reader);
        }
        return config;
    }

    /// <summary>
    /// Writes three varint fields, Season, Type and Time, each left out at zero. A button with all
    /// three zero becomes an empty sub-message of length 0.
    /// </summary>
    private static void Write(BossRankButtonInfo button, ProtoWriter writer)
    {
        if (button.GetType() != typeof(BossRankButtonInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BossRankButtonInfo), button.GetType());
        }
        int season = button.Season;
        if (season != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(season, writer);
        }
        int type = button.Type;
        if (type != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(type, writer);
        }
        int time = button.Time;
        if (time != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(time, writer);
        }
    }

    /// <summary>
    /// Reads the three button fields. An empty sub-message still produces a new button with
    /// whatever values its constructor sets.
    /// </summary>
    private static BossRankButtonInfo Read(BossRankButtonInfo button, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (button == null)
            {
                button = new BossRankButtonInfo();
                ProtoReader.NoteObject(button, reader);
            }
            switch (field)
            {
                case 1:
                    button.Season = reader.ReadInt32();
                    break;
                case 2:
                    button.Type = reader.ReadInt32();
                    break;
                case 3:
                    button.Time = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (button == null)
        {
            button = new BossRankButtonInfo();
            ProtoReader.NoteObject(button, reader);
        }
        return button;
    }

    /// <summary>
    /// The key is always written as field 1. Each inner float entry becomes its own field-2
    /// sub-message, written by the float-pair overload as varint key plus fixed32 value.
    /// </summary>
    private static void Write(KeyValuePair<int, Dictionary<int, float>> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        Dictionary<int, float> values = pair.Value;
        if (values != null)
        {
            foreach (KeyValuePair<int, float> entry in values)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                Write(entry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Builds the inner Dictionary&lt;int, float&gt; only when field 2 appears. A repeated inner
    /// key throws ArgumentException from Dictionary.Add.
    /// </summary>
    private static KeyValuePair<int, Dictionary<int, float>> Read(KeyValuePair<int, Dictionary<int, float>> pair, ProtoReader reader)
    {
        int key = pair.Key;
        Dictionary<int, float> values = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                {
                    // Created lazily, so an outer entry with no inner entries keeps the incoming
                    // value, null for a default pair.
                    if (values == null)
                    {
                        values = new Dictionary<int, float>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, float> entry = Read(default(KeyValuePair<int, float>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, float>>)values).Add(entry);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, Dictionary<int, float>>(key, values);
    }

    /// <summary>
    /// The string key is written only when non-null, and each inner int-to-int entry becomes its
    /// own field-2 sub-message holding both numbers.
    /// </summary>
    private static void Write(KeyValuePair<string, Dictionary<int, int>> pair, ProtoWriter writer)
    {
        string key = pair.Key;
        if (key != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(key, writer);
        }
        Dictionary<int, int> values = pair.Value;
        if (values != null)
        {
            foreach (KeyValuePair<int, int> entry in values)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                Write(entry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Field 1 sets the string key, and field-2 runs fill the inner dictionary. The pair is
    /// returned with whatever key was last read, or the incoming key if none.
    /// </summary>
    private static KeyValuePair<string, Dictionary<int, int>> Read(KeyValuePair<string, Dictionary<int, int>> pair, ProtoReader reader)
    {
        string key = pair.Key;
        Dictionary<int, int> values = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    // A repeated field 1 replaces the key, so the last one wins.
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        key = text;
                    }
                    break;
                }
                case 2:
                {
                    // An entry with no field 2 returns a null inner dictionary rather than an
                    // empty one.
                    if (values == null)
                    {
                        values = new Dictionary<int, int>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, int> entry = Read(default(KeyValuePair<int, int>), reader);
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<int, int>>)values).Add(entry);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<string, Dictionary<int, int>>(key, values);
    }

    /// <summary>
    /// Used for the inner entries of BossRankReward and BossIntergralReward. The key is always
    /// written; the reward only when non-null.
    /// </summary>
    private static void Write(KeyValuePair<int, BossSeasionReward> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        BossSeasionReward reward = pair.Value;
        if (reward != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
            Write(reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Field 2 merges into the incoming reward, so a repeated field 2 within one entry extends the
    /// same BossSeasionReward.
    /// </summary>
    private static KeyValuePair<int, BossSeasionReward> Read(KeyValuePair<int, BossSeasionReward> pair, ProtoReader reader)
    {
        int key = pair.Key;
        BossSeasionReward reward = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    BossSeasionReward result = Read(reward, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (result != null)
                    {
                        reward = result;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, BossSeasionReward>(key, reward);
    }

    /// <summary>
    /// Writes up to 24 fields: Name when non-null, scalar Int32s as varints when nonzero, and five
    /// int-to-int maps (Item 9, Card 10, CShred 16, Equip 17, EquipScrap 19) as repeated entry
    /// sub-messages. Field numbers mix scalars and maps; the reader dispatches on number alone, so
    /// this order affects only byte layout.
    /// </summary>
    private static void Write(bagReward reward, ProtoWriter writer)
    {
        if (reward.GetType() != typeof(bagReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(bagReward), reward.GetType());
        }
        string name = reward.Name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        int type = reward.Type;
        if (type != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(type, writer);
        }
        int typeId = reward.TypeId;
        if (typeId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(typeId, writer);
        }
        int gold = reward.Gold;
        if (gold != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gold, writer);
        }
        int yuanBao = reward.YuanBao;
        if (yuanBao != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(yuanBao, writer);
        }
        int wuHun = reward.WuHun;
        if (wuHun != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(wuHun, writer);
        }
        int intimacy = reward.Intimacy;
        if (intimacy != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(intimacy, writer);
        }
        int exploit = reward.Exploit;
        if (exploit != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(exploit, writer);
        }
        // One token is shared by all five maps. Each entry's StartSubItem/EndSubItem pair
        // completes before the next entry begins.
        SubItemToken token;
        Dictionary<int, int> items = reward.Item;
        if (items != null)
        {
            foreach (KeyValuePair<int, int> pair in items)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        Dictionary<int, int> cards = reward.Card;
        if (cards != null)
        {
            foreach (KeyValuePair<int, int> pair in cards)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int soul = reward.Soul;
        if (soul != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(soul, writer);
        }
        int exp = reward.Exp;
        if (exp != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(exp, writer);
        }
        int energyMax = reward.EnergyMax;
        if (energyMax != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(energyMax, writer);
        }
        int attackNumMax = reward.AttackNumMax;
        if (attackNumMax != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(attackNumMax, writer);
        }
        int maxCardNum = reward.MaxCardNum;
        if (maxCardNum != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxCardNum, writer);
        }
        // CShred goes out under field 16; its entries, like those of the other four maps, always
        // include both key and value.
        Dictionary<int, int> cardShreds = reward.CShred;
        if (cardShreds != null)
        {
            foreach (KeyValuePair<int, int> pair in cardShreds)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        Dictionary<int, int> equips = reward.Equip;
        if (equips != null)
        {
            foreach (KeyValuePair<int, int> pair in equips)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int bossExploit = reward.BossExploit;
        if (bossExploit != 0)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bossExploit, writer);
        }
        Dictionary<int, int> equipScraps = reward.EquipScrap;
        if (equipScraps != null)
        {
            foreach (KeyValuePair<int, int> pair in equipScraps)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int vip = reward.Vip;
        if (vip != 0)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vip, writer);
        }
        int gongXian = reward.GongXian;
        if (gongXian != 0)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gongXian, writer);
        }
        int bomb = reward.Bomb;
        if (bomb != 0)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bomb, writer);
        }
        int ziZhong = reward.ZiZhong;
        if (ziZhong != 0)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ziZhong, writer);
        }
        int unionExp = reward.UnionExp;
        if (unionExp != 0)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt32(unionExp, writer);
        }
    }

    /// <summary>
    /// Scalar fields overwrite, the five maps extend existing dictionaries through
    /// ReadIntDictionary, and any other field number is skipped. The returned reward is the passed
    /// one when it was non-null, otherwise a new one.
    /// </summary>
    private static bagReward Read(bagReward reward, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creation waits for a header, so a passed-in reward is never replaced. Only a null
            // start gets a new object, registered with NoteObject before its fields are set.
            if (reward == null)
            {
                reward = new bagReward();
                ProtoReader.NoteObject(reward, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string name = reader.ReadString();
                    if (name != null)
                    {
                        reward.Name = name;
                    }
                    break;
                }
                case 2:
                    reward.Type = reader.ReadInt32();
                    break;
                case 3:
                    reward.TypeId = reader.ReadInt32();
                    break;
                case 4:
                    reward.Gold = reader.ReadInt32();
                    break;
                case 5:
                    reward.YuanBao = reader.ReadInt32();
                    break;
                case 6:
                    reward.WuHun = reader.ReadInt32();
                    break;
                case 7:
                    reward.Intimacy = reader.ReadInt32();
                    break;
                case 8:
                    reward.Exploit = reader.ReadInt32();
                    break;
                // ReadIntDictionary fills the existing Item dictionary in place or returns a new
                // one, and the new one is stored only when there was none. The same pattern
                // repeats for Card, CShred, Equip and EquipScrap.
                case 9:
                {
                    Dictionary<int, int> existing = reward.Item;
                    Dictionary<int, int> items = ReadIntDictionary(existing, reader);
                    if (existing == null)
                    {
                        reward.Item = items;
                    }
                    break;
                }
                case 10:
                {
                    Dictionary<int, int> existing = reward.Card;
                    Dictionary<int, int> cards = ReadIntDictionary(existing, reader);
                    if (existing == null)
                    {
                        reward.Card = cards;
                    }
                    break;
                }
                case 11:
                    reward.Soul = reader.ReadInt32();
                    break;
                case 12:
                    reward.Exp = reader.ReadInt32();
                    break;
                case 13:
                    reward.EnergyMax = reader.ReadInt32();
                    break;
                case 14:
                    reward.AttackNumMax = reader.ReadInt32();
                    break;
                case 15:
                    reward.MaxCardNum = reader.ReadInt32();
                    break;
                case 16:
                {
                    Dictionary<int, int> existing = reward.CShred;
                    Dictionary<int, int> shreds = ReadIntDictionary(existing, reader);
                    if (existing == null)
                    {
                        reward.CShred = shreds;
                    }
                    break;
                }
                case 17:
                {
                    Dictionary<int, int> existing = reward.Equip;
                    Dictionary<int, int> equips = ReadIntDictionary(existing, reader);
                    if (existing == null)
                    {
                        reward.Equip = equips;
                    }
                    break;
                }
                case 18:
                    reward.BossExploit = reader.ReadInt32();
                    break;
                case 19:
                {
                    Dictionary<int, int> existing = reward.EquipScrap;
                    Dictionary<int, int> scraps = ReadIntDictionary(existing, reader);
                    if (existing == null)
                    {
                        reward.EquipScrap = scraps;
                    }
                    break;
                }
                case 20:
                    reward.Vip = reader.ReadInt32();
                    break;
                case 21:
                    reward.GongXian = reader.ReadInt32();
                    break;
                case 22:
                    reward.Bomb = reader.ReadInt32();
                    break;
                case 23:
                    reward.ZiZhong = reader.ReadInt32();
                    break;
                case 24:
                    reward.UnionExp = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (reward == null)
        {
            reward = new bagReward();
            ProtoReader.NoteObject(reward, reader);
        }
        return reward;
    }

    /// <summary>
    /// Used by bagReward and both tower readers for their int-to-int maps. It must be called right
    /// after the outer loop has read a map field header: it takes that header's number, reads the
    /// entry the header announces, and continues while the next header repeats the number. Example:
    /// headers 9, 9, 10 add two entries and return with header 10 still unread.
    /// </summary>
    private static Dictionary<int, int> ReadIntDictionary(Dictionary<int, int> existing, ProtoReader reader)
    {
        // A non-null existing dictionary is the one filled and returned, so callers test their own
        // existing reference to decide whether to assign.
        Dictionary<int, int> values = existing ?? new Dictionary<int, int>();
        // The field number is captured before the loop because TryReadFieldHeader needs it to
        // recognise the next entry of the same map.
        int fieldNumber = reader.FieldNumber;
        do
        {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            KeyValuePair<int, int> pair = Read(default(KeyValuePair<int, int>), reader);
            ProtoReader.EndSubItem(token, reader);
            ((ICollection<KeyValuePair<int, int>>)values).Add(pair);
        } while (reader.TryReadFieldHeader(fieldNumber));
        return values;
    }

    /// <summary>
    /// Writes seven fields, with Name in field 2, Tips in 3 and the Reward map in 6. Zero integers
    /// and null strings are left out.
    /// </summary>
    private static void Write(ZhanYiTowerInfo tower, ProtoWriter writer)
    {
        if (tower.GetType() != typeof(ZhanYiTowerInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ZhanYiTowerInfo), tower.GetType());
        }
        int id = tower.ID;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        string name = tower.Name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        string tips = tower.Tips;
        if (tips != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(tips, writer);
        }
        int tuiJianZhanLi = tower.TuiJianZhanLi;
        if (tuiJianZhanLi != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tuiJianZhanLi, writer);
        }
        int xiaoHaoTiLi = tower.XiaoHaoTiLi;
        if (xiaoHaoTiLi != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(xiaoHaoTiLi, writer);
        }
        Dictionary<int, int> rewards = tower.Reward;
        if (rewards != null)
        {
            foreach (KeyValuePair<int, int> pair in rewards)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int maxFloor = tower.MaxFloor;
        if (maxFloor != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxFloor, writer);
        }
    }

    /// <summary>
    /// The Reward map in field 6 goes through ReadIntDictionary and so extends an existing
    /// dictionary. Other fields overwrite, with the last occurrence winning.
    /// </summary>
    private static ZhanYiTowerInfo Read(ZhanYiTowerInfo tower, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (tower == null)
            {
                tower = new ZhanYiTowerInfo();
                ProtoReader.NoteObject(tower, reader);
            }
            string text;
            switch (field)
            {
                case 1:
                    tower.ID = reader.ReadInt32();
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        tower.Name = text;
                    }
                    break;
                case 3:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        tower.Tips = text;
                    }
                    break;
                case 4:
                    tower.TuiJianZhanLi = reader.ReadInt32();
                    break;
                case 5:
                    tower.XiaoHaoTiLi = reader.ReadInt32();
                    break;
                case 6:
                {
                    // A duplicate reward key, within the stream or against the existing
                    // dictionary, throws from Dictionary.Add inside ReadIntDictionary.
                    Dictionary<int, int> existing = tower.Reward;
                    Dictionary<int, int> rewards = ReadIntDictionary(existing, reader);
                    if (existing == null)
                    {
                        tower.Reward = rewards;
                    }
                    break;
                }
                case 7:
                    tower.MaxFloor = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (tower == null)
        {
            tower = new ZhanYiTowerInfo();
            ProtoReader.NoteObject(tower, reader);
        }
        return tower;
    }

    /// <summary>
    /// Field numbers differ from ZhanYiTowerInfo even for members with the same name: here
    /// XiaoHaoTiLi is 3, TuiJianZhanLi 4 and Name 5. The two tower encodings are therefore not
    /// interchangeable.
    /// </summary>
    private static void Write(LeiTaiTowerInfo tower, ProtoWriter writer)
    {
        if (tower.GetType() != typeof(LeiTaiTowerInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LeiTaiTowerInfo), tower.GetType());
        }
        int id = tower.ID;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        int needWin = tower.NeedWin;
        if (needWin != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(needWin, writer);
        }
        int xiaoHaoTiLi = tower.XiaoHaoTiLi;
        if (xiaoHaoTiLi != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(xiaoHaoTiLi, writer);
        }
        int tuiJianZhanLi = tower.TuiJianZhanLi;
        if (tuiJianZhanLi != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tuiJianZhanLi, writer);
        }
        string name = tower.Name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        Dictionary<int, int> rewards = tower.Reward;
        if (rewards != null)
        {
            foreach (KeyValuePair<int, int> pair in rewards)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int maxFloor = tower.MaxFloor;
        if (maxFloor != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxFloor, writer);
        }
    }

    /// <summary>
    /// Reads the LeiTaiTowerInfo layout, with NeedWin in field 2 and Name in field 5. Reward is
    /// extended through ReadIntDictionary.
    /// </summary>
    private static LeiTaiTowerInfo Read(LeiTaiTowerInfo tower, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (tower == null)
            {
                tower = new LeiTaiTowerInfo();
                ProtoReader.NoteObject(tower, reader);
            }
            switch (field)
            {
                case 1:
                    tower.ID = reader.ReadInt32();
                    break;
                case 2:
                    tower.NeedWin = reader.ReadInt32();
                    break;
                case 3:
                    tower.XiaoHaoTiLi = reader.ReadInt32();
                    break;
                case 4:
                    tower.TuiJianZhanLi = reader.ReadInt32();
                    break;
                case 5:
                {
                    string name = reader.ReadString();
                    if (name != null)
                    {
                        tower.Name = name;
                    }
                    break;
                }
                case 6:
                {
                    Dictionary<int, int> existing = tower.Reward;
                    Dictionary<int, int> rewards = ReadIntDictionary(existing, reader);
                    if (existing == null)
                    {
                        tower.Reward = rewards;
                    }
                    break;
                }
                case 7:
                    tower.MaxFloor = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (tower == null)
        {
            tower = new LeiTaiTowerInfo();
            ProtoReader.NoteObject(tower, reader);
        }
        return tower;
    }

    /// <summary>
    /// Writes fields 1–15. Type is written under field 3 as a bare varint via WriteItemTypeValue,
    /// with no sub-message of its own.
    /// </summary>
    private static void Write(OneItemInfo item, ProtoWriter writer)
    {
        if (item.GetType() != typeof(OneItemInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(OneItemInfo), item.GetType());
        }
        int id = item.ID;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        string name = item.Name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        // default(ItemType) is numeric 0, which is not in the accepted set, so a zero Type is left
        // out here and never reaches the check in WriteItemTypeValue.
        ItemType type = item.Type;
        if (type != default(ItemType))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            WriteItemTypeValue(type, writer);
        }
        string descr = item.Descr;
        if (descr != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(descr, writer);
        }
        string image = item.Image;
        if (image != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(image, writer);
        }
        int price = item.Price;
        if (price != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(price, writer);
        }
        int status = item.Status;
        if (status != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(status, writer);
        }
        int goldPrice = item.GoldPrice;
        if (goldPrice != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(goldPrice, writer);
        }
        int uses = item.Uses;
        if (uses != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uses, writer);
        }
        int parameters = item.Params;
        if (parameters != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(parameters, writer);
        }
        int vipBuyLv = item.VipBuyLv;
        if (vipBuyLv != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vipBuyLv, writer);
        }
        int rewardId = item.RewardID;
        if (rewardId != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardId, writer);
        }
        int lianxuUse = item.LianxuUse;
        if (lianxuUse != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lianxuUse, writer);
        }
        int isHot = item.isHot;
        if (isHot != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(isHot, writer);
        }
        int isBag = item.isBag;
        if (isBag != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(isBag, writer);
        }
    }

    /// <summary>
    /// Reads the fifteen item fields. Strings are assigned only when non-null, integers always, and
    /// Type only after ReadItemTypeValue accepts its number.
    /// </summary>
    private static OneItemInfo Read(OneItemInfo item, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (item == null)
            {
                item = new OneItemInfo();
                ProtoReader.NoteObject(item, reader);
            }
            string text;
            switch (field)
            {
                case 1:
                    item.ID = reader.ReadInt32();
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        item.Name = text;
                    }
                    break;
                case 3:
                    // ReadItemTypeValue throws for any number outside 1, 2, 3, 4, 10 and 11, and
                    // the exception propagates out of this Read.
                    item.Type = ReadItemTypeValue(reader);
                    break;
                case 4:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        item.Descr = text;
                    }
                    break;
                case 5:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        item.Image = text;
                    }
                    break;
                case 6:
                    item.Price = reader.ReadInt32();
                    break;
                case 7:
                    item.Status = reader.ReadInt32();
                    break;
                case 8:
                    item.GoldPrice = reader.ReadInt32();
                    break;
                case 9:
                    item.Uses = reader.ReadInt32();
                    break;
                case 10:
                    item.Params = reader.ReadInt32();
                    break;
                case 11:
                    item.VipBuyLv = reader.ReadInt32();
                    break;
                case 12:
                    item.RewardID = reader.ReadInt32();
                    break;
                case 13:
                    item.LianxuUse = reader.ReadInt32();
                    break;
                case 14:
                    item.isHot = reader.ReadInt32();
                    break;
                case 15:
                    item.isBag = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (item == null)
        {
            item = new OneItemInfo();
            ProtoReader.NoteObject(item, reader);
        }
        return item;
    }

    /// <summary>
    /// The key is always written; the config, when non-null, becomes a sub-message holding ID,
    /// Point and a nested bagReward.
    /// </summary>
    private static void Write(KeyValuePair<int, OverServerRewardConfig> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        OverServerRewardConfig config = pair.Value;
        if (config != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(config, writer);
            Write(config, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Field 2 merges into the incoming config, so a repeated field 2 within one entry extends one
    /// OverServerRewardConfig.
    /// </summary>
    private static KeyValuePair<int, OverServerRewardConfig> Read(KeyValuePair<int, OverServerRewardConfig> pair, ProtoReader reader)
    {
        int key = pair.Key;
        OverServerRewardConfig config = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    OverServerRewardConfig result = Read(config, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (result != null)
                    {
                        config = result;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, OverServerRewardConfig>(key, config);
    }

    /// <summary>
    /// The key is always written; the config, when non-null, becomes a sub-message holding
    /// Condition and a nested bagReward.
    /// </summary>
    private static void Write(KeyValuePair<int, OverServerRankRewardConfig> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        OverServerRankRewardConfig config = pair.Value;
        if (config != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(config, writer);
            Write(config, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Same procedure as the OverServerRewardConfig pair reader, with the rank-reward config reader
    /// for field 2.
    /// </summary>
    private static KeyValuePair<int, OverServerRankRewardConfig> Read(KeyValuePair<int, OverServerRankRewardConfig> pair, ProtoReader reader)
    {
        int key = pair.Key;
        OverServerRankRewardConfig config = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    OverServerRankRewardConfig result = Read(config, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (result != null)
                    {
                        config = result;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, OverServerRankRewardConfig>(key, config);
    }

    /// <summary>
    /// The value goes out under WireType.Fixed32 as a four-byte little-endian IEEE single, so every
    /// value takes the same size. The key stays a varint. Example: (2, 1.5f) writes field 1 = 2,
    /// then field 2 as four bytes.
    /// </summary>
    private static void Write(KeyValuePair<int, float> pair, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pair.Key, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(pair.Value, writer);
    }

    /// <summary>
    /// ReadSingle reads the Fixed32 value that the writer produces. If field 2 repeats, the last
    /// value wins, and a missing field 2 leaves the incoming value, 0 for a default pair.
    /// </summary>
    private static KeyValuePair<int, float> Read(KeyValuePair<int, float> pair, ProtoReader reader)
    {
        int key = pair.Key;
        float value = pair.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    value = reader.ReadSingle();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        return new KeyValuePair<int, float>(key, value);
    }

    /// <summary>
    /// Used for key 22, where the enum itself is the value being serialized: it is written as field
    /// 1 of its own message. Inside OneItemInfo the same value is written bare through
    /// WriteItemTypeValue.
    /// </summary>
    private static void Write(ItemType type, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        WriteItemTypeValue(type, writer);
    }

    /// <summary>
    /// Returns the ItemType produced by ReadItemTypeValue, which reads one Int32 and checks it
    /// against the accepted numbers.
    /// </summary>
    private static ItemType Read(ItemType type, ProtoReader reader)
    {
        return ReadItemTypeValue(reader);
    }

    /// <summary>
    /// Accepts only the numeric values 1, 2, 3, 4, 10 and 11. Any other value, including 0 or an
    /// int cast to ItemType, goes to ThrowEnumException instead of being written. ReadItemTypeValue
    /// uses the same list, so a new enum member needs its number added to both switches.
    /// </summary>
    private static void WriteItemTypeValue(ItemType type, ProtoWriter writer)
    {
        int value = (int)type;
        switch (value)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 10:
            case 11:
                ProtoWriter.WriteInt32(value, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, type);
                break;
        }
    }

    /// <summary>
    /// Reads one Int32 and casts it to ItemType only when it is in the accepted list. Example: 10
    /// becomes (ItemType)10, while 5 goes to ThrowEnumException.
    /// </summary>
    private static ItemType ReadItemTypeValue(ProtoReader reader)
    {
        ItemType type = default(ItemType);
        int value = reader.ReadInt32();
        switch (value)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 10:
            case 11:
                type = (ItemType)value;
                break;
            default:
                reader.ThrowEnumException(typeof(ItemType), value);
                break;
        }
        return type;
    }

    /// <summary>
    /// Writes ID and Point as varints when nonzero, then the Reward as a bagReward sub-message when
    /// non-null.
    /// </summary>
    private static void Write(OverServerRewardConfig config, ProtoWriter writer)
    {
        if (config.GetType() != typeof(OverServerRewardConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(OverServerRewardConfig), config.GetType());
        }
        int id = config.ID;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        int point = config.Point;
        if (point != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(point, writer);
        }
        bagReward reward = config.Reward;
        if (reward != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
            Write(reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// ID and Point overwrite. Reward merges into the existing bagReward, so its int maps
    /// accumulate across repeated field-3 occurrences.
    /// </summary>
    private static OverServerRewardConfig Read(OverServerRewardConfig config, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (config == null)
            {
                config = new OverServerRewardConfig();
                ProtoReader.NoteObject(config, reader);
            }
            switch (field)
            {
                case 1:
                    config.ID = reader.ReadInt32();
                    break;
                case 2:
                    config.Point = reader.ReadInt32();
                    break;
                case 3:
                {
                    bagReward current = config.Reward;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    bagReward reward = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (reward != null)
                    {
                        config.Reward = reward;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (config == null)
        {
            config = new OverServerRewardConfig();
            ProtoReader.NoteObject(config, reader);
        }
        return config;
    }

    /// <summary>
    /// Writes Condition as a string when non-null and Reward as a bagReward sub-message when
    /// non-null; a config with both null becomes an empty sub-message.
    /// </summary>
    private static void Write(OverServerRankRewardConfig config, ProtoWriter writer)
    {
        if (config.GetType() != typeof(OverServerRankRewardConfig))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(OverServerRankRewardConfig), config.GetType());
        }
        string condition = config.Condition;
        if (condition != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(condition, writer);
        }
        bagReward reward = config.Reward;
        if (reward != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
            Write(reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Condition overwrites, and Reward merges into the existing bagReward. An empty sub-message
    /// still yields a new config.
    /// </summary>
    private static OverServerRankRewardConfig Read(OverServerRankRewardConfig config, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (config == null)
            {
                config = new OverServerRankRewardConfig();
                ProtoReader.NoteObject(config, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string condition = reader.ReadString();
                    if (condition != null)
                    {
                        config.Condition = condition;
                    }
                    break;
                }
                case 2:
                {
                    bagReward current = config.Reward;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    bagReward reward = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (reward != null)
                    {
                        config.Reward = reward;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (config == null)
        {
            config = new OverServerRankRewardConfig();
            ProtoReader.NoteObject(config, reader);
        }
        return config;
    }

    /// <summary>
    /// Looks up the exact runtime type in knownTypes and returns -1 when it is not listed. A
    /// subclass of a listed class is a different Type and gets -1.
    /// </summary>
    protected override int GetKeyImpl(System.Type type)
    {
        int key;
        if (BossGameInfoSerializer.knownTypes.TryGetValue(type, out key))
        {
            return key;
        }
        return -1;
    }

    /// <summary>
    /// Dispatches on the key from GetKeyImpl and casts value to that key's type. For the
    /// KeyValuePair and ItemType keys the cast unboxes, so a null value throws
    /// NullReferenceException and a differently typed one throws InvalidCastException.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter writer)
    {
        switch (key)
        {
        // Keys outside 0–24 fall here and write nothing, without an exception. GetKeyImpl itself
        // returns only 0–24 or -1.
        default:
            return;
        case 0:
            Write((BossGameInfo)value, writer);
            return;
        case 1:
            Write((OneBossSeason)value, writer);
            return;
        case 2:
            Write((KeyValuePair<int, Dictionary<int, BossSeasionReward>>)value, writer);
            return;
        case 3:
            Write((BossSeasionReward)value, writer);
            return;
        case 4:
            Write((KeyValuePair<int, int>)value, writer);
            return;
        case 5:
            Write((KeyValuePair<int, ZhanYiTowerInfo>)value, writer);
            return;
        case 6:
            Write((KeyValuePair<int, LeiTaiTowerInfo>)value, writer);
            return;
        case 7:
            Write((KeyValuePair<int, bagReward>)value, writer);
            return;
        case 8:
            Write((KeyValuePair<int, OneItemInfo>)value, writer);
            return;
        case 9:
            Write((KeyValuePair<int, string>)value, writer);
            return;
        case 10:
            Write((OverServerGameInfoConfig)value, writer);
            return;
        case 11:
            Write((BossRankButtonInfo)value, writer);
            return;
        case 12:
            Write((KeyValuePair<int, Dictionary<int, float>>)value, writer);
            return;
        case 13:
            Write((KeyValuePair<string, Dictionary<int, int>>)value, writer);
            return;
        case 14:
            Write((KeyValuePair<int, BossSeasionReward>)value, writer);
            return;
        case 15:
            Write((bagReward)value, writer);
            return;
        case 16:
            Write((ZhanYiTowerInfo)value, writer);
            return;
        case 17:
            Write((LeiTaiTowerInfo)value, writer);
            return;
        case 18:
            Write((OneItemInfo)value, writer);
            return;
        case 19:
            Write((KeyValuePair<int, OverServerRewardConfig>)value, writer);
            return;
        case 20:
            Write((KeyValuePair<int, OverServerRankRewardConfig>)value, writer);
            return;
        case 21:
            Write((KeyValuePair<int, float>)value, writer);
            return;
        case 22:
            Write((ItemType)value, writer);
            return;
        case 23:
            Write((OverServerRewardConfig)value, writer);
            return;
        case 24:
            Write((OverServerRankRewardConfig)value, writer);
            return;
        }
    }

    /// <summary>
    /// Uses the same key mapping as Serialize. value is the instance to merge into, or null. Class
    /// types are cast directly, and their Read overloads treat null as a request to create an
    /// object. Value-type keys go through the Read...Pair and ReadItemType helpers because a null
    /// object cannot be unboxed.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader reader)
    {
        switch (key)
        {
        // Unknown keys return null without reading anything from the stream.
        default:
            return null;
        case 0:
            return Read((BossGameInfo)value, reader);
        case 1:
            return Read((OneBossSeason)value, reader);
        case 2:
            return ReadBossRewardGroupPair(value, reader);
        case 3:
            return Read((BossSeasionReward)value, reader);
        case 4:
            return ReadIntPair(value, reader);
        case 5:
            return ReadZhanYiTowerPair(value, reader);
        case 6:
            return ReadLeiTaiTowerPair(value, reader);
        case 7:
            return ReadBagRewardPair(value, reader);
        case 8:
            return ReadItemPair(value, reader);
        case 9:
            return ReadStringPair(value, reader);
        case 10:
            return Read((OverServerGameInfoConfig)value, reader);
        case 11:
            return Read((BossRankButtonInfo)value, reader);
        case 12:
            return ReadAdditionCardPair(value, reader);
        case 13:
            return ReadDropCardPair(value, reader);
        case 14:
            return ReadBossRewardPair(value, reader);
        case 15:
            return Read((bagReward)value, reader);
        case 16:
            return Read((ZhanYiTowerInfo)value, reader);
        case 17:
            return Read((LeiTaiTowerInfo)value, reader);
        case 18:
            return Read((OneItemInfo)value, reader);
        case 19:
            return ReadOverServerRewardPair(value, reader);
        case 20:
            return ReadOverServerRankRewardPair(value, reader);
        case 21:
            return ReadFloatPair(value, reader);
        case 22:
            return ReadItemType(value, reader);
        case 23:
            return Read((OverServerRewardConfig)value, reader);
        case 24:
            return Read((OverServerRankRewardConfig)value, reader);
        }
    }

    /// <summary>
    /// Returns the pair boxed as object. A non-null value is unboxed and used as the starting key
    /// and value, so its inner dictionary is extended in place. Null starts from the default pair,
    /// key 0 with a null dictionary.
    /// </summary>
    internal static object ReadBossRewardGroupPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, Dictionary<int, BossSeasionReward>>)value, reader);
        }
        return Read(default(KeyValuePair<int, Dictionary<int, BossSeasionReward>>), reader);
    }

    /// <summary>
    /// The value must be a boxed KeyValuePair&lt;int, int&gt;; any other boxed type throws
    /// InvalidCastException on unboxing.
    /// </summary>
    internal static object ReadIntPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, int>)value, reader);
        }
        return Read(default(KeyValuePair<int, int>), reader);
    }

    /// <summary>
    /// A non-null value supplies the starting key and the tower that field 2 merges into; null
    /// starts from key 0 and a null tower.
    /// </summary>
    internal static object ReadZhanYiTowerPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, ZhanYiTowerInfo>)value, reader);
        }
        return Read(default(KeyValuePair<int, ZhanYiTowerInfo>), reader);
    }

    /// <summary>
    /// A non-null value supplies the starting key and the LeiTaiTowerInfo that field 2 merges into;
    /// null starts from key 0 and no tower.
    /// </summary>
    internal static object ReadLeiTaiTowerPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, LeiTaiTowerInfo>)value, reader);
        }
        return Read(default(KeyValuePair<int, LeiTaiTowerInfo>), reader);
    }

    /// <summary>
    /// A non-null value supplies the starting key and the bagReward that field 2 merges into, so
    /// that reward's own maps may be extended.
    /// </summary>
    internal static object ReadBagRewardPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, bagReward>)value, reader);
        }
        return Read(default(KeyValuePair<int, bagReward>), reader);
    }

    /// <summary>
    /// A non-null value supplies the starting key and the OneItemInfo that field 2 merges into;
    /// null starts from key 0 and no item.
    /// </summary>
    internal static object ReadItemPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, OneItemInfo>)value, reader);
        }
        return Read(default(KeyValuePair<int, OneItemInfo>), reader);
    }

    /// <summary>
    /// A non-null value supplies the starting key and string; a message without field 2 returns
    /// that string unchanged.
    /// </summary>
    internal static object ReadStringPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, string>)value, reader);
        }
        return Read(default(KeyValuePair<int, string>), reader);
    }

    /// <summary>
    /// A non-null value's inner float dictionary is extended in place by any field-2 entries.
    /// </summary>
    internal static object ReadAdditionCardPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, Dictionary<int, float>>)value, reader);
        }
        return Read(default(KeyValuePair<int, Dictionary<int, float>>), reader);
    }

    /// <summary>
    /// A non-null value supplies the starting string key and inner map, and that map is extended in
    /// place.
    /// </summary>
    internal static object ReadDropCardPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<string, Dictionary<int, int>>)value, reader);
        }
        return Read(default(KeyValuePair<string, Dictionary<int, int>>), reader);
    }

    /// <summary>
    /// A non-null value supplies the starting key and the BossSeasionReward that field 2 merges
    /// into.
    /// </summary>
    internal static object ReadBossRewardPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, BossSeasionReward>)value, reader);
        }
        return Read(default(KeyValuePair<int, BossSeasionReward>), reader);
    }

    /// <summary>
    /// A non-null value supplies the starting key and the OverServerRewardConfig that field 2
    /// merges into.
    /// </summary>
    internal static object ReadOverServerRewardPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, OverServerRewardConfig>)value, reader);
        }
        return Read(default(KeyValuePair<int, OverServerRewardConfig>), reader);
    }

    /// <summary>
    /// A non-null value supplies the starting key and the OverServerRankRewardConfig that field 2
    /// merges into.
    /// </summary>
    internal static object ReadOverServerRankRewardPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, OverServerRankRewardConfig>)value, reader);
        }
        return Read(default(KeyValuePair<int, OverServerRankRewardConfig>), reader);
    }

    /// <summary>
    /// A non-null value supplies the starting key and float; a message without field 2 returns that
    /// float unchanged.
    /// </summary>
    internal static object ReadFloatPair(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((KeyValuePair<int, float>)value, reader);
        }
        return Read(default(KeyValuePair<int, float>), reader);
    }

    /// <summary>
    /// Both branches end in ReadItemTypeValue, so the result is the validated number read from the
    /// stream.
    /// </summary>
    internal static object ReadItemType(object value, ProtoReader reader)
    {
        if (value != null) {
            return Read((ItemType)value, reader);
        }
        return Read(default(ItemType), reader);
    }

    /// <summary>
    /// Has no per-instance state; every instance shares the static knownTypes table.
    /// </summary>
    public BossGameInfoSerializer() {}

    /// <summary>
    /// Runs once before the class is first used, filling knownTypes with 25 entries keyed 0–24,
    /// which matches the initial capacity. Every key here has a case in both Serialize and
    /// Deserialize. Dictionary.Add would throw if a type were listed twice.
    /// </summary>
    static BossGameInfoSerializer()
    {
        BossGameInfoSerializer.knownTypes = new Dictionary<System.Type, int>(25);
        BossGameInfoSerializer.knownTypes.Add(typeof(BossGameInfo), 0);
        BossGameInfoSerializer.knownTypes.Add(typeof(OneBossSeason), 1);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, Dictionary<int, BossSeasionReward>>), 2);
        BossGameInfoSerializer.knownTypes.Add(typeof(BossSeasionReward), 3);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, int>), 4);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, ZhanYiTowerInfo>), 5);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, LeiTaiTowerInfo>), 6);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, bagReward>), 7);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, OneItemInfo>), 8);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, string>), 9);
        BossGameInfoSerializer.knownTypes.Add(typeof(OverServerGameInfoConfig), 10);
        BossGameInfoSerializer.knownTypes.Add(typeof(BossRankButtonInfo), 11);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, Dictionary<int, float>>), 12);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<string, Dictionary<int, int>>), 13);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, BossSeasionReward>), 14);
        BossGameInfoSerializer.knownTypes.Add(typeof(bagReward), 15);
        BossGameInfoSerializer.knownTypes.Add(typeof(ZhanYiTowerInfo), 16);
        BossGameInfoSerializer.knownTypes.Add(typeof(LeiTaiTowerInfo), 17);
        BossGameInfoSerializer.knownTypes.Add(typeof(OneItemInfo), 18);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, OverServerRewardConfig>), 19);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, OverServerRankRewardConfig>), 20);
        BossGameInfoSerializer.knownTypes.Add(typeof(KeyValuePair<int, float>), 21);
        BossGameInfoSerializer.knownTypes.Add(typeof(ItemType), 22);
        BossGameInfoSerializer.knownTypes.Add(typeof(OverServerRewardConfig), 23);
        BossGameInfoSerializer.knownTypes.Add(typeof(OverServerRankRewardConfig), 24);
    }
}
