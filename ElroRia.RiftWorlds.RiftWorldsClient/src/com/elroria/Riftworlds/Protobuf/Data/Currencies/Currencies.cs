/*
 * Encodes and decodes three small currency messages in the protocol buffer wire format: a ticket
 * count per config id, amounts at three tiers for one world, and an energy record with amount,
 * limit and next-regen timestamp. All three classes follow the same path. The byte-array
 * Deserialize overloads wrap the buffer in a MemoryStream and call Read with limit -1, so fields
 * are read until the stream ends. DeserializeLengthDelimited first reads a length prefix and
 * bounds Read to that many bytes, which is how an enclosing message reads these as nested fields.
 * Serialize writes every field, SerializeToBytes captures that output as an array, and
 * SerializeLengthDelimited puts the array's length in front of it.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Data.Currencies {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// Counts tickets of one config id. Both members are plain ints with no null state, so Serialize
  /// always emits both, and a decoded message that lacks either field leaves it at 0.
  /// </summary>
  public class TicketProto : IProtoBuf {
    public int ConfigId { get; set; }
    public int Amount { get; set; }

    /// <summary>
    /// Decodes into this same instance. Fields present in the buffer overwrite the current values,
    /// and fields that are absent keep whatever the object already held.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static TicketProto Deserialize(byte[] buffer) { return Deserialize(buffer, new TicketProto()); }
    public static TicketProto Deserialize(Stream stream, TicketProto instance) { return Read(stream, -1, instance); }

    /// <summary>
    /// Wraps the array in a MemoryStream, whose end marks the end of the message because the stream
    /// overload passes limit -1 to Read.
    /// </summary>
    public static TicketProto Deserialize(byte[] buffer, TicketProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Used when a ticket is nested inside another message. Suppose the stream sits at position 20
    /// and the prefix byte is 04: after the prefix is read, Position is 21, so limit becomes 25 and
    /// Read stops there. If a malformed field pushes Position past 25, the check below throws
    /// instead of leaving the parent's reader misaligned.
    /// </summary>
    public static TicketProto DeserializeLengthDelimited(Stream stream, TicketProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    /// <summary>
    /// Loops key by key. With limit -1 the loop ends cleanly at end of stream. With a real limit,
    /// an early end of stream throws EndOfStreamException, because the prefix promised more bytes.
    /// </summary>
    static TicketProto Read(Stream stream, long limit, TicketProto instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        // The key byte already read is handed to ReadKey, so a key longer than one varint byte is
        // completed from the stream.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.ConfigId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // The value is read as 64 bits and truncated to int. An Amount of -1, written as the
          // ten-byte varint FF FF FF FF FF FF FF FF FF 01, comes back as -1 because its low 32
          // bits are all ones.
          instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          // Unknown field numbers are skipped according to their wire type, so extra fields from a
          // sender do not stop the read.
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Keys are precomputed as field × 8 + wire type: 8 is field 1 and 16 is field 2, both varints.
    /// A ticket with ConfigId 3 and Amount 5 encodes as 08 03 10 05.
    /// </summary>
    public static void Serialize(Stream stream, TicketProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ConfigId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
    }

    public static byte[] SerializeToBytes(TicketProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Serializes into a temporary array first, because the length has to be written before the
    /// content. The ticket above becomes 04 08 03 10 05.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, TicketProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Holds three tier amounts for one world. The World enum is field 1 and the amounts are fields 2
  /// to 4, and all four are written on every Serialize.
  /// </summary>
  public class WorldCurrencyProto : IProtoBuf {
    public Data.Gamedata.Worlds World { get; set; }
    public int AmountCommon { get; set; }
    public int AmountRare { get; set; }
    public int AmountEpic { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static WorldCurrencyProto Deserialize(byte[] buffer) { return Deserialize(buffer, new WorldCurrencyProto()); }
    public static WorldCurrencyProto Deserialize(Stream stream, WorldCurrencyProto instance) { return Read(stream, -1, instance); }

    public static WorldCurrencyProto Deserialize(byte[] buffer, WorldCurrencyProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static WorldCurrencyProto DeserializeLengthDelimited(Stream stream, WorldCurrencyProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static WorldCurrencyProto Read(Stream stream, long limit, WorldCurrencyProto instance) {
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
          // The varint is cast straight to the enum, so a value with no named member is kept as a
          // number rather than rejected.
          instance.World = (Data.Gamedata.Worlds)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.AmountCommon = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.AmountRare = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.AmountEpic = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Keys 8, 16, 24 and 32 are fields 1 to 4 as varints. A zero amount still costs two bytes: the
    /// key plus 00.
    /// </summary>
    public static void Serialize(Stream stream, WorldCurrencyProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.World);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AmountCommon);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AmountRare);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.AmountEpic);
    }

    public static byte[] SerializeToBytes(WorldCurrencyProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, WorldCurrencyProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Reports one kind of energy: a Type enum plus current Amount, Limit and TimestampNextRegen.
  /// PlayerProto holds two instances of this class, which are told apart only by the field they
  /// occupy there.
  /// </summary>
  public class PlayEnergyProto : IProtoBuf {
    public Data.Gamedata.EnergyTypes Type { get; set; }
    public int Amount { get; set; }
    public int Limit { get; set; }
    public int TimestampNextRegen { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PlayEnergyProto Deserialize(byte[] buffer) { return Deserialize(buffer, new PlayEnergyProto()); }
    public static PlayEnergyProto Deserialize(Stream stream, PlayEnergyProto instance) { return Read(stream, -1, instance); }

    public static PlayEnergyProto Deserialize(byte[] buffer, PlayEnergyProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static PlayEnergyProto DeserializeLengthDelimited(Stream stream, PlayEnergyProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static PlayEnergyProto Read(Stream stream, long limit, PlayEnergyProto instance) {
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
          instance.Type = (Data.Gamedata.EnergyTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.Limit = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          // TimestampNextRegen is an int, so it goes through the same 64-bit read and int
          // truncation as the counts.
          instance.TimestampNextRegen = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Writes all four fields unconditionally. An energy record with every value 0 still encodes to
    /// eight bytes: 08 00 10 00 18 00 20 00.
    /// </summary>
    public static void Serialize(Stream stream, PlayEnergyProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Limit);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.TimestampNextRegen);
    }

    public static byte[] SerializeToBytes(PlayEnergyProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, PlayEnergyProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  #endregion
}

#endregion
