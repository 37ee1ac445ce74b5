/*
 * Converts battle, matchmaking, PvP leaderboard and payment messages to and from protobuf bytes
 * with SilentOrbit's ProtocolParser. To send a message, ToBytes calls SerializeToBytes, which runs
 * Serialize into a MemoryStream: each field is written as a one-byte key computed as (field << 3)
 * | wireType, followed by its value. To receive one, ToObject or a static Deserialize wraps the
 * buffer in a MemoryStream and calls Read with limit -1, which fills the instance field by field
 * until the stream ends. Nested messages such as ErrorMessage, DeltaUpdateProto, RewardProto,
 * BattleLogProto and the PvP rank and record protos are written and read through their own
 * length-delimited methods. No state is shared between calls; everything read lands on the
 * instance that was passed in or newly created.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Battle {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.Collections.Generic;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// Every property here is a non-nullable scalar, so Serialize always writes all four keys. A
  /// default-constructed request still produces the eight bytes 8 0 16 0 24 0 32 0.
  /// </summary>
  public class StartPvEBattleRequest : IProtoBuf {
    public int PveBattleId { get; set; }
    public int SelectedTeamId { get; set; }
    public Data.Gamedata.CameraTypes CameraType { get; set; }
    public Data.Gamedata.PlayerControlTypes ControlType { get; set; }

    /// <summary>
    /// Reads into this object rather than a new one, so any field missing from the buffer keeps
    /// whatever value the object already had. It returns the same object typed as IProtoBuf.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    /// <summary>
    /// Starts from a fresh instance, so fields absent from the buffer keep C# defaults: 0 for the
    /// ids and the enums.
    /// </summary>
    public static StartPvEBattleRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new StartPvEBattleRequest()); }
    /// <summary>
    /// A limit of -1 makes Read consume until the stream reports its end, so the stream must hold
    /// this one message only. Any bytes after it would be parsed as further fields of the same
    /// message.
    /// </summary>
    public static StartPvEBattleRequest Deserialize(Stream stream, StartPvEBattleRequest instance) { return Read(stream, -1, instance); }

    public static StartPvEBattleRequest Deserialize(byte[] buffer, StartPvEBattleRequest instance) {
      // The MemoryStream only wraps the caller's buffer for reading and is disposed once Read
      // returns. The returned instance holds no reference to it.
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static StartPvEBattleRequest Read(Stream stream, long limit, StartPvEBattleRequest instance) {
      // With a negative limit the left operand is true, and Position is never evaluated, so a
      // non-seekable stream works. With a limit of zero or more, reading stops as soon as Position
      // reaches it.
      while (limit < 0 || stream.Position < limit) {
        // The first key byte is read separately so that a clean end of stream between fields can
        // be told apart from a field cut off in the middle.
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // With no limit, running out of bytes at a field boundary is the normal way a message
          // ends.
          if (limit < 0)
            break;
          // With a limit set, the stream ending before Position reaches that limit means the
          // message was truncated.
          throw new EndOfStreamException();
        }
        // ReadKey takes this first byte and reads more varint bytes if its high bit is set, giving
        // the field number and wire type. For example, byte 8 gives field 1 with wire type 0, and
        // byte 26 gives field 3 with wire type 2.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        // The switch looks only at key.Field and never at key.WireType. A known field number is
        // always decoded as the type its case expects.
        switch (key.Field) {
        case 0:
          // Protobuf reserves field number 0, so a zero key usually means the reader is misaligned
          // or is reading zero padding.
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // The cast keeps the low 32 bits of the varint, which restores negative ints written
          // sign-extended. For example, -5 is sent as 0xFFFFFFFFFFFFFFFB and reads back as -5.
          instance.PveBattleId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.SelectedTeamId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // The cast accepts any number, including values that CameraTypes does not define. There
          // is no range check here.
          instance.CameraType = (Data.Gamedata.CameraTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.ControlType = (Data.Gamedata.PlayerControlTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          // SkipKey uses the wire type to step over the payload of a field number this class does
          // not know, so extra fields from the sender do not stop parsing.
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      // Returns the same object that was passed in, now filled in.
      return instance;
    }

    public static void Serialize(Stream stream, StartPvEBattleRequest instance) {
      // 8 is (1 << 3) | 0, meaning field 1 as a varint. Field numbers 1 to 15 all fit a single key
      // byte, which is why each key here is one WriteByte.
      stream.WriteByte(8);
      // A negative id cast to ulong becomes a ten-byte varint; non-negative ids use one byte per
      // seven bits, so 300 takes two.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.PveBattleId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.SelectedTeamId);
      // 24 is (3 << 3) | 0, field 3 as a varint. The enum is widened to ulong by its underlying
      // value.
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.CameraType);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ControlType);
    }

    public static byte[] SerializeToBytes(StartPvEBattleRequest instance) {
      // ToArray copies exactly the bytes Serialize wrote, and the stream is disposed afterwards.
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// BattleId is always written. Error and Deltas are written only when they are non-null, so a
  /// reader can tell an absent error from an empty one.
  /// </summary>
  public class StartPvEBattleResponse : IProtoBuf {
    public long BattleId { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static StartPvEBattleResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new StartPvEBattleResponse()); }
    public static StartPvEBattleResponse Deserialize(Stream stream, StartPvEBattleResponse instance) { return Read(stream, -1, instance); }

    public static StartPvEBattleResponse Deserialize(byte[] buffer, StartPvEBattleResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static StartPvEBattleResponse Read(Stream stream, long limit, StartPvEBattleResponse instance) {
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
          // The long cast reinterprets all 64 bits, so any long value survives the round trip
          // unchanged.
          instance.BattleId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // Passing the existing Error, if there is one, means a repeated field 2 is read into the
          // same ErrorMessage object instead of a new one.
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

    public static void Serialize(Stream stream, StartPvEBattleResponse instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleId);
      // When Error is null nothing is written for field 2. A reader starting from a fresh instance
      // then leaves its Error null.
      if (instance.Error != null) {
        // 18 is (2 << 3) | 2, field 2 with wire type 2. SerializeLengthDelimited is expected to
        // write the byte length before the nested message.
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        // 26 is (3 << 3) | 2, the length-delimited key for field 3.
        stream.WriteByte(26);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(StartPvEBattleResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// BattleId and Points are always written, even when 0. BattleLog is written only when it has
  /// been set.
  /// </summary>
  public class FinishPvEBattleRequest : IProtoBuf {
    public long BattleId { get; set; }
    public int Points { get; set; }
    public Data.Entities.BattleLogProto BattleLog { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static FinishPvEBattleRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new FinishPvEBattleRequest()); }
    public static FinishPvEBattleRequest Deserialize(Stream stream, FinishPvEBattleRequest instance) { return Read(stream, -1, instance); }

    public static FinishPvEBattleRequest Deserialize(byte[] buffer, FinishPvEBattleRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static FinishPvEBattleRequest Read(Stream stream, long limit, FinishPvEBattleRequest instance) {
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
          instance.BattleId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // Points uses the same low-32-bit cast as the other ints, so a negative score written as
          // a sign-extended varint reads back unchanged.
          instance.Points = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // An existing BattleLog is reused as the target, so reading into a reused request does
          // not drop the object it already holds.
          instance.BattleLog = Data.Entities.BattleLogProto.DeserializeLengthDelimited(stream, instance.BattleLog ?? new Data.Entities.BattleLogProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, FinishPvEBattleRequest instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleId);
      stream.WriteByte(16);
      // Points goes out as a varint under key 16, (2 << 3) | 0. A value of 0 is still written as
      // the two bytes 16 0.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Points);
      // BattleLog is the only optional part of this request. Leaving it null shortens the message
      // to the two scalar fields.
      if (instance.BattleLog != null) {
        stream.WriteByte(26);
        Data.Entities.BattleLogProto.SerializeLengthDelimited(stream, instance.BattleLog);
      }
    }

    public static byte[] SerializeToBytes(FinishPvEBattleRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// All three fields are nested messages. An instance with every field null serializes to zero
  /// bytes, and an empty buffer deserializes to an instance with every field null.
  /// </summary>
  public class FinishPvEBattleResponse : IProtoBuf {
    public Data.Entities.RewardProto Reward { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static FinishPvEBattleResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new FinishPvEBattleResponse()); }
    public static FinishPvEBattleResponse Deserialize(Stream stream, FinishPvEBattleResponse instance) { return Read(stream, -1, instance); }

    public static FinishPvEBattleResponse Deserialize(byte[] buffer, FinishPvEBattleResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static FinishPvEBattleResponse Read(Stream stream, long limit, FinishPvEBattleResponse instance) {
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
          // Reward is read into the current object when one exists, otherwise into a new
          // RewardProto.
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

    public static void Serialize(Stream stream, FinishPvEBattleResponse instance) {
      if (instance.Reward != null) {
        // 10 is (1 << 3) | 2, field 1 length-delimited. In this message, field 1 is a nested
        // message rather than a varint.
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

    public static byte[] SerializeToBytes(FinishPvEBattleResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Both fields are always written. A request with team 0 and no hard currency still serializes as
  /// 8 0 16 0.
  /// </summary>
  public class StartMatchMakingRequest : IProtoBuf {
    public int SelectedTeamId { get; set; }
    public bool UseHardCurrency { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static StartMatchMakingRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new StartMatchMakingRequest()); }
    public static StartMatchMakingRequest Deserialize(Stream stream, StartMatchMakingRequest instance) { return Read(stream, -1, instance); }

    public static StartMatchMakingRequest Deserialize(byte[] buffer, StartMatchMakingRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static StartMatchMakingRequest Read(Stream stream, long limit, StartMatchMakingRequest instance) {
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
          instance.SelectedTeamId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // ReadBool reads a varint and yields a bool, so the flag occupies one value byte on the
          // wire.
          instance.UseHardCurrency = ProtocolParser.ReadBool(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, StartMatchMakingRequest instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.SelectedTeamId);
      stream.WriteByte(16);
      // WriteBool writes the flag as a single varint byte after key 16.
      ProtocolParser.WriteBool(stream, instance.UseHardCurrency);
    }

    public static byte[] SerializeToBytes(StartMatchMakingRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// The ids are nullable, so the response can distinguish an id of 0 from one the server did not
  /// send. Each is written only when it has a value.
  /// </summary>
  public class StartMatchMakingResponse : IProtoBuf {
    public long? OpponentPlayerId { get; set; }
    public int? OpponentTeamId { get; set; }
    public int? BattleConfigId { get; set; }
    public long? BattleId { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static StartMatchMakingResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new StartMatchMakingResponse()); }
    public static StartMatchMakingResponse Deserialize(Stream stream, StartMatchMakingResponse instance) { return Read(stream, -1, instance); }

    public static StartMatchMakingResponse Deserialize(byte[] buffer, StartMatchMakingResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static StartMatchMakingResponse Read(Stream stream, long limit, StartMatchMakingResponse instance) {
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
          // Assigning to the nullable property gives it a value even when the wire value is 0.
          // Only fields missing from the buffer stay null on a fresh instance.
          instance.OpponentPlayerId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.OpponentTeamId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.BattleConfigId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.BattleId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        case 6:
          instance.Deltas = Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, StartMatchMakingResponse instance) {
      // A null OpponentPlayerId writes nothing. Setting it to 0 writes the bytes 8 0, which the
      // reader turns back into a non-null 0.
      if (instance.OpponentPlayerId != null) {
        stream.WriteByte(8);
        // .Value is safe here because the surrounding check has already ruled out null.
        ProtocolParser.WriteUInt64(stream, (ulong)instance.OpponentPlayerId.Value);
      }
      if (instance.OpponentTeamId != null) {
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.OpponentTeamId.Value);
      }
      if (instance.BattleConfigId != null) {
        stream.WriteByte(24);
        // BattleConfigId is sign-extended like the other ints, so -1 would take ten varint bytes
        // after key 24.
        ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleConfigId.Value);
      }
      if (instance.BattleId != null) {
        stream.WriteByte(32);
        // 32 is (4 << 3) | 0, field 4 as a varint, carrying the 64-bit BattleId.
        ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleId.Value);
      }
      if (instance.Error != null) {
        // 42 is (5 << 3) | 2, field 5 length-delimited.
        stream.WriteByte(42);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        // 50 is (6 << 3) | 2, field 6 length-delimited.
        stream.WriteByte(50);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(StartMatchMakingResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// BattleId and Won are always written; BattleLog is written only when set. Won = false still
  /// goes out as the key 16 followed by a zero byte.
  /// </summary>
  public class FinishPvPBattleRequest : IProtoBuf {
    public long BattleId { get; set; }
    public bool Won { get; set; }
    public Data.Entities.BattleLogProto BattleLog { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static FinishPvPBattleRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new FinishPvPBattleRequest()); }
    public static FinishPvPBattleRequest Deserialize(Stream stream, FinishPvPBattleRequest instance) { return Read(stream, -1, instance); }

    public static FinishPvPBattleRequest Deserialize(byte[] buffer, FinishPvPBattleRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static FinishPvPBattleRequest Read(Stream stream, long limit, FinishPvPBattleRequest instance) {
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
          instance.BattleId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // Won is read as a varint bool; the last occurrence of field 2 in the stream determines
          // the final value.
          instance.Won = ProtocolParser.ReadBool(stream);
          continue;
        case 3:
          instance.BattleLog = Data.Entities.BattleLogProto.DeserializeLengthDelimited(stream, instance.BattleLog ?? new Data.Entities.BattleLogProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, FinishPvPBattleRequest instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleId);
      stream.WriteByte(16);
      // WriteBool emits a single varint byte after key 16, (2 << 3) | 0.
      ProtocolParser.WriteBool(stream, instance.Won);
      if (instance.BattleLog != null) {
        stream.WriteByte(26);
        Data.Entities.BattleLogProto.SerializeLengthDelimited(stream, instance.BattleLog);
      }
    }

    public static byte[] SerializeToBytes(FinishPvPBattleRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// All four fields are nested messages, each written only when it is non-null. Their field
  /// numbers run from 1 to 4 in declaration order.
  /// </summary>
  public class FinishPvPBattleResponse : IProtoBuf {
    public Data.PvpBattle.PvPRankProto PlayerRank { get; set; }
    public Data.Entities.RewardProto Reward { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static FinishPvPBattleResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new FinishPvPBattleResponse()); }
    public static FinishPvPBattleResponse Deserialize(Stream stream, FinishPvPBattleResponse instance) { return Read(stream, -1, instance); }

    public static FinishPvPBattleResponse Deserialize(byte[] buffer, FinishPvPBattleResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static FinishPvPBattleResponse Read(Stream stream, long limit, FinishPvPBattleResponse instance) {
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
          // A second field 1 in the same stream reads into the PlayerRank object already created
          // by the first.
          instance.PlayerRank = Data.PvpBattle.PvPRankProto.DeserializeLengthDelimited(stream, instance.PlayerRank ?? new Data.PvpBattle.PvPRankProto());
          continue;
        case 2:
          instance.Reward = Data.Entities.RewardProto.DeserializeLengthDelimited(stream, instance.Reward ?? new Data.Entities.RewardProto());
          continue;
        case 3:
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        case 4:
          instance.Deltas = Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, FinishPvPBattleResponse instance) {
      if (instance.PlayerRank != null) {
        // 10 is (1 << 3) | 2, the length-delimited key for field 1.
        stream.WriteByte(10);
        Data.PvpBattle.PvPRankProto.SerializeLengthDelimited(stream, instance.PlayerRank);
      }
      if (instance.Reward != null) {
        stream.WriteByte(18);
        Data.Entities.RewardProto.SerializeLengthDelimited(stream, instance.Reward);
      }
      if (instance.Error != null) {
        // In this message Error is field 3, so its key is 26. In StartPvEBattleResponse, Error is
        // field 2 with key 18.
        stream.WriteByte(26);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        // 34 is (4 << 3) | 2, field 4 length-delimited.
        stream.WriteByte(34);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(FinishPvPBattleResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// The single enum field is always written, so even the default board type serializes as the two
  /// bytes 8 0.
  /// </summary>
  public class GetPvPLeaderBoardRequest : IProtoBuf {
    public Data.PvpBattle.PvPLeaderBoardType LeaderBoardType { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetPvPLeaderBoardRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetPvPLeaderBoardRequest()); }
    public static GetPvPLeaderBoardRequest Deserialize(Stream stream, GetPvPLeaderBoardRequest instance) { return Read(stream, -1, instance); }

    public static GetPvPLeaderBoardRequest Deserialize(byte[] buffer, GetPvPLeaderBoardRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetPvPLeaderBoardRequest Read(Stream stream, long limit, GetPvPLeaderBoardRequest instance) {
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
          // Any number read here becomes a PvPLeaderBoardType, whether or not the enum defines it.
          instance.LeaderBoardType = (Data.PvpBattle.PvPLeaderBoardType)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetPvPLeaderBoardRequest instance) {
      // The enum value is widened to ulong and written as a varint under key 8.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderBoardType);
    }

    public static byte[] SerializeToBytes(GetPvPLeaderBoardRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Ranks is the only repeated field in these messages. The scalar fields are nullable and the
  /// nested messages are optional, so each is written only when set.
  /// </summary>
  public class GetPvPLeaderBoardResponse : IProtoBuf {
    public Data.PvpBattle.PvPLeaderBoardType? LeaderBoardType { get; set; }
    /// <summary>
    /// Read guarantees Ranks is non-null after deserializing, but an instance built by hand may
    /// still hold null here.
    /// </summary>
    public List<Data.PvpBattle.PvPRankProto> Ranks { get; set; }
    public Data.PvpBattle.PvPRankProto MyRanks { get; set; }
    public Data.PvpBattle.PvPRecordProto MyRecord { get; set; }
    public bool? CanCollectReward { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetPvPLeaderBoardResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetPvPLeaderBoardResponse()); }
    public static GetPvPLeaderBoardResponse Deserialize(Stream stream, GetPvPLeaderBoardResponse instance) { return Read(stream, -1, instance); }

    public static GetPvPLeaderBoardResponse Deserialize(byte[] buffer, GetPvPLeaderBoardResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetPvPLeaderBoardResponse Read(Stream stream, long limit, GetPvPLeaderBoardResponse instance) {
      // Creating the list before the loop lets case 2 call Add directly. If the instance already
      // holds a list, new ranks are appended to its existing entries rather than replacing them.
      if (instance.Ranks == null)
        instance.Ranks = new List<Data.PvpBattle.PvPRankProto>();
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
          instance.LeaderBoardType = (Data.PvpBattle.PvPLeaderBoardType)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // Every occurrence of field 2 adds one new PvPRankProto. Three field-2 entries in the
          // stream therefore become three list elements, in stream order.
          instance.Ranks.Add(Data.PvpBattle.PvPRankProto.DeserializeLengthDelimited(stream, new Data.PvpBattle.PvPRankProto()));
          continue;
        case 3:
          // MyRanks is a single message, not a list: a repeated field 3 is read into the same
          // object, not added as another entry.
          instance.MyRanks = Data.PvpBattle.PvPRankProto.DeserializeLengthDelimited(stream, instance.MyRanks ?? new Data.PvpBattle.PvPRankProto());
          continue;
        case 4:
          instance.MyRecord = Data.PvpBattle.PvPRecordProto.DeserializeLengthDelimited(stream, instance.MyRecord ?? new Data.PvpBattle.PvPRecordProto());
          continue;
        case 5:
          // Assigning to the bool? makes CanCollectReward non-null even when the flag read is
          // false.
          instance.CanCollectReward = ProtocolParser.ReadBool(stream);
          continue;
        case 6:
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetPvPLeaderBoardResponse instance) {
      // The key is written only when the board type has a value; a null type leaves field 1 out
      // entirely.
      if (instance.LeaderBoardType != null) {
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderBoardType.Value);
      }
      // A null list and an empty list both produce no bytes, so after a round trip the reader sees
      // an empty list either way.
      if (instance.Ranks != null) {
        foreach (var element in instance.Ranks) {
          // Each element gets its own key 18, (2 << 3) | 2, followed by its length-delimited body.
          // Two ranks are written as 18, body, 18, body.
          stream.WriteByte(18);
          Data.PvpBattle.PvPRankProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.MyRanks != null) {
        stream.WriteByte(26);
        Data.PvpBattle.PvPRankProto.SerializeLengthDelimited(stream, instance.MyRanks);
      }
      if (instance.MyRecord != null) {
        // 34 is (4 << 3) | 2, the length-delimited key for MyRecord as field 4.
        stream.WriteByte(34);
        Data.PvpBattle.PvPRecordProto.SerializeLengthDelimited(stream, instance.MyRecord);
      }
      if (instance.CanCollectReward != null) {
        // 40 is (5 << 3) | 0, field 5 as a varint. A false flag is still written when the nullable
        // holds a value.
        stream.WriteByte(40);
        ProtocolParser.WriteBool(stream, instance.CanCollectReward.Value);
      }
      if (instance.Error != null) {
        // 50 is (6 << 3) | 2, field 6 length-delimited, carrying the nested ErrorMessage.
        stream.WriteByte(50);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetPvPLeaderBoardResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Both fields are always written. PlayerId 0 and the default board type give the four bytes 8 0
  /// 16 0.
  /// </summary>
  public class GetPvPRecordRequest : IProtoBuf {
    public long PlayerId { get; set; }
    public Data.PvpBattle.PvPLeaderBoardType LeaderBoardType { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetPvPRecordRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetPvPRecordRequest()); }
    public static GetPvPRecordRequest Deserialize(Stream stream, GetPvPRecordRequest instance) { return Read(stream, -1, instance); }

    public static GetPvPRecordRequest Deserialize(byte[] buffer, GetPvPRecordRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetPvPRecordRequest Read(Stream stream, long limit, GetPvPRecordRequest instance) {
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
          // PlayerId is read as a full 64-bit value, so negative ids round-trip unchanged.
          instance.PlayerId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.LeaderBoardType = (Data.PvpBattle.PvPLeaderBoardType)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetPvPRecordRequest instance) {
      stream.WriteByte(8);
      // A negative PlayerId is cast to a huge ulong and written as a ten-byte varint.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
      stream.WriteByte(16);
      // 16 is (2 << 3) | 0, field 2 as a varint, carrying the board type.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderBoardType);
    }

    public static byte[] SerializeToBytes(GetPvPRecordRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Record and Error are optional nested messages. LeaderBoardType is nullable, so each of the
  /// three is written only when present.
  /// </summary>
  public class GetPvPRecordResponse : IProtoBuf {
    public Data.PvpBattle.PvPRecordProto Record { get; set; }
    public Data.PvpBattle.PvPLeaderBoardType? LeaderBoardType { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetPvPRecordResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetPvPRecordResponse()); }
    public static GetPvPRecordResponse Deserialize(Stream stream, GetPvPRecordResponse instance) { return Read(stream, -1, instance); }

    public static GetPvPRecordResponse Deserialize(byte[] buffer, GetPvPRecordResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetPvPRecordResponse Read(Stream stream, long limit, GetPvPRecordResponse instance) {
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
          // An existing Record is reused as the target, so reading into a reused response does not
          // replace that object.
          instance.Record = Data.PvpBattle.PvPRecordProto.DeserializeLengthDelimited(stream, instance.Record ?? new Data.PvpBattle.PvPRecordProto());
          continue;
        case 2:
          // The enum read here is stored in a nullable property, so it becomes non-null even for
          // the value 0.
          instance.LeaderBoardType = (Data.PvpBattle.PvPLeaderBoardType)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetPvPRecordResponse instance) {
      if (instance.Record != null) {
        stream.WriteByte(10);
        Data.PvpBattle.PvPRecordProto.SerializeLengthDelimited(stream, instance.Record);
      }
      // Field 2 is written only when LeaderBoardType has a value. This lets a reader tell a
      // missing type from the enum's zero value.
      if (instance.LeaderBoardType != null) {
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderBoardType.Value);
      }
      if (instance.Error != null) {
        // 26 is (3 << 3) | 2, field 3 length-delimited.
        stream.WriteByte(26);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetPvPRecordResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Both fields are optional nested messages. A response with neither set serializes to an empty
  /// byte array.
  /// </summary>
  public class PaymentReceivedResponse : IProtoBuf {
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PaymentReceivedResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new PaymentReceivedResponse()); }
    public static PaymentReceivedResponse Deserialize(Stream stream, PaymentReceivedResponse instance) { return Read(stream, -1, instance); }

    public static PaymentReceivedResponse Deserialize(byte[] buffer, PaymentReceivedResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static PaymentReceivedResponse Read(Stream stream, long limit, PaymentReceivedResponse instance) {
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
          // Error is field 1 in this message, read under key 10, unlike the other responses where
          // it has a higher field number.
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

    public static void Serialize(Stream stream, PaymentReceivedResponse instance) {
      if (instance.Error != null) {
        // 10 is (1 << 3) | 2, field 1 length-delimited.
        stream.WriteByte(10);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        // 18 is (2 << 3) | 2, field 2 length-delimited, carrying the DeltaUpdateProto.
        stream.WriteByte(18);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    /// <summary>
    /// Returns a new array of exactly the bytes written. With both fields null, that array is
    /// empty.
    /// </summary>
    public static byte[] SerializeToBytes(PaymentReceivedResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }
  #endregion
}

#endregion
