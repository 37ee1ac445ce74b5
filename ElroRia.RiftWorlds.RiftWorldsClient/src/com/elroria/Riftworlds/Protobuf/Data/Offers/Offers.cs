/*
 * Defines three protobuf message classes for offer responses. Each converts between its properties
 * and a byte stream through a matching pair of static Read and Serialize methods. The byte-array
 * entry points wrap the data in a MemoryStream and call these, and the instance methods ToObject
 * and ToBytes route to the same code, so a caller holding only an IProtoBuf can round-trip any of
 * them. AsyncPrimeDayRewardsResponse nests a RewardProto, which it reads and writes through that
 * type's length-delimited methods. The classes share no state, and each call works only on the
 * stream and instance passed in.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Data.Offers {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.IO;
  #endregion

  #region Messages
  public class PrimeOfferResponseMsg : IProtoBuf {
    public int RemainingTime { get; set; }
    public int BonusPremium { get; set; }

    /// <summary>
    /// Fills this object rather than a new one, so any property the buffer does not carry keeps its
    /// current value; the returned reference is this same object.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PrimeOfferResponseMsg Deserialize(byte[] buffer) { return Deserialize(buffer, new PrimeOfferResponseMsg()); }
    public static PrimeOfferResponseMsg Deserialize(Stream stream, PrimeOfferResponseMsg instance) { return Read(stream, -1, instance); }

    public static PrimeOfferResponseMsg Deserialize(byte[] buffer, PrimeOfferResponseMsg instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// With a limit of -1 the loop runs until ReadByte reports end of stream, and that counts as a
    /// normal finish. With a limit set, reaching end of stream before the limit means the data was
    /// cut short, so it throws. Fields may arrive in any order, and a repeated field number
    /// overwrites the earlier value.
    /// </summary>
    static PrimeOfferResponseMsg Read(Stream stream, long limit, PrimeOfferResponseMsg instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        // Field number 0 never appears in a valid key, so seeing it means the reader has lost its
        // place in the bytes.
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // The varint is read as 64 bits and narrowed to its low 32, so a negative value written
          // sign-extended to 64 bits comes back unchanged; for example, -1 returns as -1.
          instance.RemainingTime = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.BonusPremium = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          // An unknown field is consumed according to its wire type, so the next key is read from
          // the correct position.
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Every int property is written even when zero, in ascending field order. Each key byte is the
    /// field number times 8 plus wire type 0, so 8 is field 1 and 16 is field 2. For RemainingTime
    /// 300 and BonusPremium 0 the output is 08 AC 02 10 00.
    /// </summary>
    public static void Serialize(Stream stream, PrimeOfferResponseMsg instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RemainingTime);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BonusPremium);
    }

    /// <summary>
    /// Buffers the whole message in a MemoryStream and returns a copy of its contents, with no
    /// length prefix added.
    /// </summary>
    public static byte[] SerializeToBytes(PrimeOfferResponseMsg instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  public class AsyncPrimeDayResponse : IProtoBuf {
    public int ConfigId { get; set; }
    public int RemainingTime { get; set; }
    public int ReceivedCount { get; set; }
    public int BoughtHC { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static AsyncPrimeDayResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new AsyncPrimeDayResponse()); }
    public static AsyncPrimeDayResponse Deserialize(Stream stream, AsyncPrimeDayResponse instance) { return Read(stream, -1, instance); }

    public static AsyncPrimeDayResponse Deserialize(byte[] buffer, AsyncPrimeDayResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads fields 1 to 4 the same way as PrimeOfferResponseMsg. Any field that is absent keeps
    /// whatever the passed instance already held, which is zero for a new object.
    /// </summary>
    static AsyncPrimeDayResponse Read(Stream stream, long limit, AsyncPrimeDayResponse instance) {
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
          instance.RemainingTime = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.ReceivedCount = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.BoughtHC = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, AsyncPrimeDayResponse instance) {
      // Keys 8, 16, 24 and 32 are fields 1 to 4 with wire type 0, and all four are written
      // unconditionally.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ConfigId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RemainingTime);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ReceivedCount);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BoughtHC);
    }

    public static byte[] SerializeToBytes(AsyncPrimeDayResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  public class AsyncPrimeDayRewardsResponse : IProtoBuf {
    public int ConfigId { get; set; }
    public int RemainingTime { get; set; }
    public int ReceivedCount { get; set; }
    public int BoughtHC { get; set; }
    public Data.Entities.RewardProto Reward { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static AsyncPrimeDayRewardsResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new AsyncPrimeDayRewardsResponse()); }
    public static AsyncPrimeDayRewardsResponse Deserialize(Stream stream, AsyncPrimeDayRewardsResponse instance) { return Read(stream, -1, instance); }

    public static AsyncPrimeDayRewardsResponse Deserialize(byte[] buffer, AsyncPrimeDayRewardsResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// The same loop as the other messages, plus field 5, which holds a nested message rather than
    /// a varint.
    /// </summary>
    static AsyncPrimeDayRewardsResponse Read(Stream stream, long limit, AsyncPrimeDayRewardsResponse instance) {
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
          instance.RemainingTime = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.ReceivedCount = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.BoughtHC = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          // An existing RewardProto is merged into, so two field-5 entries combine rather than
          // replace each other; a new one is created only when Reward is null. The nested length
          // prefix bounds how far the inner read may go.
          instance.Reward = Data.Entities.RewardProto.DeserializeLengthDelimited(stream, instance.Reward ?? new Data.Entities.RewardProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, AsyncPrimeDayRewardsResponse instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ConfigId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RemainingTime);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ReceivedCount);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BoughtHC);
      // Reward is optional. When it is null, no field 5 is written, and a reader deserializing
      // into an existing instance keeps its own Reward untouched. Key 42 is field 5 (5 × 8 = 40)
      // plus wire type 2, length-delimited.
      if (instance.Reward != null) {
        stream.WriteByte(42);
        Data.Entities.RewardProto.SerializeLengthDelimited(stream, instance.Reward);
      }
    }

    /// <summary>
    /// Produces the bare message body; the nested Reward carries its own length prefix inside it.
    /// </summary>
    public static byte[] SerializeToBytes(AsyncPrimeDayRewardsResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }
  #endregion
}

#endregion
