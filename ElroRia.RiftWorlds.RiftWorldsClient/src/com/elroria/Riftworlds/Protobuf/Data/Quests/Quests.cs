/*
 * Quest messages that the client turns into protobuf bytes and back through SilentOrbit's
 * ProtocolParser. Each class sends its byte and stream Deserialize overloads and ToObject into a
 * private Read loop that runs to the end of the stream. ToBytes and SerializeToBytes go through
 * Serialize writing into a MemoryStream. QuestProto is the shared element type: the quest
 * responses hold lists of it and encode each element through its length-prefixed read and write
 * pair, the only such pair in this file. Reading into an instance that already holds data merges
 * rather than replaces: present scalars overwrite, lists grow, and nested messages are filled in
 * place.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Data.Quests {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.Collections.Generic;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// A single quest entry. QuestId and Type are encoded on every write; State and Progress are
  /// encoded only when they hold a value, so a decoded QuestProto keeps them null when the sender
  /// left them out.
  /// </summary>
  public class QuestProto : IProtoBuf {
    public int QuestId { get; set; }
    public QuestTypes Type { get; set; }
    public QuestStates? State { get; set; }
    public int? Progress { get; set; }

    /// <summary>
    /// Decodes into this same object, so properties whose fields are absent from buffer keep
    /// whatever they held before the call.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static QuestProto Deserialize(byte[] buffer) { return Deserialize(buffer, new QuestProto()); }
    /// <summary>
    /// A limit of -1 tells Read to stop at the end of the stream instead of at a byte position,
    /// which suits a top-level message read from its own buffer.
    /// </summary>
    public static QuestProto Deserialize(Stream stream, QuestProto instance) { return Read(stream, -1, instance); }

    public static QuestProto Deserialize(byte[] buffer, QuestProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads a nested QuestProto whose bytes are preceded by their length. The varint prefix
    /// becomes an absolute end position: a prefix of 6 read when Position has reached 20 gives
    /// limit 26, and Read then consumes fields until Position reaches 26.
    /// </summary>
    public static QuestProto DeserializeLengthDelimited(Stream stream, QuestProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      // Read only leaves the loop at or past the limit, so a mismatch means the last field's
      // encoding crossed the declared length. Throwing here keeps the outer message from resuming
      // at the wrong byte.
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Shared by both deserialize paths. A limit below zero means unbounded; otherwise limit is the
    /// absolute Position at which this message ends.
    /// </summary>
    static QuestProto Read(Stream stream, long limit, QuestProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        // ReadByte returns -1 at end of stream. That is a normal finish for an unbounded read but
        // an error inside a length-prefixed message, whose prefix promised more bytes.
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        // The first key byte is already consumed, so it is handed to ReadKey, which goes on
        // reading from the stream when the key needs more than one byte.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        // Dispatch looks only at the field number. The wire type inside key is used only by
        // SkipKey for unknown fields, so known fields are always decoded with the type Serialize
        // writes below.
        switch (key.Field) {
        // Field number 0 cannot appear in valid protobuf, so a zero here means the stream is
        // misaligned, for example after a wrong length prefix.
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // Truncating the 64-bit varint to int undoes the sign extension done on write. For
          // example, -3 is written as 0xFFFFFFFFFFFFFFFD, and this cast turns it back into -3.
          instance.QuestId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // Casting to the enum does not check that the number is a declared QuestTypes member, so
          // an unknown value passes through as a plain number.
          instance.Type = (QuestTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // This assignment is what makes State non-null. Without a field 3 in the input, a fresh
          // instance keeps null.
          instance.State = (QuestStates)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.Progress = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          // Unknown fields are skipped by their wire type, so input carrying extra fields can
          // still be read.
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, QuestProto instance) {
      // Key byte 8 is field 1 shifted left by three with wire type 0 (varint). Every field number
      // here is below 16, so each key fits in one byte.
      stream.WriteByte(8);
      // Written even when zero: a QuestId of 0 still produces the two bytes 08 00.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.QuestId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
      // Only a set State is written, so a null State comes back as null after a round trip instead
      // of turning into the enum's zero value.
      if (instance.State != null) {
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.State.Value);
      }
      if (instance.Progress != null) {
        // 32 is field 4 shifted left by three with the varint wire type, matching case 4 in Read.
        stream.WriteByte(32);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.Progress.Value);
      }
    }

    public static byte[] SerializeToBytes(QuestProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Encodes the quest into a temporary array first, because the length prefix must be known
    /// before the body is written. DeserializeLengthDelimited reads the same layout.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, QuestProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      // Example: a quest with QuestId 5 and a Type value of 1, and nothing else set, encodes to 08
      // 05 10 01. The prefix 04 is therefore written here, before those four bytes.
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Request with no fields. It encodes to zero bytes, and decoding accepts and skips any fields it
  /// meets.
  /// </summary>
  public class GetQuestsRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetQuestsRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetQuestsRequest()); }
    public static GetQuestsRequest Deserialize(Stream stream, GetQuestsRequest instance) { return Read(stream, -1, instance); }

    public static GetQuestsRequest Deserialize(byte[] buffer, GetQuestsRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetQuestsRequest Read(Stream stream, long limit, GetQuestsRequest instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        // With no known fields, every nonzero field number goes to SkipKey.
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Writes nothing, so SerializeToBytes and ToBytes return an empty array for this request.
    /// </summary>
    public static void Serialize(Stream stream, GetQuestsRequest instance) {
    }

    public static byte[] SerializeToBytes(GetQuestsRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Response listing quests, with an optional completed count and an optional error. The quest
  /// list is field 1, one length-prefixed QuestProto per occurrence.
  /// </summary>
  public class GetQuestsResponse : IProtoBuf {
    public List<QuestProto> GuideQuests { get; set; }
    public int? CompletedQuestAmount { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetQuestsResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetQuestsResponse()); }
    public static GetQuestsResponse Deserialize(Stream stream, GetQuestsResponse instance) { return Read(stream, -1, instance); }

    public static GetQuestsResponse Deserialize(byte[] buffer, GetQuestsResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetQuestsResponse Read(Stream stream, long limit, GetQuestsResponse instance) {
      // The list is created before any field is read, so after Read it is non-null even for an
      // empty message. An existing list is appended to, not cleared.
      if (instance.GuideQuests == null)
        instance.GuideQuests = new List<QuestProto>();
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
          // Each occurrence gets its own new QuestProto, unlike the singular Error below. The
          // element's DeserializeLengthDelimited consumes exactly its prefixed length and then
          // returns control to this loop.
          instance.GuideQuests.Add(QuestProto.DeserializeLengthDelimited(stream, new QuestProto()));
          continue;
        case 2:
          instance.CompletedQuestAmount = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // Repeated field-3 entries merge into one ErrorMessage, because the existing object is
          // reused when present.
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetQuestsResponse instance) {
      // A null list writes nothing, and an empty list writes nothing as well, so both decode to an
      // empty list.
      if (instance.GuideQuests != null) {
        foreach (var element in instance.GuideQuests) {
          // 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
          stream.WriteByte(10);
          QuestProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.CompletedQuestAmount != null) {
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.CompletedQuestAmount.Value);
      }
      if (instance.Error != null) {
        // 26 is field 3 length-delimited: (3 << 3) | 2.
        stream.WriteByte(26);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetQuestsResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Request naming quest types as repeated field 1, each one a varint enum value.
  /// </summary>
  public class GetQuestLogsRequest : IProtoBuf {
    public List<QuestTypes> Type { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetQuestLogsRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetQuestLogsRequest()); }
    public static GetQuestLogsRequest Deserialize(Stream stream, GetQuestLogsRequest instance) { return Read(stream, -1, instance); }

    public static GetQuestLogsRequest Deserialize(byte[] buffer, GetQuestLogsRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetQuestLogsRequest Read(Stream stream, long limit, GetQuestLogsRequest instance) {
      if (instance.Type == null)
        instance.Type = new List<QuestTypes>();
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
          // Every occurrence of field 1 appends, so the list keeps the input's order and any
          // duplicates.
          instance.Type.Add((QuestTypes)ProtocolParser.ReadUInt64(stream));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetQuestLogsRequest instance) {
      if (instance.Type != null) {
        foreach (var element in instance.Type) {
          // Each element gets its own key byte 8. For enum values 2 and 5, the bytes are 08 02 08
          // 05.
          stream.WriteByte(8);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(GetQuestLogsRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Quest log response: the quest list, five counters encoded on every write, an optional refresh
  /// timestamp and an optional error, in field order 1 to 8.
  /// </summary>
  public class GetQuestLogsResponse : IProtoBuf {
    public List<QuestProto> Quests { get; set; }
    public int BriefDaily { get; set; }
    public int BriefWeekly { get; set; }
    public int BriefMonthly { get; set; }
    public int BriefEpic { get; set; }
    public int BriefGuide { get; set; }
    public long? DailyQuestRefreshTimestamp { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetQuestLogsResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetQuestLogsResponse()); }
    public static GetQuestLogsResponse Deserialize(Stream stream, GetQuestLogsResponse instance) { return Read(stream, -1, instance); }

    public static GetQuestLogsResponse Deserialize(byte[] buffer, GetQuestLogsResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetQuestLogsResponse Read(Stream stream, long limit, GetQuestLogsResponse instance) {
      if (instance.Quests == null)
        instance.Quests = new List<QuestProto>();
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
          // As in GetQuestsResponse, each QuestProto element starts fresh, and its length prefix
          // bounds how much it reads.
          instance.Quests.Add(QuestProto.DeserializeLengthDelimited(stream, new QuestProto()));
          continue;
        case 2:
          instance.BriefDaily = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.BriefWeekly = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.BriefMonthly = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          instance.BriefEpic = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 6:
          instance.BriefGuide = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 7:
          // The long cast keeps all 64 bits, so any value written from a long reads back
          // unchanged, negatives included.
          instance.DailyQuestRefreshTimestamp = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 8:
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetQuestLogsResponse instance) {
      if (instance.Quests != null) {
        foreach (var element in instance.Quests) {
          stream.WriteByte(10);
          QuestProto.SerializeLengthDelimited(stream, element);
        }
      }
      // The five counters are written unconditionally, so zero values still appear on the wire as
      // two bytes each; BriefDaily 0 gives 10 00.
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BriefDaily);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BriefWeekly);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BriefMonthly);
      stream.WriteByte(40);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BriefEpic);
      stream.WriteByte(48);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BriefGuide);
      if (instance.DailyQuestRefreshTimestamp != null) {
        // 56 is field 7 with the varint wire type. The timestamp is left out entirely when null.
        stream.WriteByte(56);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.DailyQuestRefreshTimestamp.Value);
      }
      if (instance.Error != null) {
        // 66 is field 8 length-delimited, (8 << 3) | 2, which still fits in a single key byte.
        stream.WriteByte(66);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetQuestLogsResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Quest update message that shares fields 1 to 6 with GetQuestLogsResponse, with the list named
  /// Quest. It has no field 7 or 8, so those fields from a log response would fall to SkipKey here.
  /// </summary>
  public class NotifyQuestUpdateResponse : IProtoBuf {
    public List<QuestProto> Quest { get; set; }
    public int BriefDaily { get; set; }
    public int BriefWeekly { get; set; }
    public int BriefMonthly { get; set; }
    public int BriefEpic { get; set; }
    public int BriefGuide { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static NotifyQuestUpdateResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new NotifyQuestUpdateResponse()); }
    public static NotifyQuestUpdateResponse Deserialize(Stream stream, NotifyQuestUpdateResponse instance) { return Read(stream, -1, instance); }

    public static NotifyQuestUpdateResponse Deserialize(byte[] buffer, NotifyQuestUpdateResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static NotifyQuestUpdateResponse Read(Stream stream, long limit, NotifyQuestUpdateResponse instance) {
      // Creating the list up front keeps Quest non-null after any successful read.
      if (instance.Quest == null)
        instance.Quest = new List<QuestProto>();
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
          instance.Quest.Add(QuestProto.DeserializeLengthDelimited(stream, new QuestProto()));
          continue;
        case 2:
          instance.BriefDaily = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.BriefWeekly = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.BriefMonthly = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          instance.BriefEpic = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 6:
          instance.BriefGuide = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, NotifyQuestUpdateResponse instance) {
      if (instance.Quest != null) {
        foreach (var element in instance.Quest) {
          stream.WriteByte(10);
          QuestProto.SerializeLengthDelimited(stream, element);
        }
      }
      // Counters are written even when zero, using key bytes 16 (field 2) through 48 (field 6).
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BriefDaily);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BriefWeekly);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BriefMonthly);
      stream.WriteByte(40);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BriefEpic);
      stream.WriteByte(48);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BriefGuide);
    }

    public static byte[] SerializeToBytes(NotifyQuestUpdateResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Reward collection result with three optional nested messages. Each is written only when
  /// non-null, and is read into the existing object when one is already set.
  /// </summary>
  public class CollectQuestRewardResponse : IProtoBuf {
    public Data.Entities.RewardProto Reward { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static CollectQuestRewardResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new CollectQuestRewardResponse()); }
    public static CollectQuestRewardResponse Deserialize(Stream stream, CollectQuestRewardResponse instance) { return Read(stream, -1, instance); }

    public static CollectQuestRewardResponse Deserialize(byte[] buffer, CollectQuestRewardResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static CollectQuestRewardResponse Read(Stream stream, long limit, CollectQuestRewardResponse instance) {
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
          // Reusing instance.Reward means a second field 1, or a second read into the same object,
          // fills the existing RewardProto instead of replacing it.
          instance.Reward = Data.Entities.RewardProto.DeserializeLengthDelimited(stream, instance.Reward ?? new Data.Entities.RewardProto());
          continue;
        case 2:
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        case 3:
          instance.Deltas = Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, CollectQuestRewardResponse instance) {
      if (instance.Reward != null) {
        // Fields 1, 2 and 3 use key bytes 10, 18 and 26, each followed by the nested message's own
        // length prefix and body.
        stream.WriteByte(10);
        Data.Entities.RewardProto.SerializeLengthDelimited(stream, instance.Reward);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(26);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(CollectQuestRewardResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Fieldless request. It encodes to an empty array and skips every field when decoding.
  /// </summary>
  public class TutorialFinishedRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static TutorialFinishedRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new TutorialFinishedRequest()); }
    public static TutorialFinishedRequest Deserialize(Stream stream, TutorialFinishedRequest instance) { return Read(stream, -1, instance); }

    public static TutorialFinishedRequest Deserialize(byte[] buffer, TutorialFinishedRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static TutorialFinishedRequest Read(Stream stream, long limit, TutorialFinishedRequest instance) {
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
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, TutorialFinishedRequest instance) {
    }

    public static byte[] SerializeToBytes(TutorialFinishedRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Error is field 1 and Deltas is field 2 here, while CollectQuestRewardResponse uses 2 and 3, so
  /// neither message can be read with the other's layout.
  /// </summary>
  public class TutorialFinishedResponse : IProtoBuf {
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static TutorialFinishedResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new TutorialFinishedResponse()); }
    public static TutorialFinishedResponse Deserialize(Stream stream, TutorialFinishedResponse instance) { return Read(stream, -1, instance); }

    public static TutorialFinishedResponse Deserialize(byte[] buffer, TutorialFinishedResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static TutorialFinishedResponse Read(Stream stream, long limit, TutorialFinishedResponse instance) {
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
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        case 2:
          instance.Deltas = Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, TutorialFinishedResponse instance) {
      if (instance.Error != null) {
        stream.WriteByte(10);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        // 18 is field 2 length-delimited, matching case 2 in Read.
        stream.WriteByte(18);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(TutorialFinishedResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }
  #endregion
}

#endregion
