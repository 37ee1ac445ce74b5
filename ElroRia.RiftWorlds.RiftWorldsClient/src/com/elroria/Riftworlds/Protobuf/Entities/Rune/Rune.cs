/*
 * Defines the rune messages for equipping, unequipping, powering up and selling runes, with their
 * conversion to and from protocol-buffer bytes. Each class decodes through the same chain: the
 * Deserialize overloads and ToObject end in a private Read loop. That loop walks keys to the end
 * of the stream and stores values into the instance it was given, so reading into an existing
 * object merges rather than resets. Encoding runs SerializeToBytes, which captures Serialize
 * output in a new MemoryStream, with ToBytes as the instance shortcut. The responses nest
 * RuneProto, ErrorMessage and DeltaUpdateProto as length-delimited sub-messages, and their field
 * numbers depend on how many fields come before them, so classes that look alike use different key
 * bytes.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Entities.Rune {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// Names a hero by a 64-bit id at field 1 and a rune by a 32-bit id at field 2. Both are plain
  /// values and are always sent.
  /// </summary>
  public class EquipRuneRequest : IProtoBuf {
    public long HeroId { get; set; }
    public int RuneId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    /// <summary>
    /// Uses a new instance, so any id missing from the buffer stays zero.
    /// </summary>
    public static EquipRuneRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new EquipRuneRequest()); }
    /// <summary>
    /// Consumes the stream to its end, so it must be positioned at the start of this message and
    /// contain nothing after it.
    /// </summary>
    public static EquipRuneRequest Deserialize(Stream stream, EquipRuneRequest instance) { return Read(stream, -1, instance); }

    public static EquipRuneRequest Deserialize(byte[] buffer, EquipRuneRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads until the data runs out, because its only caller passes a limit of -1. A later entry
    /// for either field overwrites an earlier one.
    /// </summary>
    static EquipRuneRequest Read(Stream stream, long limit, EquipRuneRequest instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        // Running out of data where a key would begin ends an unbounded read normally. With a real
        // limit it means the message was cut short, so an exception is thrown.
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        // ReadKey gets the first key byte, already read, plus the stream, so it can consume the
        // rest of a multi-byte key and return field number and wire type.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        // A key with field number 0 cannot occur in valid data, so it is treated as stream
        // corruption rather than skipped.
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // Casting the unsigned varint to long recovers negative ids exactly, since they were
          // written as their 64-bit two's-complement bit pattern.
          instance.HeroId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // The cast to int keeps only the low 32 bits, so a value outside int range wraps instead
          // of raising an error.
          instance.RuneId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          // Unrecognised fields are skipped by wire type, which keeps the reader aligned on the
          // next key.
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Both ids are written unconditionally with keys 8 and 16. HeroId 12 and RuneId 3 encode as
    /// the four bytes 8 12 16 3.
    /// </summary>
    public static void Serialize(Stream stream, EquipRuneRequest instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RuneId);
    }

    /// <summary>
    /// Each call builds a separate array from a new stream, so results from earlier calls are
    /// unaffected.
    /// </summary>
    public static byte[] SerializeToBytes(EquipRuneRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Returns the equipped rune at field 1, an optional error at field 2 and a delta update at field
  /// 3. Each is a nested message that is left out when null.
  /// </summary>
  public class EquipRuneResponse : IProtoBuf {
    public Data.Entities.RuneProto EquippedRune { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static EquipRuneResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new EquipRuneResponse()); }
    public static EquipRuneResponse Deserialize(Stream stream, EquipRuneResponse instance) { return Read(stream, -1, instance); }

    public static EquipRuneResponse Deserialize(byte[] buffer, EquipRuneResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static EquipRuneResponse Read(Stream stream, long limit, EquipRuneResponse instance) {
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
          // When decoding into a reused response, the nested bytes merge into the existing
          // EquippedRune; otherwise a new RuneProto receives them.
          instance.EquippedRune = Data.Entities.RuneProto.DeserializeLengthDelimited(stream, instance.EquippedRune ?? new Data.Entities.RuneProto());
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

    /// <summary>
    /// Because the rune takes field 1, Error and Deltas use keys 18 and 26 here rather than the 10
    /// and 18 used when they come first.
    /// </summary>
    public static void Serialize(Stream stream, EquipRuneResponse instance) {
      if (instance.EquippedRune != null) {
        stream.WriteByte(10);
        Data.Entities.RuneProto.SerializeLengthDelimited(stream, instance.EquippedRune);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        // 26 is (3 << 3) | 2: field 3, length-delimited.
        stream.WriteByte(26);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(EquipRuneResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Same wire layout as EquipRuneRequest, hero id at field 1 and rune id at field 2, so bytes from
  /// either class decode into the other.
  /// </summary>
  public class UnequipRuneRequest : IProtoBuf {
    public long HeroId { get; set; }
    public int RuneId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static UnequipRuneRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new UnequipRuneRequest()); }
    public static UnequipRuneRequest Deserialize(Stream stream, UnequipRuneRequest instance) { return Read(stream, -1, instance); }

    public static UnequipRuneRequest Deserialize(byte[] buffer, UnequipRuneRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static UnequipRuneRequest Read(Stream stream, long limit, UnequipRuneRequest instance) {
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
          // The same 32-bit truncation as the equip request applies to RuneId here.
          instance.RuneId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// No field is optional, so even a default instance produces the four bytes 8 0 16 0.
    /// </summary>
    public static void Serialize(Stream stream, UnequipRuneRequest instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RuneId);
    }

    public static byte[] SerializeToBytes(UnequipRuneRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Mirrors EquipRuneResponse, with UnequippedRune at field 1 followed by Error and Deltas at
  /// fields 2 and 3.
  /// </summary>
  public class UnequipRuneResponse : IProtoBuf {
    public Data.Entities.RuneProto UnequippedRune { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static UnequipRuneResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new UnequipRuneResponse()); }
    public static UnequipRuneResponse Deserialize(Stream stream, UnequipRuneResponse instance) { return Read(stream, -1, instance); }

    public static UnequipRuneResponse Deserialize(byte[] buffer, UnequipRuneResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static UnequipRuneResponse Read(Stream stream, long limit, UnequipRuneResponse instance) {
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
          // Merges into an existing UnequippedRune if one is present, matching how Error and
          // Deltas are handled.
          instance.UnequippedRune = Data.Entities.RuneProto.DeserializeLengthDelimited(stream, instance.UnequippedRune ?? new Data.Entities.RuneProto());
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

    /// <summary>
    /// Writes the nested messages that are present in field order 1, 2, 3; a response with all
    /// three null encodes as an empty array.
    /// </summary>
    public static void Serialize(Stream stream, UnequipRuneResponse instance) {
      if (instance.UnequippedRune != null) {
        stream.WriteByte(10);
        Data.Entities.RuneProto.SerializeLengthDelimited(stream, instance.UnequippedRune);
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

    public static byte[] SerializeToBytes(UnequipRuneResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Asks to power up a rune on a hero, with IsGuaranteed as a boolean at field 3 sent as a varint.
  /// </summary>
  public class PowerUpRuneRequest : IProtoBuf {
    public long HeroId { get; set; }
    public int RuneId { get; set; }
    public bool IsGuaranteed { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PowerUpRuneRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new PowerUpRuneRequest()); }
    public static PowerUpRuneRequest Deserialize(Stream stream, PowerUpRuneRequest instance) { return Read(stream, -1, instance); }

    public static PowerUpRuneRequest Deserialize(byte[] buffer, PowerUpRuneRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static PowerUpRuneRequest Read(Stream stream, long limit, PowerUpRuneRequest instance) {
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
          instance.RuneId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // IsGuaranteed is a non-nullable bool, so on a fresh instance an absent field 3 leaves
          // it false, the same as one sent as false.
          instance.IsGuaranteed = ProtocolParser.ReadBool(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// All three fields are always written, including a false IsGuaranteed. Key 24 is field 3 with
    /// wire type 0.
    /// </summary>
    public static void Serialize(Stream stream, PowerUpRuneRequest instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RuneId);
      stream.WriteByte(24);
      ProtocolParser.WriteBool(stream, instance.IsGuaranteed);
    }

    public static byte[] SerializeToBytes(PowerUpRuneRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// RuneId and IsSucced are nullable, so a reader can tell a field that was not sent (null) from
  /// one sent as 0 or false. Error and Deltas follow at fields 3 and 4.
  /// </summary>
  public class PowerUpRuneResponse : IProtoBuf {
    public int? RuneId { get; set; }
    public bool? IsSucced { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PowerUpRuneResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new PowerUpRuneResponse()); }
    public static PowerUpRuneResponse Deserialize(Stream stream, PowerUpRuneResponse instance) { return Read(stream, -1, instance); }

    public static PowerUpRuneResponse Deserialize(byte[] buffer, PowerUpRuneResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static PowerUpRuneResponse Read(Stream stream, long limit, PowerUpRuneResponse instance) {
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
          // Assigning the decoded int to the int? property marks it present; RuneId stays null
          // only when field 1 never appears and the instance started with it null.
          instance.RuneId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.IsSucced = ProtocolParser.ReadBool(stream);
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

    /// <summary>
    /// Each property is written only when it has a value, so a response carrying just an error
    /// produces key 26 and the nested error bytes.
    /// </summary>
    public static void Serialize(Stream stream, PowerUpRuneResponse instance) {
      if (instance.RuneId != null) {
        stream.WriteByte(8);
        // A present RuneId of 0 is still written, as the two bytes 8 0, because the test is for
        // null, not zero.
        ProtocolParser.WriteUInt64(stream, (ulong)instance.RuneId.Value);
      }
      if (instance.IsSucced != null) {
        stream.WriteByte(16);
        ProtocolParser.WriteBool(stream, instance.IsSucced.Value);
      }
      if (instance.Error != null) {
        stream.WriteByte(26);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        // 34 is (4 << 3) | 2: field 4, length-delimited.
        stream.WriteByte(34);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(PowerUpRuneResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Sells a rune by id (field 1, always sent), with an optional battle id at field 2 that is sent
  /// only when set.
  /// </summary>
  public class SellRuneRequest : IProtoBuf {
    public int RuneId { get; set; }
    public int? BattleId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SellRuneRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new SellRuneRequest()); }
    public static SellRuneRequest Deserialize(Stream stream, SellRuneRequest instance) { return Read(stream, -1, instance); }

    public static SellRuneRequest Deserialize(byte[] buffer, SellRuneRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static SellRuneRequest Read(Stream stream, long limit, SellRuneRequest instance) {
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
          // Reading field 2 gives BattleId a value, even 0, so after decoding into a fresh
          // instance, null means the sender left it out.
          instance.BattleId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// For RuneId 9 with BattleId null, the output is just 8 9; setting BattleId to 4 appends 16 4.
    /// </summary>
    public static void Serialize(Stream stream, SellRuneRequest instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RuneId);
      if (instance.BattleId != null) {
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleId.Value);
      }
    }

    public static byte[] SerializeToBytes(SellRuneRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Carries only an optional error and delta update at fields 1 and 2, the same layout as the
  /// player responses.
  /// </summary>
  public class SellRuneResponse : IProtoBuf {
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SellRuneResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new SellRuneResponse()); }
    public static SellRuneResponse Deserialize(Stream stream, SellRuneResponse instance) { return Read(stream, -1, instance); }

    public static SellRuneResponse Deserialize(byte[] buffer, SellRuneResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static SellRuneResponse Read(Stream stream, long limit, SellRuneResponse instance) {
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
          // A repeated field 1 merges into the ErrorMessage created by its first entry rather than
          // starting over.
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

    /// <summary>
    /// Leaving both nested messages null yields an empty array, which decodes to a response whose
    /// Error and Deltas are both null.
    /// </summary>
    public static void Serialize(Stream stream, SellRuneResponse instance) {
      if (instance.Error != null) {
        stream.WriteByte(10);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(18);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(SellRuneResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }
  #endregion
}

#endregion
