/*
 * Reads and writes the protocol buffer messages that carry player state. DeltaUpdateProto sits at
 * the top and holds players, heroes, teams, PvE progress, reward inbox, rune inventory, level-up,
 * rank entries, chests, in-game store and quests; each of these nests further messages, down to
 * single heroes, runes, skills, chests and rewards. Many containers pair a full list with Added,
 * Modified and Removed lists of the same message type, which the wire tells apart only by field
 * number. Top-level Deserialize calls Read with limit -1 and stops at end of stream, while each
 * nested field goes through the child's DeserializeLengthDelimited, which bounds the child's Read
 * to its length prefix before control returns to the parent's loop. Writing mirrors this: a parent
 * writes the key byte, then the child's SerializeLengthDelimited serializes the child into its own
 * buffer and emits the length followed by the bytes, recursing as deep as the nesting goes.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Data.Entities {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.Collections.Generic;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// Root container for one update. Every member is an optional nested message or a list of them,
  /// so an instance with nothing set serializes to zero bytes, and its length-delimited form is the
  /// single byte 00.
  /// </summary>
  public class DeltaUpdateProto : IProtoBuf {
    /// <summary>
    /// Players, Teams and PvpRank are repeated. Each entry arrives under its own key (10, 26 and
    /// 66), and Read appends it. The other eight members are singular and hold at most one message
    /// each.
    /// </summary>
    public List<PlayerProto> Players { get; set; }
    public HeroesDeltaProto Heroes { get; set; }
    public List<TeamProto> Teams { get; set; }
    public PvEProgressProto PveProgress { get; set; }
    public RewardInboxProto Rewards { get; set; }
    public RuneInventoryProto RuneInven { get; set; }
    public LevelUpProto LevelUp { get; set; }
    public List<Data.PvpBattle.PvPRankProto> PvpRank { get; set; }
    public PlayerChestsProto Chests { get; set; }
    public IngameStoreProto IngameStore { get; set; }
    public QuestsDeltaProto Quests { get; set; }

    /// <summary>
    /// Fills this instance rather than a fresh one. On an object that already holds data, this
    /// appends to its lists and merges into its nested messages instead of replacing them.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    /// <summary>
    /// Starts from a new instance, so the lists begin empty and every nested message begins null.
    /// </summary>
    public static DeltaUpdateProto Deserialize(byte[] buffer) { return Deserialize(buffer, new DeltaUpdateProto()); }
    /// <summary>
    /// Reads to end of stream. If a stream holds more after this message, use the length-delimited
    /// form instead, because limit -1 would consume the following bytes as fields of this one.
    /// </summary>
    public static DeltaUpdateProto Deserialize(Stream stream, DeltaUpdateProto instance) { return Read(stream, -1, instance); }

    public static DeltaUpdateProto Deserialize(byte[] buffer, DeltaUpdateProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads the varint length and turns it into an absolute end offset for Read. With the stream
    /// at position 10 and prefix byte 05, Position is 11 after the prefix and limit is 16. Read
    /// consumes fields until Position reaches 16; if the last field ran past that point, Position
    /// exceeds 16 and the check below throws.
    /// </summary>
    public static DeltaUpdateProto DeserializeLengthDelimited(Stream stream, DeltaUpdateProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Creates empty lists for the repeated fields before the loop. Callers therefore get non-null
    /// Players, Teams and PvpRank even when the stream holds none of those fields.
    /// </summary>
    static DeltaUpdateProto Read(Stream stream, long limit, DeltaUpdateProto instance) {
      if (instance.Players == null)
        instance.Players = new List<PlayerProto>();
      if (instance.Teams == null)
        instance.Teams = new List<TeamProto>();
      if (instance.PvpRank == null)
        instance.PvpRank = new List<Data.PvpBattle.PvPRankProto>();
      // With limit -1 the loop ends only when ReadByte reports end of stream. With a real limit,
      // running out of bytes before the limit is an error rather than a clean end.
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        // The first key byte is read on its own so that end of stream can be detected before a key
        // starts. ReadKey continues from that byte when the key's varint needs more bytes, and it
        // yields the field number and wire type.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        // Field number 0 is never valid in the wire format, so seeing it means the stream is
        // misaligned or corrupt.
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // Each player is read through PlayerProto's length-delimited entry point into a fresh
          // object, so entries never share state with one another.
          instance.Players.Add(PlayerProto.DeserializeLengthDelimited(stream, new PlayerProto()));
          continue;
        case 2:
          // Passing the existing Heroes object, when there is one, makes a repeated field 2 merge
          // into the same HeroesDeltaProto and append to its lists, rather than discarding the
          // earlier one.
          instance.Heroes = HeroesDeltaProto.DeserializeLengthDelimited(stream, instance.Heroes ?? new HeroesDeltaProto());
          continue;
        case 3:
          instance.Teams.Add(TeamProto.DeserializeLengthDelimited(stream, new TeamProto()));
          continue;
        case 4:
          instance.PveProgress = PvEProgressProto.DeserializeLengthDelimited(stream, instance.PveProgress ?? new PvEProgressProto());
          continue;
        case 5:
          instance.Rewards = RewardInboxProto.DeserializeLengthDelimited(stream, instance.Rewards ?? new RewardInboxProto());
          continue;
        case 6:
          instance.RuneInven = RuneInventoryProto.DeserializeLengthDelimited(stream, instance.RuneInven ?? new RuneInventoryProto());
          continue;
        case 7:
          // The same merge rule holds for LevelUp: a second field 7 updates NewLevel and merges
          // into the Reward already read.
          instance.LevelUp = LevelUpProto.DeserializeLengthDelimited(stream, instance.LevelUp ?? new LevelUpProto());
          continue;
        case 8:
          instance.PvpRank.Add(Data.PvpBattle.PvPRankProto.DeserializeLengthDelimited(stream, new Data.PvpBattle.PvPRankProto()));
          continue;
        case 9:
          instance.Chests = PlayerChestsProto.DeserializeLengthDelimited(stream, instance.Chests ?? new PlayerChestsProto());
          continue;
        case 10:
          instance.IngameStore = IngameStoreProto.DeserializeLengthDelimited(stream, instance.IngameStore ?? new IngameStoreProto());
          continue;
        case 11:
          instance.Quests = QuestsDeltaProto.DeserializeLengthDelimited(stream, instance.Quests ?? new QuestsDeltaProto());
          continue;
        // Fields this class does not know are skipped according to their wire type, so a sender
        // that adds fields stays readable.
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Writes fields in field-number order. Each nested message is a key byte (field × 8 + 2, e.g.
    /// 10 for field 1 and 90 for field 11) followed by the child's length-prefixed bytes. Null
    /// members and null lists are left out entirely.
    /// </summary>
    public static void Serialize(Stream stream, DeltaUpdateProto instance) {
      if (instance.Players != null) {
        // An empty list writes nothing, which is the same output as a null list; after a round
        // trip, both come back as an empty list.
        foreach (var element in instance.Players) {
          stream.WriteByte(10);
          PlayerProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.Heroes != null) {
        stream.WriteByte(18);
        HeroesDeltaProto.SerializeLengthDelimited(stream, instance.Heroes);
      }
      if (instance.Teams != null) {
        foreach (var element in instance.Teams) {
          stream.WriteByte(26);
          TeamProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.PveProgress != null) {
        stream.WriteByte(34);
        PvEProgressProto.SerializeLengthDelimited(stream, instance.PveProgress);
      }
      if (instance.Rewards != null) {
        stream.WriteByte(42);
        RewardInboxProto.SerializeLengthDelimited(stream, instance.Rewards);
      }
      if (instance.RuneInven != null) {
        stream.WriteByte(50);
        RuneInventoryProto.SerializeLengthDelimited(stream, instance.RuneInven);
      }
      if (instance.LevelUp != null) {
        stream.WriteByte(58);
        LevelUpProto.SerializeLengthDelimited(stream, instance.LevelUp);
      }
      if (instance.PvpRank != null) {
        foreach (var element in instance.PvpRank) {
          stream.WriteByte(66);
          Data.PvpBattle.PvPRankProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.Chests != null) {
        stream.WriteByte(74);
        PlayerChestsProto.SerializeLengthDelimited(stream, instance.Chests);
      }
      if (instance.IngameStore != null) {
        stream.WriteByte(82);
        IngameStoreProto.SerializeLengthDelimited(stream, instance.IngameStore);
      }
      if (instance.Quests != null) {
        stream.WriteByte(90);
        QuestsDeltaProto.SerializeLengthDelimited(stream, instance.Quests);
      }
    }

    /// <summary>
    /// Collects the output of Serialize into an array. The using block disposes the MemoryStream
    /// once ToArray has copied out its contents.
    /// </summary>
    public static byte[] SerializeToBytes(DeltaUpdateProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// The child is serialized into a separate buffer first, because its byte length has to be
    /// written before its content and that length is only known once serialization ends.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, DeltaUpdateProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Lists heroes in three groups that share HeroProto and differ only in field number: 1 for
  /// HeroesAdded, 2 for HeroesModified and 3 for HeroesRemoved. Each entry is a complete HeroProto,
  /// so Serialize writes HeroId and PlayerId even for an entry in HeroesRemoved.
  /// </summary>
  public class HeroesDeltaProto : IProtoBuf {
    public List<HeroProto> HeroesAdded { get; set; }
    public List<HeroProto> HeroesModified { get; set; }
    public List<HeroProto> HeroesRemoved { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static HeroesDeltaProto Deserialize(byte[] buffer) { return Deserialize(buffer, new HeroesDeltaProto()); }
    public static HeroesDeltaProto Deserialize(Stream stream, HeroesDeltaProto instance) { return Read(stream, -1, instance); }

    public static HeroesDeltaProto Deserialize(byte[] buffer, HeroesDeltaProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Same framing as the other nested readers. A prefix of 00 gives limit equal to the current
    /// Position, the loop body never runs, and all three lists come back empty but non-null.
    /// </summary>
    public static HeroesDeltaProto DeserializeLengthDelimited(Stream stream, HeroesDeltaProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// All three lists are non-null after Read. Entries are appended in arrival order, so the order
    /// within each group is preserved.
    /// </summary>
    static HeroesDeltaProto Read(Stream stream, long limit, HeroesDeltaProto instance) {
      if (instance.HeroesAdded == null)
        instance.HeroesAdded = new List<HeroProto>();
      if (instance.HeroesModified == null)
        instance.HeroesModified = new List<HeroProto>();
      if (instance.HeroesRemoved == null)
        instance.HeroesRemoved = new List<HeroProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // A new HeroProto is created for each entry, so two entries with the same HeroId become
          // two separate objects in the list; nothing here merges them.
          instance.HeroesAdded.Add(HeroProto.DeserializeLengthDelimited(stream, new HeroProto()));
          continue;
        case 2:
          instance.HeroesModified.Add(HeroProto.DeserializeLengthDelimited(stream, new HeroProto()));
          continue;
        case 3:
          instance.HeroesRemoved.Add(HeroProto.DeserializeLengthDelimited(stream, new HeroProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Groups are written one after another: added (key 10), then modified (18), then removed (26).
    /// Read sorts entries into lists by field number, so interleaving them on the wire would decode
    /// to the same three lists.
    /// </summary>
    public static void Serialize(Stream stream, HeroesDeltaProto instance) {
      if (instance.HeroesAdded != null) {
        foreach (var element in instance.HeroesAdded) {
          stream.WriteByte(10);
          HeroProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.HeroesModified != null) {
        foreach (var element in instance.HeroesModified) {
          stream.WriteByte(18);
          HeroProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.HeroesRemoved != null) {
        foreach (var element in instance.HeroesRemoved) {
          stream.WriteByte(26);
          HeroProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(HeroesDeltaProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, HeroesDeltaProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Pairs a level number with an optional reward. NewLevel is written even when 0, and a decoded
  /// message without field 2 leaves Reward null.
  /// </summary>
  public class LevelUpProto : IProtoBuf {
    public int NewLevel { get; set; }
    public RewardProto Reward { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static LevelUpProto Deserialize(byte[] buffer) { return Deserialize(buffer, new LevelUpProto()); }
    public static LevelUpProto Deserialize(Stream stream, LevelUpProto instance) { return Read(stream, -1, instance); }

    public static LevelUpProto Deserialize(byte[] buffer, LevelUpProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static LevelUpProto DeserializeLengthDelimited(Stream stream, LevelUpProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Has no list to prepare, so Read goes straight to the key loop. NewLevel stays 0 if field 1
    /// never arrives.
    /// </summary>
    static LevelUpProto Read(Stream stream, long limit, LevelUpProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // NewLevel arrives as a 64-bit varint and is truncated to int. A negative level written
          // as ten varint bytes comes back unchanged, because the low 32 bits survive the cast.
          instance.NewLevel = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // An existing Reward is merged into rather than replaced, so a second field 2 appends to
          // that reward's ticket, rune and chest lists.
          instance.Reward = RewardProto.DeserializeLengthDelimited(stream, instance.Reward ?? new RewardProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Key 8 marks field 1 as a varint. Key 18 marks field 2 as length-delimited (2 × 8 + 2).
    /// </summary>
    public static void Serialize(Stream stream, LevelUpProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.NewLevel);
      if (instance.Reward != null) {
        stream.WriteByte(18);
        RewardProto.SerializeLengthDelimited(stream, instance.Reward);
      }
    }

    public static byte[] SerializeToBytes(LevelUpProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, LevelUpProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Same three-group layout as HeroesDeltaProto, but for quest messages: field 1 added, 2 modified
  /// and 3 removed, each entry a length-delimited quest message.
  /// </summary>
  public class QuestsDeltaProto : IProtoBuf {
    public List<Data.Quests.QuestProto> QuestsAdded { get; set; }
    public List<Data.Quests.QuestProto> QuestsModified { get; set; }
    public List<Data.Quests.QuestProto> QuestsRemoved { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static QuestsDeltaProto Deserialize(byte[] buffer) { return Deserialize(buffer, new QuestsDeltaProto()); }
    public static QuestsDeltaProto Deserialize(Stream stream, QuestsDeltaProto instance) { return Read(stream, -1, instance); }

    public static QuestsDeltaProto Deserialize(byte[] buffer, QuestsDeltaProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static QuestsDeltaProto DeserializeLengthDelimited(Stream stream, QuestsDeltaProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Prepares all three quest lists before reading, so a quest delta carrying only removals still
    /// leaves QuestsAdded and QuestsModified as empty lists.
    /// </summary>
    static QuestsDeltaProto Read(Stream stream, long limit, QuestsDeltaProto instance) {
      if (instance.QuestsAdded == null)
        instance.QuestsAdded = new List<Data.Quests.QuestProto>();
      if (instance.QuestsModified == null)
        instance.QuestsModified = new List<Data.Quests.QuestProto>();
      if (instance.QuestsRemoved == null)
        instance.QuestsRemoved = new List<Data.Quests.QuestProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // Each quest is read through its own class's length-delimited entry point, which bounds
          // the read to that entry's prefix before control returns to this loop.
          instance.QuestsAdded.Add(Data.Quests.QuestProto.DeserializeLengthDelimited(stream, new Data.Quests.QuestProto()));
          continue;
        case 2:
          instance.QuestsModified.Add(Data.Quests.QuestProto.DeserializeLengthDelimited(stream, new Data.Quests.QuestProto()));
          continue;
        case 3:
          instance.QuestsRemoved.Add(Data.Quests.QuestProto.DeserializeLengthDelimited(stream, new Data.Quests.QuestProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Keys 10, 18 and 26 are fields 1 to 3 with wire type 2. Each quest is written with its own
    /// length prefix.
    /// </summary>
    public static void Serialize(Stream stream, QuestsDeltaProto instance) {
      if (instance.QuestsAdded != null) {
        foreach (var element in instance.QuestsAdded) {
          stream.WriteByte(10);
          Data.Quests.QuestProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.QuestsModified != null) {
        foreach (var element in instance.QuestsModified) {
          stream.WriteByte(18);
          Data.Quests.QuestProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.QuestsRemoved != null) {
        foreach (var element in instance.QuestsRemoved) {
          stream.WriteByte(26);
          Data.Quests.QuestProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(QuestsDeltaProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, QuestsDeltaProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Carries a full Runes list (field 1) alongside RunesAdded, RunesModified and RunesRemoved
  /// (fields 2 to 4), all of RuneProto. Nothing in the message ties the full list to the change
  /// lists: each is decoded on its own, and any of them may be empty.
  /// </summary>
  public class RuneInventoryProto : IProtoBuf {
    public List<RuneProto> Runes { get; set; }
    public List<RuneProto> RunesAdded { get; set; }
    public List<RuneProto> RunesModified { get; set; }
    public List<RuneProto> RunesRemoved { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RuneInventoryProto Deserialize(byte[] buffer) { return Deserialize(buffer, new RuneInventoryProto()); }
    public static RuneInventoryProto Deserialize(Stream stream, RuneInventoryProto instance) { return Read(stream, -1, instance); }

    public static RuneInventoryProto Deserialize(byte[] buffer, RuneInventoryProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static RuneInventoryProto DeserializeLengthDelimited(Stream stream, RuneInventoryProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// After Read, all four lists exist, so code walking them needs no null checks.
    /// </summary>
    static RuneInventoryProto Read(Stream stream, long limit, RuneInventoryProto instance) {
      if (instance.Runes == null)
        instance.Runes = new List<RuneProto>();
      if (instance.RunesAdded == null)
        instance.RunesAdded = new List<RuneProto>();
      if (instance.RunesModified == null)
        instance.RunesModified = new List<RuneProto>();
      if (instance.RunesRemoved == null)
        instance.RunesRemoved = new List<RuneProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // Each field-1 entry becomes a new RuneProto appended to Runes. Five runes on the wire
          // mean five keys of 10, each followed by its own length prefix.
          instance.Runes.Add(RuneProto.DeserializeLengthDelimited(stream, new RuneProto()));
          continue;
        case 2:
          instance.RunesAdded.Add(RuneProto.DeserializeLengthDelimited(stream, new RuneProto()));
          continue;
        case 3:
          instance.RunesModified.Add(RuneProto.DeserializeLengthDelimited(stream, new RuneProto()));
          continue;
        case 4:
          instance.RunesRemoved.Add(RuneProto.DeserializeLengthDelimited(stream, new RuneProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Writes the lists in field order with keys 10, 18, 26 and 34. A rune placed in two lists is
    /// serialized twice in full.
    /// </summary>
    public static void Serialize(Stream stream, RuneInventoryProto instance) {
      if (instance.Runes != null) {
        foreach (var element in instance.Runes) {
          stream.WriteByte(10);
          RuneProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.RunesAdded != null) {
        foreach (var element in instance.RunesAdded) {
          stream.WriteByte(18);
          RuneProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.RunesModified != null) {
        foreach (var element in instance.RunesModified) {
          stream.WriteByte(26);
          RuneProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.RunesRemoved != null) {
        foreach (var element in instance.RunesRemoved) {
          stream.WriteByte(34);
          RuneProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(RuneInventoryProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, RuneInventoryProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Describes one player. PlayerId and TutorialFinished are plain values written on every
  /// Serialize, even when 0 or false, while the other scalars are nullable, so a decoded instance
  /// can tell an absent field (null) from a zero. Hero, team, world-currency and ticket data each
  /// come as a full list plus change lists of the same element type.
  /// </summary>
  public class PlayerProto : IProtoBuf {
    public long PlayerId { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Nullable so that a message without field 3 leaves Level null instead of 0. Xp, CurrencyHard,
    /// CurrencySoft and HeroCollectionLimit follow the same pattern.
    /// </summary>
    public int? Level { get; set; }
    public int? Xp { get; set; }
    /// <summary>
    /// Read casts the varint straight to the enum, so a number with no named member is stored as it
    /// is rather than rejected.
    /// </summary>
    public Data.Gamedata.StageInfos? StageInfo { get; set; }
    public bool TutorialFinished { get; set; }
    public int? CurrencyHard { get; set; }
    public int? CurrencySoft { get; set; }
    public int? HeroCollectionLimit { get; set; }
    /// <summary>
    /// PveEnergy and PvpEnergy share PlayEnergyProto and are distinguished only by field number, 10
    /// and 11.
    /// </summary>
    public Data.Currencies.PlayEnergyProto PveEnergy { get; set; }
    public Data.Currencies.PlayEnergyProto PvpEnergy { get; set; }
    /// <summary>
    /// Hero ids are 64-bit varints, one key per id. For HeroIds [5, 7], Serialize writes 60 05 60
    /// 07 in hex, where key 96 is field 12 with wire type 0.
    /// </summary>
    public List<long> HeroIds { get; set; }
    public List<long> HeroIdsAdded { get; set; }
    public List<long> HeroIdsRemoved { get; set; }
    /// <summary>
    /// Team ids are ints, unlike the long hero ids, but they use the same varint encoding and the
    /// same truncating cast on read.
    /// </summary>
    public List<int> TeamIds { get; set; }
    public List<int> TeamIdsAdded { get; set; }
    public List<int> TeamIdsRemoved { get; set; }
    /// <summary>
    /// Each world currency entry is a full WorldCurrencyProto with all four values. Fields 18 to 21
    /// map in declaration order to WorldCurrencies, WorldCurrenciesAdded, WorldCurrenciesRemoved
    /// and WorldCurrenciesModifed.
    /// </summary>
    public List<Data.Currencies.WorldCurrencyProto> WorldCurrencies { get; set; }
    public List<Data.Currencies.WorldCurrencyProto> WorldCurrenciesAdded { get; set; }
    public List<Data.Currencies.WorldCurrencyProto> WorldCurrenciesRemoved { get; set; }
    public List<Data.Currencies.WorldCurrencyProto> WorldCurrenciesModifed { get; set; }
    /// <summary>
    /// Ticket lists occupy fields 22 to 25 in the order Tickets, TicketsAdded, TicketsRemoved,
    /// TicketsModified. Note that this puts Removed before Modified, the same order as the
    /// world-currency lists.
    /// </summary>
    public List<Data.Currencies.TicketProto> Tickets { get; set; }
    public List<Data.Currencies.TicketProto> TicketsAdded { get; set; }
    public List<Data.Currencies.TicketProto> TicketsRemoved { get; set; }
    public List<Data.Currencies.TicketProto> TicketsModified { get; set; }

    /// <summary>
    /// Decodes into this instance. Any list already filled here keeps its entries, and the decoded
    /// ids and currencies are appended after them.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PlayerProto Deserialize(byte[] buffer) { return Deserialize(buffer, new PlayerProto()); }
    public static PlayerProto Deserialize(Stream stream, PlayerProto instance) { return Read(stream, -1, instance); }

    public static PlayerProto Deserialize(byte[] buffer, PlayerProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// A player nested in DeltaUpdateProto is read here. The prefix bounds the read, so a later
    /// player under the next key 10 is not consumed as part of this one.
    /// </summary>
    public static PlayerProto DeserializeLengthDelimited(Stream stream, PlayerProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Initializes all fourteen list properties, so after Read none of them is null, even for a
    /// message that carried only PlayerId.
    /// </summary>
    static PlayerProto Read(Stream stream, long limit, PlayerProto instance) {
      if (instance.HeroIds == null)
        instance.HeroIds = new List<long>();
      if (instance.HeroIdsAdded == null)
        instance.HeroIdsAdded = new List<long>();
      if (instance.HeroIdsRemoved == null)
        instance.HeroIdsRemoved = new List<long>();
      if (instance.TeamIds == null)
        instance.TeamIds = new List<int>();
      if (instance.TeamIdsAdded == null)
        instance.TeamIdsAdded = new List<int>();
      if (instance.TeamIdsRemoved == null)
        instance.TeamIdsRemoved = new List<int>();
      if (instance.WorldCurrencies == null)
        instance.WorldCurrencies = new List<Data.Currencies.WorldCurrencyProto>();
      if (instance.WorldCurrenciesAdded == null)
        instance.WorldCurrenciesAdded = new List<Data.Currencies.WorldCurrencyProto>();
      if (instance.WorldCurrenciesRemoved == null)
        instance.WorldCurrenciesRemoved = new List<Data.Currencies.WorldCurrencyProto>();
      if (instance.WorldCurrenciesModifed == null)
        instance.WorldCurrenciesModifed = new List<Data.Currencies.WorldCurrencyProto>();
      if (instance.Tickets == null)
        instance.Tickets = new List<Data.Currencies.TicketProto>();
      if (instance.TicketsAdded == null)
        instance.TicketsAdded = new List<Data.Currencies.TicketProto>();
      if (instance.TicketsRemoved == null)
        instance.TicketsRemoved = new List<Data.Currencies.TicketProto>();
      if (instance.TicketsModified == null)
        instance.TicketsModified = new List<Data.Currencies.TicketProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // The long cast of the 64-bit varint restores the full id, including a negative id that
          // Serialize wrote as ten varint bytes.
          instance.PlayerId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // ReadString reads a length-prefixed string. A Name absent from the stream stays null.
          instance.Name = ProtocolParser.ReadString(stream);
          continue;
        case 3:
          instance.Level = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.Xp = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          instance.StageInfo = (Data.Gamedata.StageInfos)ProtocolParser.ReadUInt64(stream);
          continue;
        case 6:
          // ReadBool turns the varint into true or false. Because TutorialFinished is not
          // nullable, a message without field 6 leaves it false.
          instance.TutorialFinished = ProtocolParser.ReadBool(stream);
          continue;
        case 7:
          instance.CurrencyHard = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 8:
          instance.CurrencySoft = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 9:
          instance.HeroCollectionLimit = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 10:
          // Passing the existing PveEnergy lets a repeated field 10 update that same object field
          // by field.
          instance.PveEnergy = Data.Currencies.PlayEnergyProto.DeserializeLengthDelimited(stream, instance.PveEnergy ?? new Data.Currencies.PlayEnergyProto());
          continue;
        case 11:
          instance.PvpEnergy = Data.Currencies.PlayEnergyProto.DeserializeLengthDelimited(stream, instance.PvpEnergy ?? new Data.Currencies.PlayEnergyProto());
          continue;
        case 12:
          // Each field-12 key adds one id. Repeated ids are all kept, since List does not remove
          // duplicates.
          instance.HeroIds.Add((long)ProtocolParser.ReadUInt64(stream));
          continue;
        case 13:
          instance.HeroIdsAdded.Add((long)ProtocolParser.ReadUInt64(stream));
          continue;
        case 14:
          instance.HeroIdsRemoved.Add((long)ProtocolParser.ReadUInt64(stream));
          continue;
        case 15:
          instance.TeamIds.Add((int)ProtocolParser.ReadUInt64(stream));
          continue;
        case 16:
          instance.TeamIdsAdded.Add((int)ProtocolParser.ReadUInt64(stream));
          continue;
        case 17:
          instance.TeamIdsRemoved.Add((int)ProtocolParser.ReadUInt64(stream));
          continue;
        case 18:
          // Every world currency entry gets a fresh WorldCurrencyProto, so entries for the same
          // World stay separate in the list.
          instance.WorldCurrencies.Add(Data.Currencies.WorldCurrencyProto.DeserializeLengthDelimited(stream, new Data.Currencies.WorldCurrencyProto()));
          continue;
        case 19:
          instance.WorldCurrenciesAdded.Add(Data.Currencies.WorldCurrencyProto.DeserializeLengthDelimited(stream, new Data.Currencies.WorldCurrencyProto()));
          continue;
        case 20:
          instance.WorldCurrenciesRemoved.Add(Data.Currencies.WorldCurrencyProto.DeserializeLengthDelimited(stream, new Data.Currencies.WorldCurrencyProto()));
          continue;
        case 21:
          instance.WorldCurrenciesModifed.Add(Data.Currencies.WorldCurrencyProto.DeserializeLengthDelimited(stream, new Data.Currencies.WorldCurrencyProto()));
          continue;
        case 22:
          instance.Tickets.Add(Data.Currencies.TicketProto.DeserializeLengthDelimited(stream, new Data.Currencies.TicketProto()));
          continue;
        case 23:
          instance.TicketsAdded.Add(Data.Currencies.TicketProto.DeserializeLengthDelimited(stream, new Data.Currencies.TicketProto()));
          continue;
        case 24:
          instance.TicketsRemoved.Add(Data.Currencies.TicketProto.DeserializeLengthDelimited(stream, new Data.Currencies.TicketProto()));
          continue;
        case 25:
          instance.TicketsModified.Add(Data.Currencies.TicketProto.DeserializeLengthDelimited(stream, new Data.Currencies.TicketProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Fields 1 to 15 have keys that fit in one byte, computed as field × 8 + wire type, so they
    /// are written with WriteByte: 8 for PlayerId, 18 for Name (2 × 8 + 2) and 120 for TeamIds (15
    /// × 8 + 0). A player with PlayerId 7 and nothing else set encodes as 08 07 30 00.
    /// </summary>
    public static void Serialize(Stream stream, PlayerProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
      // Name is written only when non-null, with key 18 followed by a length-prefixed string.
      if (instance.Name != null) {
        stream.WriteByte(18);
        ProtocolParser.WriteString(stream, instance.Name);
      }
      if (instance.Level != null) {
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.Level.Value);
      }
      if (instance.Xp != null) {
        stream.WriteByte(32);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.Xp.Value);
      }
      if (instance.StageInfo != null) {
        stream.WriteByte(40);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.StageInfo.Value);
      }
      // TutorialFinished has no null state, so key 48 and the bool are always written, false
      // included.
      stream.WriteByte(48);
      ProtocolParser.WriteBool(stream, instance.TutorialFinished);
      if (instance.CurrencyHard != null) {
        stream.WriteByte(56);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.CurrencyHard.Value);
      }
      if (instance.CurrencySoft != null) {
        stream.WriteByte(64);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.CurrencySoft.Value);
      }
      if (instance.HeroCollectionLimit != null) {
        stream.WriteByte(72);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroCollectionLimit.Value);
      }
      if (instance.PveEnergy != null) {
        // Key 82 is field 10 with wire type 2, and key 90 below is field 11. Each energy message
        // follows with its own length prefix.
        stream.WriteByte(82);
        Data.Currencies.PlayEnergyProto.SerializeLengthDelimited(stream, instance.PveEnergy);
      }
      if (instance.PvpEnergy != null) {
        stream.WriteByte(90);
        Data.Currencies.PlayEnergyProto.SerializeLengthDelimited(stream, instance.PvpEnergy);
      }
      if (instance.HeroIds != null) {
        foreach (var element in instance.HeroIds) {
          stream.WriteByte(96);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.HeroIdsAdded != null) {
        foreach (var element in instance.HeroIdsAdded) {
          stream.WriteByte(104);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.HeroIdsRemoved != null) {
        foreach (var element in instance.HeroIdsRemoved) {
          stream.WriteByte(112);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.TeamIds != null) {
        foreach (var element in instance.TeamIds) {
          stream.WriteByte(120);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.TeamIdsAdded != null) {
        foreach (var element in instance.TeamIdsAdded) {
          // From field 16 on, field × 8 is at least 128 and no longer fits in a single varint
          // byte. Field 16 with wire type 0 is key 128, encoded as 80 01, so WriteKey is used to
          // produce the multi-byte form.
          ProtocolParser.WriteKey(stream, new Key(16, Wire.Varint));
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.TeamIdsRemoved != null) {
        foreach (var element in instance.TeamIdsRemoved) {
          ProtocolParser.WriteKey(stream, new Key(17, Wire.Varint));
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.WorldCurrencies != null) {
        foreach (var element in instance.WorldCurrencies) {
          // Field 18 with wire type 2 is key 146, written as 92 01, after which the entry follows
          // with its own length prefix.
          ProtocolParser.WriteKey(stream, new Key(18, Wire.LengthDelimited));
          Data.Currencies.WorldCurrencyProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.WorldCurrenciesAdded != null) {
        foreach (var element in instance.WorldCurrenciesAdded) {
          ProtocolParser.WriteKey(stream, new Key(19, Wire.LengthDelimited));
          Data.Currencies.WorldCurrencyProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.WorldCurrenciesRemoved != null) {
        foreach (var element in instance.WorldCurrenciesRemoved) {
          ProtocolParser.WriteKey(stream, new Key(20, Wire.LengthDelimited));
          Data.Currencies.WorldCurrencyProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.WorldCurrenciesModifed != null) {
        foreach (var element in instance.WorldCurrenciesModifed) {
          ProtocolParser.WriteKey(stream, new Key(21, Wire.LengthDelimited));
          Data.Currencies.WorldCurrencyProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.Tickets != null) {
        foreach (var element in instance.Tickets) {
          ProtocolParser.WriteKey(stream, new Key(22, Wire.LengthDelimited));
          Data.Currencies.TicketProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.TicketsAdded != null) {
        foreach (var element in instance.TicketsAdded) {
          ProtocolParser.WriteKey(stream, new Key(23, Wire.LengthDelimited));
          Data.Currencies.TicketProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.TicketsRemoved != null) {
        foreach (var element in instance.TicketsRemoved) {
          ProtocolParser.WriteKey(stream, new Key(24, Wire.LengthDelimited));
          Data.Currencies.TicketProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.TicketsModified != null) {
        foreach (var element in instance.TicketsModified) {
          // The last key, field 25 with wire type 2, is 202, written as CA 01.
          ProtocolParser.WriteKey(stream, new Key(25, Wire.LengthDelimited));
          Data.Currencies.TicketProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(PlayerProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Serializes the whole player, including every list, into one buffer before writing the
    /// length. A large hero list therefore sits in memory twice while this runs.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, PlayerProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Describes one hero. HeroId and PlayerId are always written, the five nullable scalars only
  /// when set, and SkillSlot and RuneSlot are optional nested messages. A hero with HeroId 1,
  /// PlayerId 2 and nothing else encodes as 08 01 10 02 and decodes with every other member null.
  /// </summary>
  public class HeroProto : IProtoBuf {
    public long HeroId { get; set; }
    public long PlayerId { get; set; }
    public int? ConfigId { get; set; }
    public int? Level { get; set; }
    public int? StarValue { get; set; }
    public int? Xp { get; set; }
    /// <summary>
    /// A nullable bool keeps three states through a round trip: absent, false (key 56 then varint
    /// 0) and true (key 56 then varint 1).
    /// </summary>
    public bool? Favorite { get; set; }
    public SkillSlotProto SkillSlot { get; set; }
    public RuneSlotProto RuneSlot { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static HeroProto Deserialize(byte[] buffer) { return Deserialize(buffer, new HeroProto()); }
    public static HeroProto Deserialize(Stream stream, HeroProto instance) { return Read(stream, -1, instance); }

    public static HeroProto Deserialize(byte[] buffer, HeroProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static HeroProto DeserializeLengthDelimited(Stream stream, HeroProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Has no lists, so Read goes straight to the key loop. Missing nullable fields stay null, and
    /// missing ids stay 0.
    /// </summary>
    static HeroProto Read(Stream stream, long limit, HeroProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.HeroId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.PlayerId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.ConfigId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.Level = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          instance.StarValue = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 6:
          instance.Xp = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 7:
          instance.Favorite = ProtocolParser.ReadBool(stream);
          continue;
        case 8:
          // An existing SkillSlot is merged into, so a later field 8 carrying only one skill
          // updates that skill and leaves the other slots as they were.
          instance.SkillSlot = SkillSlotProto.DeserializeLengthDelimited(stream, instance.SkillSlot ?? new SkillSlotProto());
          continue;
        case 9:
          instance.RuneSlot = RuneSlotProto.DeserializeLengthDelimited(stream, instance.RuneSlot ?? new RuneSlotProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Keys 24 to 56 cover fields 3 to 7 as varints, and 66 and 74 cover the two nested slot
    /// messages (fields 8 and 9, wire type 2).
    /// </summary>
    public static void Serialize(Stream stream, HeroProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
      if (instance.ConfigId != null) {
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.ConfigId.Value);
      }
      if (instance.Level != null) {
        stream.WriteByte(32);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.Level.Value);
      }
      if (instance.StarValue != null) {
        stream.WriteByte(40);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.StarValue.Value);
      }
      if (instance.Xp != null) {
        stream.WriteByte(48);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.Xp.Value);
      }
      if (instance.Favorite != null) {
        stream.WriteByte(56);
        ProtocolParser.WriteBool(stream, instance.Favorite.Value);
      }
      if (instance.SkillSlot != null) {
        stream.WriteByte(66);
        SkillSlotProto.SerializeLengthDelimited(stream, instance.SkillSlot);
      }
      if (instance.RuneSlot != null) {
        stream.WriteByte(74);
        RuneSlotProto.SerializeLengthDelimited(stream, instance.RuneSlot);
      }
    }

    public static byte[] SerializeToBytes(HeroProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, HeroProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Holds up to five skills, each an optional SkillProto under its own field number from 1 to 5. A
  /// slot that is null is not written, and an absent slot stays null after decoding.
  /// </summary>
  public class SkillSlotProto : IProtoBuf {
    public SkillProto Basic { get; set; }
    public SkillProto Ultimate { get; set; }
    public SkillProto Leader { get; set; }
    public SkillProto Extra { get; set; }
    public SkillProto Awakened { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SkillSlotProto Deserialize(byte[] buffer) { return Deserialize(buffer, new SkillSlotProto()); }
    public static SkillSlotProto Deserialize(Stream stream, SkillSlotProto instance) { return Read(stream, -1, instance); }

    public static SkillSlotProto Deserialize(byte[] buffer, SkillSlotProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static SkillSlotProto DeserializeLengthDelimited(Stream stream, SkillSlotProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static SkillSlotProto Read(Stream stream, long limit, SkillSlotProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // Each slot merges into its existing SkillProto, so a repeated field 1 overwrites only
          // the skill values it carries.
          instance.Basic = SkillProto.DeserializeLengthDelimited(stream, instance.Basic ?? new SkillProto());
          continue;
        case 2:
          instance.Ultimate = SkillProto.DeserializeLengthDelimited(stream, instance.Ultimate ?? new SkillProto());
          continue;
        case 3:
          instance.Leader = SkillProto.DeserializeLengthDelimited(stream, instance.Leader ?? new SkillProto());
          continue;
        case 4:
          instance.Extra = SkillProto.DeserializeLengthDelimited(stream, instance.Extra ?? new SkillProto());
          continue;
        case 5:
          instance.Awakened = SkillProto.DeserializeLengthDelimited(stream, instance.Awakened ?? new SkillProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Keys 10, 18, 26, 34 and 42 map to fields 1 to 5 with wire type 2. An empty slot set
    /// serializes to zero bytes.
    /// </summary>
    public static void Serialize(Stream stream, SkillSlotProto instance) {
      if (instance.Basic != null) {
        stream.WriteByte(10);
        SkillProto.SerializeLengthDelimited(stream, instance.Basic);
      }
      if (instance.Ultimate != null) {
        stream.WriteByte(18);
        SkillProto.SerializeLengthDelimited(stream, instance.Ultimate);
      }
      if (instance.Leader != null) {
        stream.WriteByte(26);
        SkillProto.SerializeLengthDelimited(stream, instance.Leader);
      }
      if (instance.Extra != null) {
        stream.WriteByte(34);
        SkillProto.SerializeLengthDelimited(stream, instance.Extra);
      }
      if (instance.Awakened != null) {
        stream.WriteByte(42);
        SkillProto.SerializeLengthDelimited(stream, instance.Awakened);
      }
    }

    public static byte[] SerializeToBytes(SkillSlotProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, SkillSlotProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Three plain values, all written on every Serialize. A skill with ConfigId 4, Level 2 and
  /// Unlock true encodes as 08 04 10 02 18 01, six bytes in all.
  /// </summary>
  public class SkillProto : IProtoBuf {
    public int ConfigId { get; set; }
    public int Level { get; set; }
    public bool Unlock { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SkillProto Deserialize(byte[] buffer) { return Deserialize(buffer, new SkillProto()); }
    public static SkillProto Deserialize(Stream stream, SkillProto instance) { return Read(stream, -1, instance); }

    public static SkillProto Deserialize(byte[] buffer, SkillProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Nested inside SkillSlotProto, a skill like the one above arrives with prefix 06, and Read
    /// stops exactly six bytes after it.
    /// </summary>
    public static SkillProto DeserializeLengthDelimited(Stream stream, SkillProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static SkillProto Read(Stream stream, long limit, SkillProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.ConfigId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Level = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // Unlock is a plain bool, so a message without field 3 decodes with Unlock false.
          instance.Unlock = ProtocolParser.ReadBool(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Unlock is written even when false, as key 24 (0x18) then 00.
    /// </summary>
    public static void Serialize(Stream stream, SkillProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ConfigId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
      stream.WriteByte(24);
      ProtocolParser.WriteBool(stream, instance.Unlock);
    }

    public static byte[] SerializeToBytes(SkillProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, SkillProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Six optional rune positions, fields 1 to 6, each holding a full RuneProto or null.
  /// </summary>
  public class RuneSlotProto : IProtoBuf {
    public RuneProto RuneSqure { get; set; }
    public RuneProto RuneCross { get; set; }
    public RuneProto RuneTriangle { get; set; }
    public RuneProto RuneStar { get; set; }
    public RuneProto RuneDiamond { get; set; }
    public RuneProto RuneFlower { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RuneSlotProto Deserialize(byte[] buffer) { return Deserialize(buffer, new RuneSlotProto()); }
    public static RuneSlotProto Deserialize(Stream stream, RuneSlotProto instance) { return Read(stream, -1, instance); }

    public static RuneSlotProto Deserialize(byte[] buffer, RuneSlotProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static RuneSlotProto DeserializeLengthDelimited(Stream stream, RuneSlotProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static RuneSlotProto Read(Stream stream, long limit, RuneSlotProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // Each position merges into its existing RuneProto. A repeated field therefore appends
          // further SecondaryEffects to that rune instead of starting a new one.
          instance.RuneSqure = RuneProto.DeserializeLengthDelimited(stream, instance.RuneSqure ?? new RuneProto());
          continue;
        case 2:
          instance.RuneCross = RuneProto.DeserializeLengthDelimited(stream, instance.RuneCross ?? new RuneProto());
          continue;
        case 3:
          instance.RuneTriangle = RuneProto.DeserializeLengthDelimited(stream, instance.RuneTriangle ?? new RuneProto());
          continue;
        case 4:
          instance.RuneStar = RuneProto.DeserializeLengthDelimited(stream, instance.RuneStar ?? new RuneProto());
          continue;
        case 5:
          instance.RuneDiamond = RuneProto.DeserializeLengthDelimited(stream, instance.RuneDiamond ?? new RuneProto());
          continue;
        case 6:
          instance.RuneFlower = RuneProto.DeserializeLengthDelimited(stream, instance.RuneFlower ?? new RuneProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Only non-null positions are written, with keys 10 to 50 in steps of 8.
    /// </summary>
    public static void Serialize(Stream stream, RuneSlotProto instance) {
      if (instance.RuneSqure != null) {
        stream.WriteByte(10);
        RuneProto.SerializeLengthDelimited(stream, instance.RuneSqure);
      }
      if (instance.RuneCross != null) {
        stream.WriteByte(18);
        RuneProto.SerializeLengthDelimited(stream, instance.RuneCross);
      }
      if (instance.RuneTriangle != null) {
        stream.WriteByte(26);
        RuneProto.SerializeLengthDelimited(stream, instance.RuneTriangle);
      }
      if (instance.RuneStar != null) {
        stream.WriteByte(34);
        RuneProto.SerializeLengthDelimited(stream, instance.RuneStar);
      }
      if (instance.RuneDiamond != null) {
        stream.WriteByte(42);
        RuneProto.SerializeLengthDelimited(stream, instance.RuneDiamond);
      }
      if (instance.RuneFlower != null) {
        stream.WriteByte(50);
        RuneProto.SerializeLengthDelimited(stream, instance.RuneFlower);
      }
    }

    public static byte[] SerializeToBytes(RuneSlotProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, RuneSlotProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Describes one rune: five always-written varints (id, type, set, stars and level), two optional
  /// single effects, and a repeated list of secondary effects, each effect being a RuneEffectProto.
  /// </summary>
  public class RuneProto : IProtoBuf {
    public int RuneId { get; set; }
    public Data.Gamedata.RuneTypes RuneType { get; set; }
    public Data.Gamedata.RuneSets RuneSet { get; set; }
    public int RuneStars { get; set; }
    public int RuneLevel { get; set; }
    public RuneEffectProto PrimaryEffect { get; set; }
    public RuneEffectProto InnateEffects { get; set; }
    public List<RuneEffectProto> SecondaryEffects { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RuneProto Deserialize(byte[] buffer) { return Deserialize(buffer, new RuneProto()); }
    public static RuneProto Deserialize(Stream stream, RuneProto instance) { return Read(stream, -1, instance); }

    public static RuneProto Deserialize(byte[] buffer, RuneProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static RuneProto DeserializeLengthDelimited(Stream stream, RuneProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static RuneProto Read(Stream stream, long limit, RuneProto instance) {
      // SecondaryEffects is the only list and is created here, so it is non-null after Read.
      if (instance.SecondaryEffects == null)
        instance.SecondaryEffects = new List<RuneEffectProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.RuneId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // RuneType and RuneSet are cast from the varint without checking for a named member.
          instance.RuneType = (Data.Gamedata.RuneTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.RuneSet = (Data.Gamedata.RuneSets)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.RuneStars = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          instance.RuneLevel = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 6:
          instance.PrimaryEffect = RuneEffectProto.DeserializeLengthDelimited(stream, instance.PrimaryEffect ?? new RuneEffectProto());
          continue;
        case 7:
          instance.InnateEffects = RuneEffectProto.DeserializeLengthDelimited(stream, instance.InnateEffects ?? new RuneEffectProto());
          continue;
        case 8:
          // Every field-8 entry is appended, so SecondaryEffects keeps wire order and may hold any
          // number of effects, including none.
          instance.SecondaryEffects.Add(RuneEffectProto.DeserializeLengthDelimited(stream, new RuneEffectProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Keys 8 to 40 are fields 1 to 5 as varints, 50 and 58 are fields 6 and 7 length-delimited,
    /// and 66 repeats once per secondary effect.
    /// </summary>
    public static void Serialize(Stream stream, RuneProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RuneId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RuneType);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RuneSet);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RuneStars);
      stream.WriteByte(40);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RuneLevel);
      if (instance.PrimaryEffect != null) {
        stream.WriteByte(50);
        RuneEffectProto.SerializeLengthDelimited(stream, instance.PrimaryEffect);
      }
      if (instance.InnateEffects != null) {
        stream.WriteByte(58);
        RuneEffectProto.SerializeLengthDelimited(stream, instance.InnateEffects);
      }
      if (instance.SecondaryEffects != null) {
        foreach (var element in instance.SecondaryEffects) {
          stream.WriteByte(66);
          RuneEffectProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(RuneProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, RuneProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Pairs an effect enum with a float value. The float travels as wire type 5, four raw bytes,
  /// rather than as a varint.
  /// </summary>
  public class RuneEffectProto : IProtoBuf {
    public Data.Runeeffectdata.RuneEffects EffectType { get; set; }
    public float EffectValue { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RuneEffectProto Deserialize(byte[] buffer) { return Deserialize(buffer, new RuneEffectProto()); }
    public static RuneEffectProto Deserialize(Stream stream, RuneEffectProto instance) { return Read(stream, -1, instance); }

    public static RuneEffectProto Deserialize(byte[] buffer, RuneEffectProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static RuneEffectProto DeserializeLengthDelimited(Stream stream, RuneEffectProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// The float case relies on the key's field number alone. Field 2 is always read as four bytes.
    /// </summary>
    static RuneEffectProto Read(Stream stream, long limit, RuneEffectProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.EffectType = (Data.Runeeffectdata.RuneEffects)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // BinaryReader.ReadSingle reads four bytes in little-endian order, which matches the
          // wire format; 1.0f arrives as 00 00 80 3F.
          instance.EffectValue = new BinaryReader(stream).ReadSingle();
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// An effect with EffectType 1 and EffectValue 1.0f encodes as 08 01 15 00 00 80 3F, seven
    /// bytes.
    /// </summary>
    public static void Serialize(Stream stream, RuneEffectProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.EffectType);
      // Key 21 is field 2 with wire type 5 (2 × 8 + 5), the fixed 32-bit type. BinaryWriter then
      // writes the float's four little-endian bytes to the same stream.
      stream.WriteByte(21);
      new BinaryWriter(stream).Write(instance.EffectValue);
    }

    public static byte[] SerializeToBytes(RuneEffectProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, RuneEffectProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Describes one team. TeamId and PlayerId are always written and Name, TeamType and LeaderId are
  /// optional. Hero membership comes as a full HeroIds list plus HeroIdsAdded and HeroIdsRemoved,
  /// all holding 64-bit ids.
  /// </summary>
  public class TeamProto : IProtoBuf {
    public int TeamId { get; set; }
    public long PlayerId { get; set; }
    public string Name { get; set; }
    public Data.Gamedata.TeamTypes? TeamType { get; set; }
    /// <summary>
    /// Nullable long, so a team without field 5 decodes with LeaderId null rather than 0.
    /// </summary>
    public long? LeaderId { get; set; }
    public List<long> HeroIds { get; set; }
    public List<long> HeroIdsAdded { get; set; }
    public List<long> HeroIdsRemoved { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static TeamProto Deserialize(byte[] buffer) { return Deserialize(buffer, new TeamProto()); }
    public static TeamProto Deserialize(Stream stream, TeamProto instance) { return Read(stream, -1, instance); }

    public static TeamProto Deserialize(byte[] buffer, TeamProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static TeamProto DeserializeLengthDelimited(Stream stream, TeamProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Prepares the three hero id lists, so a team message carrying only TeamId still yields three
    /// empty lists.
    /// </summary>
    static TeamProto Read(Stream stream, long limit, TeamProto instance) {
      if (instance.HeroIds == null)
        instance.HeroIds = new List<long>();
      if (instance.HeroIdsAdded == null)
        instance.HeroIdsAdded = new List<long>();
      if (instance.HeroIdsRemoved == null)
        instance.HeroIdsRemoved = new List<long>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.TeamId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.PlayerId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.Name = ProtocolParser.ReadString(stream);
          continue;
        case 4:
          // TeamType is a nullable enum; any value read here makes it non-null, even one with no
          // named member.
          instance.TeamType = (Data.Gamedata.TeamTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          instance.LeaderId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 6:
          // Hero ids are appended one per key. HeroIds [5, 7] arrives as 30 05 30 07, where key 48
          // is field 6 with wire type 0.
          instance.HeroIds.Add((long)ProtocolParser.ReadUInt64(stream));
          continue;
        case 7:
          instance.HeroIdsAdded.Add((long)ProtocolParser.ReadUInt64(stream));
          continue;
        case 8:
          instance.HeroIdsRemoved.Add((long)ProtocolParser.ReadUInt64(stream));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Keys 8 to 40 are fields 1 to 5. The id lists follow with keys 48, 56 and 64, all single-byte
    /// since the fields stay below 16.
    /// </summary>
    public static void Serialize(Stream stream, TeamProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.TeamId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
      if (instance.Name != null) {
        stream.WriteByte(26);
        ProtocolParser.WriteString(stream, instance.Name);
      }
      if (instance.TeamType != null) {
        stream.WriteByte(32);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.TeamType.Value);
      }
      if (instance.LeaderId != null) {
        stream.WriteByte(40);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId.Value);
      }
      if (instance.HeroIds != null) {
        foreach (var element in instance.HeroIds) {
          stream.WriteByte(48);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.HeroIdsAdded != null) {
        foreach (var element in instance.HeroIdsAdded) {
          stream.WriteByte(56);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.HeroIdsRemoved != null) {
        foreach (var element in instance.HeroIdsRemoved) {
          stream.WriteByte(64);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(TeamProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, TeamProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Carries only change lists: ZonesAdded (field 1) and ZonesModified (field 2). Unlike the other
  /// containers, it has no full list and no removal list.
  /// </summary>
  public class PvEProgressProto : IProtoBuf {
    public List<PvEZoneProgressProto> ZonesAdded { get; set; }
    public List<PvEZoneProgressProto> ZonesModified { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PvEProgressProto Deserialize(byte[] buffer) { return Deserialize(buffer, new PvEProgressProto()); }
    public static PvEProgressProto Deserialize(Stream stream, PvEProgressProto instance) { return Read(stream, -1, instance); }

    public static PvEProgressProto Deserialize(byte[] buffer, PvEProgressProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static PvEProgressProto DeserializeLengthDelimited(Stream stream, PvEProgressProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Both lists exist after Read, so a message carrying only modified zones yields an empty
    /// ZonesAdded.
    /// </summary>
    static PvEProgressProto Read(Stream stream, long limit, PvEProgressProto instance) {
      if (instance.ZonesAdded == null)
        instance.ZonesAdded = new List<PvEZoneProgressProto>();
      if (instance.ZonesModified == null)
        instance.ZonesModified = new List<PvEZoneProgressProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.ZonesAdded.Add(PvEZoneProgressProto.DeserializeLengthDelimited(stream, new PvEZoneProgressProto()));
          continue;
        case 2:
          instance.ZonesModified.Add(PvEZoneProgressProto.DeserializeLengthDelimited(stream, new PvEZoneProgressProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Keys 10 and 18 mark the two lists. Each zone follows with a length prefix that covers its
    /// whole battle list.
    /// </summary>
    public static void Serialize(Stream stream, PvEProgressProto instance) {
      if (instance.ZonesAdded != null) {
        foreach (var element in instance.ZonesAdded) {
          stream.WriteByte(10);
          PvEZoneProgressProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.ZonesModified != null) {
        foreach (var element in instance.ZonesModified) {
          stream.WriteByte(18);
          PvEZoneProgressProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(PvEProgressProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, PvEProgressProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// One zone's progress. Id, World and Difficulty are always written, followed by battles as a
  /// full list and two change lists (fields 4, 5 and 6).
  /// </summary>
  public class PvEZoneProgressProto : IProtoBuf {
    public int Id { get; set; }
    public Data.Gamedata.Worlds World { get; set; }
    public Data.Pve.PvEDifficulties Difficulty { get; set; }
    public List<PvEBattleProto> Battles { get; set; }
    public List<PvEBattleProto> BattlesAdded { get; set; }
    public List<PvEBattleProto> BattlesModified { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PvEZoneProgressProto Deserialize(byte[] buffer) { return Deserialize(buffer, new PvEZoneProgressProto()); }
    public static PvEZoneProgressProto Deserialize(Stream stream, PvEZoneProgressProto instance) { return Read(stream, -1, instance); }

    public static PvEZoneProgressProto Deserialize(byte[] buffer, PvEZoneProgressProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static PvEZoneProgressProto DeserializeLengthDelimited(Stream stream, PvEZoneProgressProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Prepares the three battle lists before reading, so all of them are non-null afterwards.
    /// </summary>
    static PvEZoneProgressProto Read(Stream stream, long limit, PvEZoneProgressProto instance) {
      if (instance.Battles == null)
        instance.Battles = new List<PvEBattleProto>();
      if (instance.BattlesAdded == null)
        instance.BattlesAdded = new List<PvEBattleProto>();
      if (instance.BattlesModified == null)
        instance.BattlesModified = new List<PvEBattleProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.Id = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.World = (Data.Gamedata.Worlds)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // Difficulty and World are cast from the varint without checking for a named member.
          instance.Difficulty = (Data.Pve.PvEDifficulties)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.Battles.Add(PvEBattleProto.DeserializeLengthDelimited(stream, new PvEBattleProto()));
          continue;
        case 5:
          instance.BattlesAdded.Add(PvEBattleProto.DeserializeLengthDelimited(stream, new PvEBattleProto()));
          continue;
        case 6:
          instance.BattlesModified.Add(PvEBattleProto.DeserializeLengthDelimited(stream, new PvEBattleProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// A zone with Id 1, World 0, Difficulty 0 and no battles encodes as 08 01 10 00 18 00. Battles
    /// then follow under keys 34, 42 and 50.
    /// </summary>
    public static void Serialize(Stream stream, PvEZoneProgressProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.World);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Difficulty);
      if (instance.Battles != null) {
        foreach (var element in instance.Battles) {
          stream.WriteByte(34);
          PvEBattleProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.BattlesAdded != null) {
        foreach (var element in instance.BattlesAdded) {
          stream.WriteByte(42);
          PvEBattleProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.BattlesModified != null) {
        foreach (var element in instance.BattlesModified) {
          stream.WriteByte(50);
          PvEBattleProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(PvEZoneProgressProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, PvEZoneProgressProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// An id and a progress enum, both always written. An Id of 3 with progress value 2 encodes as 08
  /// 03 10 02.
  /// </summary>
  public class PvEBattleProto : IProtoBuf {
    public int Id { get; set; }
    public Data.Pve.PvEBattleProgress Progress { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PvEBattleProto Deserialize(byte[] buffer) { return Deserialize(buffer, new PvEBattleProto()); }
    public static PvEBattleProto Deserialize(Stream stream, PvEBattleProto instance) { return Read(stream, -1, instance); }

    public static PvEBattleProto Deserialize(byte[] buffer, PvEBattleProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Nested inside a zone, the battle above has prefix 04, so limit is four bytes past the prefix
    /// and Read ends exactly there.
    /// </summary>
    public static PvEBattleProto DeserializeLengthDelimited(Stream stream, PvEBattleProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static PvEBattleProto Read(Stream stream, long limit, PvEBattleProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.Id = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Progress = (Data.Pve.PvEBattleProgress)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, PvEBattleProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Progress);
    }

    public static byte[] SerializeToBytes(PvEBattleProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, PvEBattleProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Carries a full Rewards list (field 1) and three change lists (fields 2 to 4), all holding
  /// RewardInboxEntryProto.
  /// </summary>
  public class RewardInboxProto : IProtoBuf {
    public List<RewardInboxEntryProto> Rewards { get; set; }
    public List<RewardInboxEntryProto> RewardsAdded { get; set; }
    public List<RewardInboxEntryProto> RewardsModified { get; set; }
    public List<RewardInboxEntryProto> RewardsRemoved { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RewardInboxProto Deserialize(byte[] buffer) { return Deserialize(buffer, new RewardInboxProto()); }
    public static RewardInboxProto Deserialize(Stream stream, RewardInboxProto instance) { return Read(stream, -1, instance); }

    public static RewardInboxProto Deserialize(byte[] buffer, RewardInboxProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static RewardInboxProto DeserializeLengthDelimited(Stream stream, RewardInboxProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// All four lists are created up front, so every one is non-null after Read.
    /// </summary>
    static RewardInboxProto Read(Stream stream, long limit, RewardInboxProto instance) {
      if (instance.Rewards == null)
        instance.Rewards = new List<RewardInboxEntryProto>();
      if (instance.RewardsAdded == null)
        instance.RewardsAdded = new List<RewardInboxEntryProto>();
      if (instance.RewardsModified == null)
        instance.RewardsModified = new List<RewardInboxEntryProto>();
      if (instance.RewardsRemoved == null)
        instance.RewardsRemoved = new List<RewardInboxEntryProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.Rewards.Add(RewardInboxEntryProto.DeserializeLengthDelimited(stream, new RewardInboxEntryProto()));
          continue;
        case 2:
          instance.RewardsAdded.Add(RewardInboxEntryProto.DeserializeLengthDelimited(stream, new RewardInboxEntryProto()));
          continue;
        case 3:
          instance.RewardsModified.Add(RewardInboxEntryProto.DeserializeLengthDelimited(stream, new RewardInboxEntryProto()));
          continue;
        case 4:
          instance.RewardsRemoved.Add(RewardInboxEntryProto.DeserializeLengthDelimited(stream, new RewardInboxEntryProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Writes the four lists in field order with keys 10, 18, 26 and 34, each entry carrying its
    /// own length prefix.
    /// </summary>
    public static void Serialize(Stream stream, RewardInboxProto instance) {
      if (instance.Rewards != null) {
        foreach (var element in instance.Rewards) {
          stream.WriteByte(10);
          RewardInboxEntryProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.RewardsAdded != null) {
        foreach (var element in instance.RewardsAdded) {
          stream.WriteByte(18);
          RewardInboxEntryProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.RewardsModified != null) {
        foreach (var element in instance.RewardsModified) {
          stream.WriteByte(26);
          RewardInboxEntryProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.RewardsRemoved != null) {
        foreach (var element in instance.RewardsRemoved) {
          stream.WriteByte(34);
          RewardInboxEntryProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(RewardInboxProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, RewardInboxProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// One inbox entry. RewardType is always written, while EntryId, Sender and ExpireTimeStamp are
  /// optional, and a missing Reward stays null.
  /// </summary>
  public class RewardInboxEntryProto : IProtoBuf {
    public int? EntryId { get; set; }
    public Data.Rewarddata.RewardTypes RewardType { get; set; }
    public string Sender { get; set; }
    /// <summary>
    /// Nullable long, so an entry without field 4 has ExpireTimeStamp null rather than 0.
    /// </summary>
    public long? ExpireTimeStamp { get; set; }
    public RewardProto Reward { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RewardInboxEntryProto Deserialize(byte[] buffer) { return Deserialize(buffer, new RewardInboxEntryProto()); }
    public static RewardInboxEntryProto Deserialize(Stream stream, RewardInboxEntryProto instance) { return Read(stream, -1, instance); }

    public static RewardInboxEntryProto Deserialize(byte[] buffer, RewardInboxEntryProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static RewardInboxEntryProto DeserializeLengthDelimited(Stream stream, RewardInboxEntryProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Has no lists, so the key loop starts at once. An absent RewardType leaves the enum at its 0
    /// value.
    /// </summary>
    static RewardInboxEntryProto Read(Stream stream, long limit, RewardInboxEntryProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.EntryId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.RewardType = (Data.Rewarddata.RewardTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // Sender is read as a length-prefixed string and stays null if field 3 never arrives.
          instance.Sender = ProtocolParser.ReadString(stream);
          continue;
        case 4:
          instance.ExpireTimeStamp = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          // An existing Reward is merged into, so a repeated field 5 extends its ticket, rune and
          // chest lists.
          instance.Reward = RewardProto.DeserializeLengthDelimited(stream, instance.Reward ?? new RewardProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Because EntryId is optional, RewardType can be the first field on the wire. Read accepts
    /// fields in any order either way.
    /// </summary>
    public static void Serialize(Stream stream, RewardInboxEntryProto instance) {
      if (instance.EntryId != null) {
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.EntryId.Value);
      }
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RewardType);
      if (instance.Sender != null) {
        stream.WriteByte(26);
        ProtocolParser.WriteString(stream, instance.Sender);
      }
      if (instance.ExpireTimeStamp != null) {
        stream.WriteByte(32);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.ExpireTimeStamp.Value);
      }
      if (instance.Reward != null) {
        stream.WriteByte(42);
        RewardProto.SerializeLengthDelimited(stream, instance.Reward);
      }
    }

    public static byte[] SerializeToBytes(RewardInboxEntryProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, RewardInboxEntryProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Every member is optional. The nullable counts and ids appear only when set, and tickets, runes
  /// and chests are lists. A reward granting only 50 SoftCurrency encodes as 08 32.
  /// </summary>
  public class RewardProto : IProtoBuf {
    public int? SoftCurrency { get; set; }
    public int? HardCurrency { get; set; }
    public int? PlayEnergyPvE { get; set; }
    public int? PlayEnergyPvP { get; set; }
    public List<Data.Currencies.TicketProto> Tickets { get; set; }
    public List<RuneProto> Runes { get; set; }
    public List<ChestProto> Chests { get; set; }
    public int? HeroConfigId { get; set; }
    public int? HeroStarLevel { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RewardProto Deserialize(byte[] buffer) { return Deserialize(buffer, new RewardProto()); }
    public static RewardProto Deserialize(Stream stream, RewardProto instance) { return Read(stream, -1, instance); }

    public static RewardProto Deserialize(byte[] buffer, RewardProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static RewardProto DeserializeLengthDelimited(Stream stream, RewardProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Creates the three lists, so Tickets, Runes and Chests are non-null after Read even for a
    /// reward that carries only currency.
    /// </summary>
    static RewardProto Read(Stream stream, long limit, RewardProto instance) {
      if (instance.Tickets == null)
        instance.Tickets = new List<Data.Currencies.TicketProto>();
      if (instance.Runes == null)
        instance.Runes = new List<RuneProto>();
      if (instance.Chests == null)
        instance.Chests = new List<ChestProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.SoftCurrency = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.HardCurrency = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.PlayEnergyPvE = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.PlayEnergyPvP = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          // Each ticket is read into a new TicketProto. Two tickets with the same ConfigId stay as
          // two entries rather than being summed.
          instance.Tickets.Add(Data.Currencies.TicketProto.DeserializeLengthDelimited(stream, new Data.Currencies.TicketProto()));
          continue;
        case 6:
          instance.Runes.Add(RuneProto.DeserializeLengthDelimited(stream, new RuneProto()));
          continue;
        case 7:
          instance.Chests.Add(ChestProto.DeserializeLengthDelimited(stream, new ChestProto()));
          continue;
        case 8:
          instance.HeroConfigId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 9:
          instance.HeroStarLevel = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Keys follow field order even though the lists sit between scalar fields: 42, 50 and 58 for
    /// the lists (fields 5 to 7, wire type 2), then 64 and 72 for HeroConfigId and HeroStarLevel.
    /// </summary>
    public static void Serialize(Stream stream, RewardProto instance) {
      if (instance.SoftCurrency != null) {
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.SoftCurrency.Value);
      }
      if (instance.HardCurrency != null) {
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.HardCurrency.Value);
      }
      if (instance.PlayEnergyPvE != null) {
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayEnergyPvE.Value);
      }
      if (instance.PlayEnergyPvP != null) {
        stream.WriteByte(32);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayEnergyPvP.Value);
      }
      if (instance.Tickets != null) {
        foreach (var element in instance.Tickets) {
          stream.WriteByte(42);
          Data.Currencies.TicketProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.Runes != null) {
        foreach (var element in instance.Runes) {
          stream.WriteByte(50);
          RuneProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.Chests != null) {
        foreach (var element in instance.Chests) {
          stream.WriteByte(58);
          ChestProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.HeroConfigId != null) {
        stream.WriteByte(64);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroConfigId.Value);
      }
      if (instance.HeroStarLevel != null) {
        stream.WriteByte(72);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroStarLevel.Value);
      }
    }

    public static byte[] SerializeToBytes(RewardProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, RewardProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Lists a player's chests: Chests and FreeChests, three change lists of ChestProto, an optional
  /// CrownChestProto and an optional NextFreeChestTimeStamp. Fields 1 to 5 are the lists, 6 is the
  /// nested crown chest and 7 the timestamp varint.
  /// </summary>
  public class PlayerChestsProto : IProtoBuf {
    public List<ChestProto> Chests { get; set; }
    public List<ChestProto> FreeChests { get; set; }
    public List<ChestProto> ChestsAdded { get; set; }
    public List<ChestProto> ChestsModified { get; set; }
    public List<ChestProto> ChestsRemoved { get; set; }
    public CrownChestProto CrownChest { get; set; }
    public int? NextFreeChestTimeStamp { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PlayerChestsProto Deserialize(byte[] buffer) { return Deserialize(buffer, new PlayerChestsProto()); }
    public static PlayerChestsProto Deserialize(Stream stream, PlayerChestsProto instance) { return Read(stream, -1, instance); }

    public static PlayerChestsProto Deserialize(byte[] buffer, PlayerChestsProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static PlayerChestsProto DeserializeLengthDelimited(Stream stream, PlayerChestsProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// All five chest lists are created before reading, so each is non-null afterwards.
    /// </summary>
    static PlayerChestsProto Read(Stream stream, long limit, PlayerChestsProto instance) {
      if (instance.Chests == null)
        instance.Chests = new List<ChestProto>();
      if (instance.FreeChests == null)
        instance.FreeChests = new List<ChestProto>();
      if (instance.ChestsAdded == null)
        instance.ChestsAdded = new List<ChestProto>();
      if (instance.ChestsModified == null)
        instance.ChestsModified = new List<ChestProto>();
      if (instance.ChestsRemoved == null)
        instance.ChestsRemoved = new List<ChestProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.Chests.Add(ChestProto.DeserializeLengthDelimited(stream, new ChestProto()));
          continue;
        case 2:
          instance.FreeChests.Add(ChestProto.DeserializeLengthDelimited(stream, new ChestProto()));
          continue;
        case 3:
          instance.ChestsAdded.Add(ChestProto.DeserializeLengthDelimited(stream, new ChestProto()));
          continue;
        case 4:
          instance.ChestsModified.Add(ChestProto.DeserializeLengthDelimited(stream, new ChestProto()));
          continue;
        case 5:
          instance.ChestsRemoved.Add(ChestProto.DeserializeLengthDelimited(stream, new ChestProto()));
          continue;
        case 6:
          // An existing CrownChest is merged into, so a later field 6 carrying only Points keeps
          // the Chest already read.
          instance.CrownChest = CrownChestProto.DeserializeLengthDelimited(stream, instance.CrownChest ?? new CrownChestProto());
          continue;
        case 7:
          // Nullable int, so a message without field 7 leaves NextFreeChestTimeStamp null rather
          // than 0.
          instance.NextFreeChestTimeStamp = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Lists come first with keys 10 to 42, then CrownChest with 50, then the timestamp with 56. An
    /// empty instance writes nothing.
    /// </summary>
    public static void Serialize(Stream stream, PlayerChestsProto instance) {
      if (instance.Chests != null) {
        foreach (var element in instance.Chests) {
          stream.WriteByte(10);
          ChestProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.FreeChests != null) {
        foreach (var element in instance.FreeChests) {
          stream.WriteByte(18);
          ChestProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.ChestsAdded != null) {
        foreach (var element in instance.ChestsAdded) {
          stream.WriteByte(26);
          ChestProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.ChestsModified != null) {
        foreach (var element in instance.ChestsModified) {
          stream.WriteByte(34);
          ChestProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.ChestsRemoved != null) {
        foreach (var element in instance.ChestsRemoved) {
          stream.WriteByte(42);
          ChestProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.CrownChest != null) {
        stream.WriteByte(50);
        CrownChestProto.SerializeLengthDelimited(stream, instance.CrownChest);
      }
      if (instance.NextFreeChestTimeStamp != null) {
        stream.WriteByte(56);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.NextFreeChestTimeStamp.Value);
      }
    }

    public static byte[] SerializeToBytes(PlayerChestsProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, PlayerChestsProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// One chest. ChestId and ConfigId are always written, and UnlockTimeStamp only when set, so an
  /// absent timestamp and a timestamp of 0 stay distinct. A chest with ChestId 1, ConfigId 9 and no
  /// timestamp encodes as 08 01 10 09.
  /// </summary>
  public class ChestProto : IProtoBuf {
    public int ChestId { get; set; }
    public int ConfigId { get; set; }
    public int? UnlockTimeStamp { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static ChestProto Deserialize(byte[] buffer) { return Deserialize(buffer, new ChestProto()); }
    public static ChestProto Deserialize(Stream stream, ChestProto instance) { return Read(stream, -1, instance); }

    public static ChestProto Deserialize(byte[] buffer, ChestProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static ChestProto DeserializeLengthDelimited(Stream stream, ChestProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Has no lists. Missing ids stay 0 and a missing UnlockTimeStamp stays null.
    /// </summary>
    static ChestProto Read(Stream stream, long limit, ChestProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.ChestId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.ConfigId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.UnlockTimeStamp = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Key 24 for UnlockTimeStamp is written only when the nullable holds a value.
    /// </summary>
    public static void Serialize(Stream stream, ChestProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ChestId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ConfigId);
      if (instance.UnlockTimeStamp != null) {
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.UnlockTimeStamp.Value);
      }
    }

    public static byte[] SerializeToBytes(ChestProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, ChestProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// All three members are optional, so an instance with none set serializes to zero bytes, or to
  /// 00 in its length-delimited form.
  /// </summary>
  public class CrownChestProto : IProtoBuf {
    public int? Points { get; set; }
    public ChestProto Chest { get; set; }
    public int? CooldownEndTimestamp { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static CrownChestProto Deserialize(byte[] buffer) { return Deserialize(buffer, new CrownChestProto()); }
    public static CrownChestProto Deserialize(Stream stream, CrownChestProto instance) { return Read(stream, -1, instance); }

    public static CrownChestProto Deserialize(byte[] buffer, CrownChestProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static CrownChestProto DeserializeLengthDelimited(Stream stream, CrownChestProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static CrownChestProto Read(Stream stream, long limit, CrownChestProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.Points = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // The nested Chest is merged into if one already exists, so its ChestId and ConfigId are
          // overwritten only by fields present in the new bytes.
          instance.Chest = ChestProto.DeserializeLengthDelimited(stream, instance.Chest ?? new ChestProto());
          continue;
        case 3:
          instance.CooldownEndTimestamp = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Keys 8 and 24 are the two optional varints, and 18 is the nested chest.
    /// </summary>
    public static void Serialize(Stream stream, CrownChestProto instance) {
      if (instance.Points != null) {
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.Points.Value);
      }
      if (instance.Chest != null) {
        stream.WriteByte(18);
        ChestProto.SerializeLengthDelimited(stream, instance.Chest);
      }
      if (instance.CooldownEndTimestamp != null) {
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.CooldownEndTimestamp.Value);
      }
    }

    public static byte[] SerializeToBytes(CrownChestProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, CrownChestProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// UnlockedSlotAmount and NextRefreshTimestamp are always written. Items come as a full list
  /// (field 3) and three change lists (fields 4 to 6).
  /// </summary>
  public class IngameStoreProto : IProtoBuf {
    public int UnlockedSlotAmount { get; set; }
    public long NextRefreshTimestamp { get; set; }
    public List<IngameStoreItemProto> Items { get; set; }
    public List<IngameStoreItemProto> ItemsAdded { get; set; }
    public List<IngameStoreItemProto> ItemsModified { get; set; }
    public List<IngameStoreItemProto> ItemsRemoved { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static IngameStoreProto Deserialize(byte[] buffer) { return Deserialize(buffer, new IngameStoreProto()); }
    public static IngameStoreProto Deserialize(Stream stream, IngameStoreProto instance) { return Read(stream, -1, instance); }

    public static IngameStoreProto Deserialize(byte[] buffer, IngameStoreProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static IngameStoreProto DeserializeLengthDelimited(Stream stream, IngameStoreProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Creates the four item lists before the loop, so each is non-null after Read.
    /// </summary>
    static IngameStoreProto Read(Stream stream, long limit, IngameStoreProto instance) {
      if (instance.Items == null)
        instance.Items = new List<IngameStoreItemProto>();
      if (instance.ItemsAdded == null)
        instance.ItemsAdded = new List<IngameStoreItemProto>();
      if (instance.ItemsModified == null)
        instance.ItemsModified = new List<IngameStoreItemProto>();
      if (instance.ItemsRemoved == null)
        instance.ItemsRemoved = new List<IngameStoreItemProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.UnlockedSlotAmount = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // The long cast keeps all 64 bits of the varint, unlike the int fields, which are
          // truncated to 32.
          instance.NextRefreshTimestamp = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.Items.Add(IngameStoreItemProto.DeserializeLengthDelimited(stream, new IngameStoreItemProto()));
          continue;
        case 4:
          instance.ItemsAdded.Add(IngameStoreItemProto.DeserializeLengthDelimited(stream, new IngameStoreItemProto()));
          continue;
        case 5:
          instance.ItemsModified.Add(IngameStoreItemProto.DeserializeLengthDelimited(stream, new IngameStoreItemProto()));
          continue;
        case 6:
          instance.ItemsRemoved.Add(IngameStoreItemProto.DeserializeLengthDelimited(stream, new IngameStoreItemProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// The two scalar fields are written first with keys 8 and 16, even when 0. The item lists
    /// follow with keys 26 to 50.
    /// </summary>
    public static void Serialize(Stream stream, IngameStoreProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.UnlockedSlotAmount);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.NextRefreshTimestamp);
      if (instance.Items != null) {
        foreach (var element in instance.Items) {
          stream.WriteByte(26);
          IngameStoreItemProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.ItemsAdded != null) {
        foreach (var element in instance.ItemsAdded) {
          stream.WriteByte(34);
          IngameStoreItemProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.ItemsModified != null) {
        foreach (var element in instance.ItemsModified) {
          stream.WriteByte(42);
          IngameStoreItemProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.ItemsRemoved != null) {
        foreach (var element in instance.ItemsRemoved) {
          stream.WriteByte(50);
          IngameStoreItemProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(IngameStoreProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, IngameStoreProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// One store slot. Slot number, price, currency enum and sold flag are written every time,
  /// followed by an optional RewardProto. Slot 0 priced at 100 in currency 1, not sold and without
  /// a reward, encodes as 08 00 10 64 18 01 20 00.
  /// </summary>
  public class IngameStoreItemProto : IProtoBuf {
    public int SlotNo { get; set; }
    public int Price { get; set; }
    public Data.Currencies.CurrencyTypes CurrencyType { get; set; }
    public bool Sold { get; set; }
    public RewardProto Reward { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static IngameStoreItemProto Deserialize(byte[] buffer) { return Deserialize(buffer, new IngameStoreItemProto()); }
    public static IngameStoreItemProto Deserialize(Stream stream, IngameStoreItemProto instance) { return Read(stream, -1, instance); }

    public static IngameStoreItemProto Deserialize(byte[] buffer, IngameStoreItemProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static IngameStoreItemProto DeserializeLengthDelimited(Stream stream, IngameStoreItemProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Has no lists. Absent fields leave SlotNo, Price and the enum at 0, Sold false and Reward
    /// null.
    /// </summary>
    static IngameStoreItemProto Read(Stream stream, long limit, IngameStoreItemProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.SlotNo = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Price = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.CurrencyType = (Data.Currencies.CurrencyTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          // Sold is a plain bool read from a varint, so any non-absent field 4 sets it explicitly.
          instance.Sold = ProtocolParser.ReadBool(stream);
          continue;
        case 5:
          instance.Reward = RewardProto.DeserializeLengthDelimited(stream, instance.Reward ?? new RewardProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Sold is written even when false, with key 32 then 00, and Reward follows with key 42 only
    /// when set.
    /// </summary>
    public static void Serialize(Stream stream, IngameStoreItemProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.SlotNo);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Price);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.CurrencyType);
      stream.WriteByte(32);
      ProtocolParser.WriteBool(stream, instance.Sold);
      if (instance.Reward != null) {
        stream.WriteByte(42);
        RewardProto.SerializeLengthDelimited(stream, instance.Reward);
      }
    }

    public static byte[] SerializeToBytes(IngameStoreItemProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, IngameStoreItemProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Records a battle setup: three enum settings that are always written, then the player's heroes
  /// (field 4) and the opponent heroes (field 5) as separate BattleHeroLogProto lists.
  /// </summary>
  public class BattleLogProto : IProtoBuf {
    public Data.Gamedata.CameraTypes CameraType { get; set; }
    public Data.Gamedata.PlayerControlTypes ControlType { get; set; }
    public Data.Gamedata.AutoPlaceTypes AutoPlaceType { get; set; }
    public List<BattleHeroLogProto> Heroes { get; set; }
    public List<BattleHeroLogProto> OpponentHeroes { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static BattleLogProto Deserialize(byte[] buffer) { return Deserialize(buffer, new BattleLogProto()); }
    public static BattleLogProto Deserialize(Stream stream, BattleLogProto instance) { return Read(stream, -1, instance); }

    public static BattleLogProto Deserialize(byte[] buffer, BattleLogProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static BattleLogProto DeserializeLengthDelimited(Stream stream, BattleLogProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Heroes and OpponentHeroes are created here, so both are non-null after Read.
    /// </summary>
    static BattleLogProto Read(Stream stream, long limit, BattleLogProto instance) {
      if (instance.Heroes == null)
        instance.Heroes = new List<BattleHeroLogProto>();
      if (instance.OpponentHeroes == null)
        instance.OpponentHeroes = new List<BattleHeroLogProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.CameraType = (Data.Gamedata.CameraTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.ControlType = (Data.Gamedata.PlayerControlTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.AutoPlaceType = (Data.Gamedata.AutoPlaceTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          // A hero's side is given only by the field number, 4 or 5. The entries themselves carry
          // no side marker.
          instance.Heroes.Add(BattleHeroLogProto.DeserializeLengthDelimited(stream, new BattleHeroLogProto()));
          continue;
        case 5:
          instance.OpponentHeroes.Add(BattleHeroLogProto.DeserializeLengthDelimited(stream, new BattleHeroLogProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// The enum keys 8, 16 and 24 come first, then one key 34 per own hero and one key 42 per
    /// opponent hero.
    /// </summary>
    public static void Serialize(Stream stream, BattleLogProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.CameraType);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ControlType);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AutoPlaceType);
      if (instance.Heroes != null) {
        foreach (var element in instance.Heroes) {
          stream.WriteByte(34);
          BattleHeroLogProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.OpponentHeroes != null) {
        foreach (var element in instance.OpponentHeroes) {
          stream.WriteByte(42);
          BattleHeroLogProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(BattleLogProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, BattleLogProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// One hero's state in a battle log. HeroId is always written, HpLeft and HpTotal are optional
  /// floats sent as fixed 32-bit values, and the mana and position values are optional varints.
  /// </summary>
  public class BattleHeroLogProto : IProtoBuf {
    public long HeroId { get; set; }
    public float? HpLeft { get; set; }
    public float? HpTotal { get; set; }
    public int? ManaRemained { get; set; }
    public int? PosX { get; set; }
    public int? PosY { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static BattleHeroLogProto Deserialize(byte[] buffer) { return Deserialize(buffer, new BattleHeroLogProto()); }
    public static BattleHeroLogProto Deserialize(Stream stream, BattleHeroLogProto instance) { return Read(stream, -1, instance); }

    public static BattleHeroLogProto Deserialize(byte[] buffer, BattleHeroLogProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static BattleHeroLogProto DeserializeLengthDelimited(Stream stream, BattleHeroLogProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Has no lists. Every optional member not present in the stream stays null.
    /// </summary>
    static BattleHeroLogProto Read(Stream stream, long limit, BattleHeroLogProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.HeroId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // HpLeft and HpTotal are each read as four little-endian bytes, so a field 2 or 3 with a
          // different wire type would misread here.
          instance.HpLeft = new BinaryReader(stream).ReadSingle();
          continue;
        case 3:
          instance.HpTotal = new BinaryReader(stream).ReadSingle();
          continue;
        case 4:
          instance.ManaRemained = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          instance.PosX = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 6:
          // PosX and PosY are ints truncated from 64 bits. A negative position such as -3, written
          // by Serialize as ten varint bytes, reads back as -3.
          instance.PosY = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Key 21 is field 2 and key 29 is field 3, both wire type 5. The varint fields use keys 32, 40
    /// and 48.
    /// </summary>
    public static void Serialize(Stream stream, BattleHeroLogProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
      if (instance.HpLeft != null) {
        stream.WriteByte(21);
        new BinaryWriter(stream).Write(instance.HpLeft.Value);
      }
      if (instance.HpTotal != null) {
        stream.WriteByte(29);
        new BinaryWriter(stream).Write(instance.HpTotal.Value);
      }
      if (instance.ManaRemained != null) {
        stream.WriteByte(32);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.ManaRemained.Value);
      }
      if (instance.PosX != null) {
        stream.WriteByte(40);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.PosX.Value);
      }
      if (instance.PosY != null) {
        stream.WriteByte(48);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.PosY.Value);
      }
    }

    public static byte[] SerializeToBytes(BattleHeroLogProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, BattleHeroLogProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Describes a game event. EventId, EventConfigId and Type are always written, while
  /// SecondsUntilEnd and the LeaderBoard are optional.
  /// </summary>
  public class GameEventDetailProto : IProtoBuf {
    public int EventId { get; set; }
    public int EventConfigId { get; set; }
    public Data.Gamedata.GameEventTypes Type { get; set; }
    public int? SecondsUntilEnd { get; set; }
    public EventLeaderBoardProto LeaderBoard { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GameEventDetailProto Deserialize(byte[] buffer) { return Deserialize(buffer, new GameEventDetailProto()); }
    public static GameEventDetailProto Deserialize(Stream stream, GameEventDetailProto instance) { return Read(stream, -1, instance); }

    public static GameEventDetailProto Deserialize(byte[] buffer, GameEventDetailProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static GameEventDetailProto DeserializeLengthDelimited(Stream stream, GameEventDetailProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Has no lists. A missing SecondsUntilEnd stays null and a missing LeaderBoard stays null.
    /// </summary>
    static GameEventDetailProto Read(Stream stream, long limit, GameEventDetailProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.EventId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.EventConfigId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.Type = (Data.Gamedata.GameEventTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          // SecondsUntilEnd is nullable, so an absent value and a value of 0 can be told apart
          // after decoding.
          instance.SecondsUntilEnd = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          // An existing LeaderBoard is merged into, so a repeated field 5 appends further entries
          // to its Ranks.
          instance.LeaderBoard = EventLeaderBoardProto.DeserializeLengthDelimited(stream, instance.LeaderBoard ?? new EventLeaderBoardProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// A leaderboard of any size is serialized into its own buffer before key 42 and its length are
    /// written.
    /// </summary>
    public static void Serialize(Stream stream, GameEventDetailProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.EventId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.EventConfigId);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
      if (instance.SecondsUntilEnd != null) {
        stream.WriteByte(32);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.SecondsUntilEnd.Value);
      }
      if (instance.LeaderBoard != null) {
        stream.WriteByte(42);
        EventLeaderBoardProto.SerializeLengthDelimited(stream, instance.LeaderBoard);
      }
    }

    public static byte[] SerializeToBytes(GameEventDetailProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, GameEventDetailProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// MyRank is a single optional entry (field 1) and Ranks holds the repeated entries (field 2);
  /// both use EventRankDetailProto.
  /// </summary>
  public class EventLeaderBoardProto : IProtoBuf {
    public EventRankDetailProto MyRank { get; set; }
    public List<EventRankDetailProto> Ranks { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static EventLeaderBoardProto Deserialize(byte[] buffer) { return Deserialize(buffer, new EventLeaderBoardProto()); }
    public static EventLeaderBoardProto Deserialize(Stream stream, EventLeaderBoardProto instance) { return Read(stream, -1, instance); }

    public static EventLeaderBoardProto Deserialize(byte[] buffer, EventLeaderBoardProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static EventLeaderBoardProto DeserializeLengthDelimited(Stream stream, EventLeaderBoardProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Only Ranks is a list and is created here, while MyRank stays null unless field 1 arrives.
    /// </summary>
    static EventLeaderBoardProto Read(Stream stream, long limit, EventLeaderBoardProto instance) {
      if (instance.Ranks == null)
        instance.Ranks = new List<EventRankDetailProto>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.MyRank = EventRankDetailProto.DeserializeLengthDelimited(stream, instance.MyRank ?? new EventRankDetailProto());
          continue;
        case 2:
          // Entries are appended in wire order, so Ranks keeps whatever order the sender wrote
          // them in.
          instance.Ranks.Add(EventRankDetailProto.DeserializeLengthDelimited(stream, new EventRankDetailProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Key 10 carries MyRank, and each entry in Ranks gets its own key 18 and length prefix.
    /// </summary>
    public static void Serialize(Stream stream, EventLeaderBoardProto instance) {
      if (instance.MyRank != null) {
        stream.WriteByte(10);
        EventRankDetailProto.SerializeLengthDelimited(stream, instance.MyRank);
      }
      if (instance.Ranks != null) {
        foreach (var element in instance.Ranks) {
          stream.WriteByte(18);
          EventRankDetailProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(EventLeaderBoardProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, EventLeaderBoardProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// One leaderboard entry. Rank, PlayerId, Point and LeaderHeroConfigId are always written, and
  /// Name only when non-null.
  /// </summary>
  public class EventRankDetailProto : IProtoBuf {
    public int Rank { get; set; }
    public long PlayerId { get; set; }
    public string Name { get; set; }
    public int Point { get; set; }
    public int LeaderHeroConfigId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static EventRankDetailProto Deserialize(byte[] buffer) { return Deserialize(buffer, new EventRankDetailProto()); }
    public static EventRankDetailProto Deserialize(Stream stream, EventRankDetailProto instance) { return Read(stream, -1, instance); }

    public static EventRankDetailProto Deserialize(byte[] buffer, EventRankDetailProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static EventRankDetailProto DeserializeLengthDelimited(Stream stream, EventRankDetailProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Has no lists. A missing Name stays null and the missing numeric fields stay 0.
    /// </summary>
    static EventRankDetailProto Read(Stream stream, long limit, EventRankDetailProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.Rank = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.PlayerId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.Name = ProtocolParser.ReadString(stream);
          continue;
        case 4:
          instance.Point = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          instance.LeaderHeroConfigId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Name sits between fields 2 and 4, so when it is null the output has keys 8, 16, 32 and 40
    /// with no 26 between them.
    /// </summary>
    public static void Serialize(Stream stream, EventRankDetailProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Rank);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
      if (instance.Name != null) {
        stream.WriteByte(26);
        ProtocolParser.WriteString(stream, instance.Name);
      }
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Point);
      stream.WriteByte(40);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderHeroConfigId);
    }

    public static byte[] SerializeToBytes(EventRankDetailProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// An entry with Rank 1, PlayerId 2, no Name, Point 0 and LeaderHeroConfigId 0 serializes to
    /// eight bytes, so this writes 08 followed by those eight bytes.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, EventRankDetailProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  #endregion
}

#endregion
