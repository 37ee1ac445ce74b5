/*
 * Reads and writes six request and response message types in protobuf wire format. Each Read loop
 * dispatches on the field number returned by ProtocolParser.ReadKey. Each Serialize writes one tag
 * byte, (field << 3) | wire type, followed by the value. Every response carries an optional nested
 * ErrorMessage, and the cheat response also carries a nested DeltaUpdateProto; both are read into
 * any existing object and written through their own length-delimited helpers. Plain int fields are
 * written unconditionally, while strings, byte arrays, nested messages and nullable longs are
 * written only when they are non-null.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Basic {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// Message with no fields. Serialize writes nothing, so ToBytes returns a zero-length array, and
  /// Read skips every field it meets except field 0, which it rejects.
  /// </summary>
  public class PrepareLoginRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PrepareLoginRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new PrepareLoginRequest()); }
    public static PrepareLoginRequest Deserialize(Stream stream, PrepareLoginRequest instance) { return Read(stream, -1, instance); }

    public static PrepareLoginRequest Deserialize(byte[] buffer, PrepareLoginRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Because no field numbers are known here, every valid key falls through to the default branch
    /// and is skipped.
    /// </summary>
    static PrepareLoginRequest Read(Stream stream, long limit, PrepareLoginRequest instance) {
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
    /// The body is empty because the message has no fields; an empty byte sequence is its complete
    /// encoding.
    /// </summary>
    public static void Serialize(Stream stream, PrepareLoginRequest instance) {
    }

    public static byte[] SerializeToBytes(PrepareLoginRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Response with a string, an int and an optional ErrorMessage, at field numbers 1 to 3.
  /// </summary>
  public class PrepareLoginResponse : IProtoBuf {
    public string Challenge { get; set; }
    public int KeyIndex { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PrepareLoginResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new PrepareLoginResponse()); }
    public static PrepareLoginResponse Deserialize(Stream stream, PrepareLoginResponse instance) { return Read(stream, -1, instance); }

    public static PrepareLoginResponse Deserialize(byte[] buffer, PrepareLoginResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static PrepareLoginResponse Read(Stream stream, long limit, PrepareLoginResponse instance) {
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
          // The string is length-delimited on the wire; if field 1 repeats, the later value
          // overwrites the earlier one.
          instance.Challenge = ProtocolParser.ReadString(stream);
          continue;
        case 2:
          instance.KeyIndex = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // An existing Error object is reused as the target, so repeated field-3 data merges into
          // it.
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, PrepareLoginResponse instance) {
      // A null Challenge is omitted and therefore reads back as null, whereas an empty string is
      // still written with tag 10 and a zero length.
      if (instance.Challenge != null) {
        stream.WriteByte(10);
        ProtocolParser.WriteString(stream, instance.Challenge);
      }
      // 16 is (2 << 3) | 0, which is field 2 varint. KeyIndex is always written, so 0 appears on
      // the wire as the bytes 16, 0.
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.KeyIndex);
      if (instance.Error != null) {
        // 26 is (3 << 3) | 2, which is field 3 length-delimited, and is written only when an Error
        // is present.
        stream.WriteByte(26);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(PrepareLoginResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Request with nine fields: a byte array, two strings and six ints. Fields 1 to 9 follow the
  /// property order.
  /// </summary>
  public class LoginRequest : IProtoBuf {
    public byte[] LoginData { get; set; }
    public string AccountHash { get; set; }
    public int TimezoneId { get; set; }
    public string Language { get; set; }
    public int PlatformId { get; set; }
    public int DeviceId { get; set; }
    public int SessionId { get; set; }
    public int LoginSourceId { get; set; }
    public int RegistrationTypeId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static LoginRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new LoginRequest()); }
    public static LoginRequest Deserialize(Stream stream, LoginRequest instance) { return Read(stream, -1, instance); }

    public static LoginRequest Deserialize(byte[] buffer, LoginRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static LoginRequest Read(Stream stream, long limit, LoginRequest instance) {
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
          // The raw bytes are read with their length prefix and stored as they are, with no
          // further decoding.
          instance.LoginData = ProtocolParser.ReadBytes(stream);
          continue;
        case 2:
          instance.AccountHash = ProtocolParser.ReadString(stream);
          continue;
        case 3:
          instance.TimezoneId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.Language = ProtocolParser.ReadString(stream);
          continue;
        case 5:
          instance.PlatformId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 6:
          instance.DeviceId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 7:
          instance.SessionId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 8:
          instance.LoginSourceId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 9:
          instance.RegistrationTypeId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, LoginRequest instance) {
      // 10 marks field 1 length-delimited. Only a null array is skipped; an empty array is still
      // written as tag 10 followed by a zero length.
      if (instance.LoginData != null) {
        stream.WriteByte(10);
        ProtocolParser.WriteBytes(stream, instance.LoginData);
      }
      if (instance.AccountHash != null) {
        stream.WriteByte(18);
        ProtocolParser.WriteString(stream, instance.AccountHash);
      }
      // 24 is (3 << 3) | 0. TimezoneId is always sent, so a negative value costs ten varint bytes
      // because it is sign-extended to 64 bits.
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.TimezoneId);
      if (instance.Language != null) {
        // 34 is (4 << 3) | 2, the tag for the Language string, which is written only when Language
        // is not null.
        stream.WriteByte(34);
        ProtocolParser.WriteString(stream, instance.Language);
      }
      // Tags 40, 48, 56, 64 and 72 are fields 5 to 9 shifted left by three with wire type 0. All
      // five ints are written every time, so a DeviceId of 0 still adds the bytes 48, 0.
      stream.WriteByte(40);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.PlatformId);
      stream.WriteByte(48);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.DeviceId);
      stream.WriteByte(56);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.SessionId);
      stream.WriteByte(64);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.LoginSourceId);
      stream.WriteByte(72);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.RegistrationTypeId);
    }

    public static byte[] SerializeToBytes(LoginRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  public class LoginResponse : IProtoBuf {
    /// <summary>
    /// Being nullable, PlayerId stays null when field 1 is absent, which keeps "no id sent" apart
    /// from an id of 0.
    /// </summary>
    public long? PlayerId { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static LoginResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new LoginResponse()); }
    public static LoginResponse Deserialize(Stream stream, LoginResponse instance) { return Read(stream, -1, instance); }

    public static LoginResponse Deserialize(byte[] buffer, LoginResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static LoginResponse Read(Stream stream, long limit, LoginResponse instance) {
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
          // The unsigned varint is reinterpreted as a long, so a negative id written as
          // 0xFFFFFFFFFFFFFFFF reads back as -1.
          instance.PlayerId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, LoginResponse instance) {
      if (instance.PlayerId != null) {
        // Field 1 is written only when PlayerId has a value; .Value is safe here because of the
        // null check.
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId.Value);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(LoginResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Request pairing an enum-typed command, always written as field 1, with an optional string of
  /// parameters as field 2.
  /// </summary>
  public class SendCheatRequest : IProtoBuf {
    public CheatCommands Cheat { get; set; }
    public string Parameters { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SendCheatRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new SendCheatRequest()); }
    public static SendCheatRequest Deserialize(Stream stream, SendCheatRequest instance) { return Read(stream, -1, instance); }

    public static SendCheatRequest Deserialize(byte[] buffer, SendCheatRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static SendCheatRequest Read(Stream stream, long limit, SendCheatRequest instance) {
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
          // The raw varint is cast straight to the enum with no range check, so a number that
          // matches no named member is still stored.
          instance.Cheat = (CheatCommands)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Parameters = ProtocolParser.ReadString(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, SendCheatRequest instance) {
      // Cheat is written even when it holds its default value, so the receiver always gets field
      // 1.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Cheat);
      if (instance.Parameters != null) {
        stream.WriteByte(18);
        ProtocolParser.WriteString(stream, instance.Parameters);
      }
    }

    public static byte[] SerializeToBytes(SendCheatRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Response with three optional fields: a nullable time value, an ErrorMessage and a
  /// DeltaUpdateProto. Each is written only when set, and each is left at null when it is absent on
  /// read.
  /// </summary>
  public class SendCheatResponse : IProtoBuf {
    public long? CurrentServerTime { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SendCheatResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new SendCheatResponse()); }
    public static SendCheatResponse Deserialize(Stream stream, SendCheatResponse instance) { return Read(stream, -1, instance); }

    public static SendCheatResponse Deserialize(byte[] buffer, SendCheatResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static SendCheatResponse Read(Stream stream, long limit, SendCheatResponse instance) {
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
          // Assigning to the nullable long marks it as present, even when the decoded value is 0.
          instance.CurrentServerTime = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        case 3:
          // An existing Deltas object is passed as the target, so a repeated field 3 merges into
          // the same object.
          instance.Deltas = Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, SendCheatResponse instance) {
      // 8 is field 1 varint, and the value is written only when CurrentServerTime is set.
      if (instance.CurrentServerTime != null) {
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.CurrentServerTime.Value);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        // 26 is (3 << 3) | 2; the nested update is serialized to its own buffer first so that its
        // length can be written ahead of it.
        stream.WriteByte(26);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    /// <summary>
    /// Returns exactly the bytes Serialize wrote. A response with all three fields null encodes to
    /// an empty array.
    /// </summary>
    public static byte[] SerializeToBytes(SendCheatResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }
  #endregion
}

#endregion
