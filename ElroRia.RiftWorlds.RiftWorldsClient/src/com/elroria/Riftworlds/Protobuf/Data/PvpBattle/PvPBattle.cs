/*
 * Defines two protobuf messages for PvP ranking data, a leaderboard entry and a player's record,
 * each serialized by static methods that read and write fields on a stream. Both also offer
 * length-delimited variants so they can be embedded inside another message. The writer serializes
 * to a temporary buffer to learn its size, then writes that size followed by the bytes. The reader
 * turns the size into an absolute stream position that bounds the shared Read loop. The instance
 * methods ToObject and ToBytes route through the same static code.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.IO;
  #endregion

  #region Messages
  public class PvPRankProto : IProtoBuf {
    public int Rank { get; set; }
    public long PlayerId { get; set; }
    public string Name { get; set; }
    public PvPLeagues League { get; set; }
    public int Score { get; set; }
    public int LeaderHeroConfigId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PvPRankProto Deserialize(byte[] buffer) { return Deserialize(buffer, new PvPRankProto()); }
    public static PvPRankProto Deserialize(Stream stream, PvPRankProto instance) { return Read(stream, -1, instance); }

    public static PvPRankProto Deserialize(byte[] buffer, PvPRankProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads a 32-bit varint length and adds the current position to get an absolute end; for
    /// example, length 12 at position 40 gives a limit of 52. Read stops once Position reaches 52,
    /// but if a field straddles the end, Position lands beyond it and the check below throws.
    /// </summary>
    public static PvPRankProto DeserializeLengthDelimited(Stream stream, PvPRankProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static PvPRankProto Read(Stream stream, long limit, PvPRankProto instance) {
      // Position is only evaluated when a limit is set, because the limit < 0 test short-circuits,
      // so unbounded reads from Deserialize never query it.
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
          // PlayerId uses all 64 bits of the varint, so the cast back to long preserves negative
          // values and the full range.
          instance.PlayerId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // Name uses wire type 2: a length followed by the string bytes. A message without field
          // 3 leaves Name as it was, which is null on a new instance.
          instance.Name = ProtocolParser.ReadString(stream);
          continue;
        case 4:
          // The number is cast straight to PvPLeagues without checking that it names a defined
          // member, so an unrecognized league number is kept as an unnamed enum value.
          instance.League = (PvPLeagues)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          instance.Score = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 6:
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
    /// Key bytes 8, 16, 32, 40 and 48 are fields 1, 2, 4, 5 and 6 with wire type 0, and 26 is field
    /// 3 with wire type 2. Name is skipped when null, so a reader sees a null name and an absent
    /// name the same way.
    /// </summary>
    public static void Serialize(Stream stream, PvPRankProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Rank);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
      if (instance.Name != null) {
        stream.WriteByte(26);
        ProtocolParser.WriteString(stream, instance.Name);
      }
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.League);
      stream.WriteByte(40);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Score);
      stream.WriteByte(48);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderHeroConfigId);
    }

    public static byte[] SerializeToBytes(PvPRankProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// The body is built first because its byte count has to be written ahead of it, so the message
    /// is encoded once into a temporary array.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, PvPRankProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  public class PvPRecordProto : IProtoBuf {
    public int HighestRank { get; set; }
    public int WinCount { get; set; }
    public int WinStreak { get; set; }
    public int HighestStreak { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PvPRecordProto Deserialize(byte[] buffer) { return Deserialize(buffer, new PvPRecordProto()); }
    public static PvPRecordProto Deserialize(Stream stream, PvPRecordProto instance) { return Read(stream, -1, instance); }

    public static PvPRecordProto Deserialize(byte[] buffer, PvPRecordProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Same bounded read as in PvPRankProto. A zero length makes the limit equal to Position, so
    /// Read does nothing and the instance is returned unchanged.
    /// </summary>
    public static PvPRecordProto DeserializeLengthDelimited(Stream stream, PvPRecordProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static PvPRecordProto Read(Stream stream, long limit, PvPRecordProto instance) {
      // Reads the four counters as varints; any counter not present in the bytes keeps its
      // existing value.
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
          instance.HighestRank = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.WinCount = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.WinStreak = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.HighestStreak = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Writes all four counters unconditionally with keys 8 to 32. A record of HighestRank 3,
    /// WinCount 10, WinStreak 2 and HighestStreak 5 becomes 08 03 10 0A 18 02 20 05.
    /// </summary>
    public static void Serialize(Stream stream, PvPRecordProto instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.HighestRank);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.WinCount);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.WinStreak);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.HighestStreak);
    }

    public static byte[] SerializeToBytes(PvPRecordProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// For the four-counter example above the body is 8 bytes, so the output is the prefix 08
    /// followed by those 8 bytes.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, PvPRecordProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  #endregion
}

#endregion
