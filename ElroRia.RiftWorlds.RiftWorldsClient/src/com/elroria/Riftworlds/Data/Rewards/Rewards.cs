/*
 * Holds request and response messages for collecting rewards and chests, unlocking chests, buying
 * shop packages, and buying from, unlocking slots in and refreshing the in-game store. Each class
 * encodes itself: ToBytes calls SerializeToBytes, which runs Serialize over a MemoryStream.
 * ToObject and the static Deserialize overloads all end in the private Read loop. Read fills the
 * instance it is given without clearing it, so scalars are overwritten, lists are appended to and
 * nested messages are merged into objects already present. Responses nest shared Error and Deltas
 * messages through their length-delimited readers and writers.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Data.Rewards {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.Collections.Generic;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// Asks to collect reward entries by id. The ids travel as repeated field 1, unpacked, so [5, 7]
  /// is written as the bytes 08 05 08 07.
  /// </summary>
  public class CollectRewardRequest : IProtoBuf {
    /// <summary>
    /// Read creates this list when it is null and appends to it, so it is never null after
    /// Deserialize. A null or empty list serializes to zero bytes.
    /// </summary>
    public List<int> EntryIds { get; set; }

    /// <summary>
    /// Decodes into this object and returns it, so ids already in EntryIds stay and the decoded
    /// ones follow them.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    /// <summary>
    /// Starts from a fresh instance, so the result holds only what the buffer contains.
    /// </summary>
    public static CollectRewardRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new CollectRewardRequest()); }
    /// <summary>
    /// A limit of -1 makes Read consume the stream until ReadByte reports its end.
    /// </summary>
    public static CollectRewardRequest Deserialize(Stream stream, CollectRewardRequest instance) { return Read(stream, -1, instance); }

    /// <summary>
    /// The MemoryStream covers the whole buffer from position 0 and is disposed once Read returns.
    /// An empty buffer yields the instance unchanged.
    /// </summary>
    public static CollectRewardRequest Deserialize(byte[] buffer, CollectRewardRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// With a non-negative limit the loop would stop at that stream position and throw
    /// EndOfStreamException if the bytes ran out first. With -1, running out of bytes is the normal
    /// end of the message.
    /// </summary>
    static CollectRewardRequest Read(Stream stream, long limit, CollectRewardRequest instance) {
      if (instance.EntryIds == null)
        instance.EntryIds = new List<int>();
      // Read is called only from Deserialize with -1 here, so this condition is always true and
      // only the break below ends the loop.
      while (limit < 0 || stream.Position < limit) {
        // Each pass starts at a field key. ReadByte returns -1 only when no byte is left, which
        // between fields means the message is complete.
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        // The first key byte was already consumed by the end check, so it is handed to ReadKey
        // rather than read again.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        // Field number 0 is not allowed in protobuf, so it means the bytes are misaligned or
        // corrupt. The exception leaves the instance holding whatever fields were read before it.
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // Each occurrence of field 1 adds one id. The cast keeps the low 32 bits, so a negative
          // id written sign-extended comes back unchanged: -1 goes to 0xFFFFFFFFFFFFFFFF and back
          // to -1.
          instance.EntryIds.Add((int)ProtocolParser.ReadUInt64(stream));
          continue;
        default:
          // Fields this class does not know are read past and dropped, so a message decoded and
          // encoded again loses them.
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      // The instance passed in is returned, so the Deserialize overloads that take an instance
      // hand back that same object.
      return instance;
    }

    public static void Serialize(Stream stream, CollectRewardRequest instance) {
      if (instance.EntryIds != null) {
        foreach (var element in instance.EntryIds) {
          // 8 is the key for field 1 with the varint wire type: (1 << 3) | 0.
          stream.WriteByte(8);
          // Widening the int to ulong sign-extends it, so negative ids take ten bytes while 0 to
          // 127 take one.
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(CollectRewardRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        // ToArray copies only the bytes written, so the result is exactly Serialize's output. A
        // null list gives an empty array.
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Answers CollectRewardRequest with the granted rewards, an error message and a delta update at
  /// fields 1, 2 and 3.
  /// </summary>
  public class CollectRewardResponse : IProtoBuf {
    public List<Protobuf.Data.Entities.RewardInboxEntryProto> Rewards { get; set; }
    public Protobuf.ErrorMessage Error { get; set; }
    public Protobuf.Data.Entities.DeltaUpdateProto Deltas { get; set; }

    /// <summary>
    /// Decoding into this keeps rewards already in the list and appends the new ones after them.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static CollectRewardResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new CollectRewardResponse()); }
    public static CollectRewardResponse Deserialize(Stream stream, CollectRewardResponse instance) { return Read(stream, -1, instance); }

    public static CollectRewardResponse Deserialize(byte[] buffer, CollectRewardResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static CollectRewardResponse Read(Stream stream, long limit, CollectRewardResponse instance) {
      // The list is created before the loop, so callers can read Rewards without a null check
      // after Deserialize.
      if (instance.Rewards == null)
        instance.Rewards = new List<Protobuf.Data.Entities.RewardInboxEntryProto>();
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
          // Every field 1 builds a new entry rather than merging into an existing one. Repeated
          // entries become separate list items in arrival order.
          instance.Rewards.Add(Protobuf.Data.Entities.RewardInboxEntryProto.DeserializeLengthDelimited(stream, new Protobuf.Data.Entities.RewardInboxEntryProto()));
          continue;
        case 2:
          // A second field 2 is merged into the first Error object through ?? instead of replacing
          // it. The same holds for an Error already set on an instance passed to Deserialize.
          instance.Error = Protobuf.ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new Protobuf.ErrorMessage());
          continue;
        case 3:
          // Deltas follows the same merge rule as Error.
          instance.Deltas = Protobuf.Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Protobuf.Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, CollectRewardResponse instance) {
      if (instance.Rewards != null) {
        foreach (var element in instance.Rewards) {
          // 10 is field 1 with the length-delimited wire type, (1 << 3) | 2. Each entry's bytes
          // are therefore preceded by their length.
          stream.WriteByte(10);
          Protobuf.Data.Entities.RewardInboxEntryProto.SerializeLengthDelimited(stream, element);
        }
      }
      // A null nested message is left out entirely, so a response without an error writes no key
      // 18.
      if (instance.Error != null) {
        // 18 is (2 << 3) | 2, and the 26 used for Deltas is (3 << 3) | 2.
        stream.WriteByte(18);
        Protobuf.ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(26);
        Protobuf.Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(CollectRewardResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Asks to buy one shop package by its id.
  /// </summary>
  public class BuyIngameShopPackageRequest : IProtoBuf {
    /// <summary>
    /// This is not nullable, so it is always written. The default 0 still produces 08 00, and 300
    /// becomes 08 AC 02.
    /// </summary>
    public int PackageId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static BuyIngameShopPackageRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new BuyIngameShopPackageRequest()); }
    public static BuyIngameShopPackageRequest Deserialize(Stream stream, BuyIngameShopPackageRequest instance) { return Read(stream, -1, instance); }

    public static BuyIngameShopPackageRequest Deserialize(byte[] buffer, BuyIngameShopPackageRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// PackageId has no null state, so a buffer without field 1 leaves its previous value, which is
    /// 0 on a fresh instance.
    /// </summary>
    static BuyIngameShopPackageRequest Read(Stream stream, long limit, BuyIngameShopPackageRequest instance) {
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
          // A repeated field 1 overwrites the earlier value, so the last one in the stream wins.
          instance.PackageId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, BuyIngameShopPackageRequest instance) {
      // Written unconditionally, unlike the nullable PackageId in the response.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.PackageId);
    }

    public static byte[] SerializeToBytes(BuyIngameShopPackageRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Answers the package purchase, echoing the package id when the sender sets it.
  /// </summary>
  public class BuyIngameShopPackageResponse : IProtoBuf {
    /// <summary>
    /// Stays null when field 1 is absent, which lets callers tell a missing id from 0. On a reused
    /// instance an absent field leaves the old value in place.
    /// </summary>
    public int? PackageId { get; set; }
    public Protobuf.ErrorMessage Error { get; set; }
    public Protobuf.Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static BuyIngameShopPackageResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new BuyIngameShopPackageResponse()); }
    public static BuyIngameShopPackageResponse Deserialize(Stream stream, BuyIngameShopPackageResponse instance) { return Read(stream, -1, instance); }

    public static BuyIngameShopPackageResponse Deserialize(byte[] buffer, BuyIngameShopPackageResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static BuyIngameShopPackageResponse Read(Stream stream, long limit, BuyIngameShopPackageResponse instance) {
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
          // The int converts implicitly to int?, so any value read here, 0 included, makes
          // PackageId non-null.
          instance.PackageId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Error = Protobuf.ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new Protobuf.ErrorMessage());
          continue;
        case 3:
          instance.Deltas = Protobuf.Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Protobuf.Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, BuyIngameShopPackageResponse instance) {
      // Only a set value is written, and a set 0 still gives 08 00.
      if (instance.PackageId != null) {
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.PackageId.Value);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        Protobuf.ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(26);
        Protobuf.Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(BuyIngameShopPackageResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Asks to collect a chest, optionally by entry id, with the chest type and whether and how much
  /// hard currency is spent.
  /// </summary>
  public class CollectChestRequest : IProtoBuf {
    /// <summary>
    /// This is the only optional field in the message. ChestType, UseHardCurrency and
    /// HardCurrencyAmount are written even at their defaults.
    /// </summary>
    public int? EntryId { get; set; }
    public Protobuf.Data.Gamedata.ChestTypes ChestType { get; set; }
    public bool UseHardCurrency { get; set; }
    public int HardCurrencyAmount { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static CollectChestRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new CollectChestRequest()); }
    public static CollectChestRequest Deserialize(Stream stream, CollectChestRequest instance) { return Read(stream, -1, instance); }

    public static CollectChestRequest Deserialize(byte[] buffer, CollectChestRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// On a fresh instance, a buffer missing fields 2 to 4 leaves ChestType at 0, UseHardCurrency
    /// false and HardCurrencyAmount 0, indistinguishable from sent defaults.
    /// </summary>
    static CollectChestRequest Read(Stream stream, long limit, CollectChestRequest instance) {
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
          // The enum cast keeps whatever number arrives, whether or not ChestTypes names it.
          instance.ChestType = (Protobuf.Data.Gamedata.ChestTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.UseHardCurrency = ProtocolParser.ReadBool(stream);
          continue;
        case 4:
          // Uses the same truncating cast as the other ints, so any int value round-trips.
          instance.HardCurrencyAmount = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// With EntryId null and every other field at its default, the output is 10 00 18 00 20 00:
    /// keys 16, 24 and 32 each followed by a zero.
    /// </summary>
    public static void Serialize(Stream stream, CollectChestRequest instance) {
      if (instance.EntryId != null) {
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.EntryId.Value);
      }
      // 16 is (2 << 3) | 0, the varint key for field 2. The 24 and 32 below are fields 3 and 4.
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ChestType);
      stream.WriteByte(24);
      ProtocolParser.WriteBool(stream, instance.UseHardCurrency);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.HardCurrencyAmount);
    }

    public static byte[] SerializeToBytes(CollectChestRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Answers a chest collection with the reward given, an error and a delta update.
  /// </summary>
  public class CollectChestResponse : IProtoBuf {
    public Protobuf.Data.Entities.RewardProto Reward { get; set; }
    public Protobuf.ErrorMessage Error { get; set; }
    public Protobuf.Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static CollectChestResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new CollectChestResponse()); }
    public static CollectChestResponse Deserialize(Stream stream, CollectChestResponse instance) { return Read(stream, -1, instance); }

    public static CollectChestResponse Deserialize(byte[] buffer, CollectChestResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Nothing is reset before reading, so a reused instance keeps any Reward, Error or Deltas the
    /// new bytes do not contain.
    /// </summary>
    static CollectChestResponse Read(Stream stream, long limit, CollectChestResponse instance) {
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
          // Reward is merged like Error and Deltas, reusing an object already on the instance.
          instance.Reward = Protobuf.Data.Entities.RewardProto.DeserializeLengthDelimited(stream, instance.Reward ?? new Protobuf.Data.Entities.RewardProto());
          continue;
        case 2:
          instance.Error = Protobuf.ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new Protobuf.ErrorMessage());
          continue;
        case 3:
          instance.Deltas = Protobuf.Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Protobuf.Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, CollectChestResponse instance) {
      // Each nested message is written only when present, in field order 1, 2, 3.
      if (instance.Reward != null) {
        stream.WriteByte(10);
        Protobuf.Data.Entities.RewardProto.SerializeLengthDelimited(stream, instance.Reward);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        Protobuf.ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(26);
        Protobuf.Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(CollectChestResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Asks to unlock one chest entry. Unlike CollectChestRequest, the entry id here has no null
  /// state and is always written.
  /// </summary>
  public class UnlockChestRequest : IProtoBuf {
    public int EntryId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static UnlockChestRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new UnlockChestRequest()); }
    public static UnlockChestRequest Deserialize(Stream stream, UnlockChestRequest instance) { return Read(stream, -1, instance); }

    public static UnlockChestRequest Deserialize(byte[] buffer, UnlockChestRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// EntryId changes only when field 1 appears; otherwise it keeps its previous value.
    /// </summary>
    static UnlockChestRequest Read(Stream stream, long limit, UnlockChestRequest instance) {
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
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, UnlockChestRequest instance) {
      // An EntryId of 0 is still sent as 08 00, since there is no null state that would leave it
      // out.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.EntryId);
    }

    public static byte[] SerializeToBytes(UnlockChestRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Carries only an error and a delta update, so these take field numbers 1 and 2 here, not 2 and
  /// 3 as in responses with a payload field.
  /// </summary>
  public class UnlockChestResponse : IProtoBuf {
    public Protobuf.ErrorMessage Error { get; set; }
    public Protobuf.Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static UnlockChestResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new UnlockChestResponse()); }
    public static UnlockChestResponse Deserialize(Stream stream, UnlockChestResponse instance) { return Read(stream, -1, instance); }

    public static UnlockChestResponse Deserialize(byte[] buffer, UnlockChestResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static UnlockChestResponse Read(Stream stream, long limit, UnlockChestResponse instance) {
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
          instance.Error = Protobuf.ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new Protobuf.ErrorMessage());
          continue;
        case 2:
          instance.Deltas = Protobuf.Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Protobuf.Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, UnlockChestResponse instance) {
      if (instance.Error != null) {
        // Key 10 is Error at field 1, and the 18 below is Deltas at field 2. These are not the 18
        // and 26 other responses use for the same properties.
        stream.WriteByte(10);
        Protobuf.ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(18);
        Protobuf.Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(UnlockChestResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// A request without fields: Serialize writes nothing, so SerializeToBytes returns an empty
  /// array, and reading only checks and skips keys.
  /// </summary>
  public class GetIngameStoreRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetIngameStoreRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetIngameStoreRequest()); }
    public static GetIngameStoreRequest Deserialize(Stream stream, GetIngameStoreRequest instance) { return Read(stream, -1, instance); }

    public static GetIngameStoreRequest Deserialize(byte[] buffer, GetIngameStoreRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Every key is skipped except field 0, which still throws, so even this empty message rejects
    /// a misaligned stream.
    /// </summary>
    static GetIngameStoreRequest Read(Stream stream, long limit, GetIngameStoreRequest instance) {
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

    /// <summary>
    /// Writes no bytes, and an empty byte sequence is a valid protobuf message.
    /// </summary>
    public static void Serialize(Stream stream, GetIngameStoreRequest instance) {
    }

    public static byte[] SerializeToBytes(GetIngameStoreRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Answers with the store contents at field 1 and an error at field 2. It carries no delta
  /// update.
  /// </summary>
  public class GetIngameStoreResponse : IProtoBuf {
    public Protobuf.Data.Entities.IngameStoreProto Store { get; set; }
    public Protobuf.ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetIngameStoreResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetIngameStoreResponse()); }
    public static GetIngameStoreResponse Deserialize(Stream stream, GetIngameStoreResponse instance) { return Read(stream, -1, instance); }

    public static GetIngameStoreResponse Deserialize(byte[] buffer, GetIngameStoreResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetIngameStoreResponse Read(Stream stream, long limit, GetIngameStoreResponse instance) {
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
          // Read into the existing IngameStoreProto when the instance already has one, rather than
          // into a fresh object.
          instance.Store = Protobuf.Data.Entities.IngameStoreProto.DeserializeLengthDelimited(stream, instance.Store ?? new Protobuf.Data.Entities.IngameStoreProto());
          continue;
        case 2:
          instance.Error = Protobuf.ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new Protobuf.ErrorMessage());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetIngameStoreResponse instance) {
      // Store and Error are independent: both, one or neither may be written.
      if (instance.Store != null) {
        stream.WriteByte(10);
        Protobuf.Data.Entities.IngameStoreProto.SerializeLengthDelimited(stream, instance.Store);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        Protobuf.ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetIngameStoreResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Asks to buy the store item in one slot, given by the slot number.
  /// </summary>
  public class BuyIngameStoreItemRequest : IProtoBuf {
    /// <summary>
    /// Always written, so slot 0 is sent as 08 00 rather than left out.
    /// </summary>
    public int Slot { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static BuyIngameStoreItemRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new BuyIngameStoreItemRequest()); }
    public static BuyIngameStoreItemRequest Deserialize(Stream stream, BuyIngameStoreItemRequest instance) { return Read(stream, -1, instance); }

    public static BuyIngameStoreItemRequest Deserialize(byte[] buffer, BuyIngameStoreItemRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static BuyIngameStoreItemRequest Read(Stream stream, long limit, BuyIngameStoreItemRequest instance) {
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
          // If field 1 repeats, the last occurrence wins.
          instance.Slot = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, BuyIngameStoreItemRequest instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Slot);
    }

    public static byte[] SerializeToBytes(BuyIngameStoreItemRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Answers a store purchase, with the slot echoed back when set.
  /// </summary>
  public class BuyIngameStoreItemResponse : IProtoBuf {
    public int? Slot { get; set; }
    public Protobuf.ErrorMessage Error { get; set; }
    public Protobuf.Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static BuyIngameStoreItemResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new BuyIngameStoreItemResponse()); }
    public static BuyIngameStoreItemResponse Deserialize(Stream stream, BuyIngameStoreItemResponse instance) { return Read(stream, -1, instance); }

    public static BuyIngameStoreItemResponse Deserialize(byte[] buffer, BuyIngameStoreItemResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Slot is nullable here, so its absence stays visible after reading, unlike in the request.
    /// </summary>
    static BuyIngameStoreItemResponse Read(Stream stream, long limit, BuyIngameStoreItemResponse instance) {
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
          // Any value read, 0 included, makes Slot non-null. If the field is absent, Slot stays
          // null on a fresh instance.
          instance.Slot = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Error = Protobuf.ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new Protobuf.ErrorMessage());
          continue;
        case 3:
          instance.Deltas = Protobuf.Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Protobuf.Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, BuyIngameStoreItemResponse instance) {
      // Skips the key when Slot is null, so a null slot and a missing field look the same on the
      // wire.
      if (instance.Slot != null) {
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.Slot.Value);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        Protobuf.ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(26);
        Protobuf.Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(BuyIngameStoreItemResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Asks to unlock one store slot, with the same layout as BuyIngameStoreItemRequest: a single
  /// slot at field 1.
  /// </summary>
  public class UnlockIngameStoreSlotRequest : IProtoBuf {
    public int Slot { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static UnlockIngameStoreSlotRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new UnlockIngameStoreSlotRequest()); }
    public static UnlockIngameStoreSlotRequest Deserialize(Stream stream, UnlockIngameStoreSlotRequest instance) { return Read(stream, -1, instance); }

    public static UnlockIngameStoreSlotRequest Deserialize(byte[] buffer, UnlockIngameStoreSlotRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static UnlockIngameStoreSlotRequest Read(Stream stream, long limit, UnlockIngameStoreSlotRequest instance) {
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
          instance.Slot = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, UnlockIngameStoreSlotRequest instance) {
      // Written unconditionally with key 8. A negative slot would take ten bytes because of sign
      // extension.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Slot);
    }

    public static byte[] SerializeToBytes(UnlockIngameStoreSlotRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Answers a slot unlock with the same layout as BuyIngameStoreItemResponse: slot, error and
  /// delta update at fields 1 to 3.
  /// </summary>
  public class UnlockIngameStoreSlotResponse : IProtoBuf {
    public int? Slot { get; set; }
    public Protobuf.ErrorMessage Error { get; set; }
    public Protobuf.Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static UnlockIngameStoreSlotResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new UnlockIngameStoreSlotResponse()); }
    public static UnlockIngameStoreSlotResponse Deserialize(Stream stream, UnlockIngameStoreSlotResponse instance) { return Read(stream, -1, instance); }

    public static UnlockIngameStoreSlotResponse Deserialize(byte[] buffer, UnlockIngameStoreSlotResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static UnlockIngameStoreSlotResponse Read(Stream stream, long limit, UnlockIngameStoreSlotResponse instance) {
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
          // Assigning the int makes Slot non-null even for 0.
          instance.Slot = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Error = Protobuf.ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new Protobuf.ErrorMessage());
          continue;
        case 3:
          instance.Deltas = Protobuf.Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Protobuf.Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, UnlockIngameStoreSlotResponse instance) {
      // Writes follow field numbers 1, 2, 3, matching the key bytes 8, 18 and 26.
      if (instance.Slot != null) {
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.Slot.Value);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        Protobuf.ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(26);
        Protobuf.Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(UnlockIngameStoreSlotResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Another field-less request, so its encoded form is empty, like GetIngameStoreRequest.
  /// </summary>
  public class RefreshIngameStoreRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RefreshIngameStoreRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new RefreshIngameStoreRequest()); }
    public static RefreshIngameStoreRequest Deserialize(Stream stream, RefreshIngameStoreRequest instance) { return Read(stream, -1, instance); }

    public static RefreshIngameStoreRequest Deserialize(byte[] buffer, RefreshIngameStoreRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Only field 0 is rejected. Any other key is skipped, so extra fields from a peer are ignored.
    /// </summary>
    static RefreshIngameStoreRequest Read(Stream stream, long limit, RefreshIngameStoreRequest instance) {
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

    public static void Serialize(Stream stream, RefreshIngameStoreRequest instance) {
    }

    public static byte[] SerializeToBytes(RefreshIngameStoreRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Answers a store refresh with only an error and a delta update at fields 1 and 2, the same
  /// layout as UnlockChestResponse.
  /// </summary>
  public class RefreshIngameStoreResponse : IProtoBuf {
    public Protobuf.ErrorMessage Error { get; set; }
    public Protobuf.Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RefreshIngameStoreResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new RefreshIngameStoreResponse()); }
    public static RefreshIngameStoreResponse Deserialize(Stream stream, RefreshIngameStoreResponse instance) { return Read(stream, -1, instance); }

    public static RefreshIngameStoreResponse Deserialize(byte[] buffer, RefreshIngameStoreResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static RefreshIngameStoreResponse Read(Stream stream, long limit, RefreshIngameStoreResponse instance) {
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
          // Merges into an Error already on the instance, as the other responses do.
          instance.Error = Protobuf.ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new Protobuf.ErrorMessage());
          continue;
        case 2:
          instance.Deltas = Protobuf.Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Protobuf.Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, RefreshIngameStoreResponse instance) {
      // Keys 10 and 18 here mean fields 1 and 2, Error then Deltas.
      if (instance.Error != null) {
        stream.WriteByte(10);
        Protobuf.ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(18);
        Protobuf.Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(RefreshIngameStoreResponse instance) {
      using (var ms = new MemoryStream()) {
        // With both Error and Deltas null, nothing is written and the returned array is empty.
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }
  #endregion
}

#endregion
