/*
 * Version check, player data and inventory request and response messages, converted to and from
 * protobuf bytes with SilentOrbit's ProtocolParser. Each class sends its byte and stream
 * Deserialize overloads and ToObject into a private Read loop, bounded either by a byte position
 * or, with -1, by the end of the stream. ToBytes and SerializeToBytes go through Serialize writing
 * into a MemoryStream. VersionProto is the one message here with a length-prefixed pair, which
 * VersionCheckRequest uses for its nested version. Other nested types are read through their own
 * DeserializeLengthDelimited. Most requests carry no fields or a list of ids, and every response
 * carries an optional ErrorMessage.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Entities {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.Collections.Generic;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// Three-part version number. All three fields are written on every call, so 1.2.3 encodes to the
  /// six bytes 08 01 10 02 18 03.
  /// </summary>
  public class VersionProto : IProtoBuf {
    public int Major { get; set; }
    public int Minor { get; set; }
    public int Patch { get; set; }

    /// <summary>
    /// Decodes into this object, so components absent from buffer keep their earlier values rather
    /// than resetting to zero.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static VersionProto Deserialize(byte[] buffer) { return Deserialize(buffer, new VersionProto()); }
    /// <summary>
    /// Passing -1 lets Read run to the end of the stream, which fits a top-level message but not a
    /// nested one; nested reads go through DeserializeLengthDelimited.
    /// </summary>
    public static VersionProto Deserialize(Stream stream, VersionProto instance) { return Read(stream, -1, instance); }

    /// <summary>
    /// Wraps buffer in a MemoryStream so that Read can track Position. The stream is disposed once
    /// reading finishes or throws.
    /// </summary>
    public static VersionProto Deserialize(byte[] buffer, VersionProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads a length-prefixed VersionProto, as nested inside VersionCheckRequest. For the 1.2.3
    /// example the prefix is 06, so limit is the Position just after the prefix plus 6, and Read
    /// stops once the three fields are consumed.
    /// </summary>
    public static VersionProto DeserializeLengthDelimited(Stream stream, VersionProto instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      // Fails when the last field ran past the prefixed length. In that case the prefix and body
      // disagree, and the outer message would otherwise resume at the wrong byte.
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static VersionProto Read(Stream stream, long limit, VersionProto instance) {
      // With limit -1 the loop runs until ReadByte reports end of stream; with a limit it runs
      // while Position is below it.
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          // End of stream inside a length-bounded message is an error, because the prefix promised
          // more bytes than the stream held.
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        // Only the field number selects the case. The wire type matters only to SkipKey in the
        // default branch.
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // Each component is read as a 64-bit varint and truncated to int, which is the inverse
          // of the sign-extending write below.
          instance.Major = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Minor = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          instance.Patch = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          // Fields beyond 3 are skipped, so input carrying extra version parts can still be read.
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, VersionProto instance) {
      // 8, 16 and 24 are fields 1 to 3 with the varint wire type. Zero components still produce
      // their key and a 00 byte.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Major);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Minor);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Patch);
    }

    /// <summary>
    /// Collects Serialize output in a fresh MemoryStream and returns its contents. ToBytes and
    /// SerializeLengthDelimited both rely on it.
    /// </summary>
    public static byte[] SerializeToBytes(VersionProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Serializes to a temporary array first, so that the length prefix can be written ahead of the
    /// body; for 1.2.3 that is 06 followed by the six field bytes.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, VersionProto instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Version handshake request: a nested VersionProto as field 1 and a client type as field 2.
  /// </summary>
  public class VersionCheckRequest : IProtoBuf {
    public VersionProto ClientVersion { get; set; }
    public ClientTypes ClientType { get; set; }

    /// <summary>
    /// Decodes into this object, so a previously set ClientVersion is filled in place rather than
    /// replaced.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static VersionCheckRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new VersionCheckRequest()); }
    public static VersionCheckRequest Deserialize(Stream stream, VersionCheckRequest instance) { return Read(stream, -1, instance); }

    public static VersionCheckRequest Deserialize(byte[] buffer, VersionCheckRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static VersionCheckRequest Read(Stream stream, long limit, VersionCheckRequest instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        // The key byte already read is passed on, so that ReadKey can finish keys longer than one
        // byte.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // A repeated field 1 fills the same VersionProto, so later components overwrite earlier
          // ones one field at a time.
          instance.ClientVersion = VersionProto.DeserializeLengthDelimited(stream, instance.ClientVersion ?? new VersionProto());
          continue;
        case 2:
          // The enum cast does not check that the number is a declared ClientTypes member.
          instance.ClientType = (ClientTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, VersionCheckRequest instance) {
      // A null ClientVersion is left out, and a reader then keeps ClientVersion null on a fresh
      // instance.
      if (instance.ClientVersion != null) {
        // With ClientVersion 1.2.3, the request begins 0A 06 08 01 10 02 18 03, where 0A is field
        // 1 with the length-delimited wire type.
        stream.WriteByte(10);
        VersionProto.SerializeLengthDelimited(stream, instance.ClientVersion);
      }
      stream.WriteByte(16);
      // ClientType is written on every call, even at its zero value, as key 16 followed by a
      // varint.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ClientType);
    }

    public static byte[] SerializeToBytes(VersionCheckRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Version check answer: a server version string, a balancing number written on every call,
  /// optional instance and zone ids, and an optional error.
  /// </summary>
  public class VersionCheckResponse : IProtoBuf {
    public string ServerVersion { get; set; }
    public int BalancingVersion { get; set; }
    public int? InstanceId { get; set; }
    public int? ZoneId { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static VersionCheckResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new VersionCheckResponse()); }
    public static VersionCheckResponse Deserialize(Stream stream, VersionCheckResponse instance) { return Read(stream, -1, instance); }

    public static VersionCheckResponse Deserialize(byte[] buffer, VersionCheckResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static VersionCheckResponse Read(Stream stream, long limit, VersionCheckResponse instance) {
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
          // ReadString consumes a length prefix and then that many bytes as the string.
          instance.ServerVersion = ProtocolParser.ReadString(stream);
          continue;
        case 2:
          // Truncated back to int, so a negative BalancingVersion written with sign extension
          // reads back as the same negative value.
          instance.BalancingVersion = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // InstanceId and ZoneId become non-null only when their fields are present in the input.
          instance.InstanceId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          instance.ZoneId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 5:
          // Error merges into an existing ErrorMessage when the instance already holds one.
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, VersionCheckResponse instance) {
      // A null ServerVersion writes no field 1 at all, so the reader leaves it null.
      if (instance.ServerVersion != null) {
        stream.WriteByte(10);
        ProtocolParser.WriteString(stream, instance.ServerVersion);
      }
      // BalancingVersion has no null state and is written on every call.
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.BalancingVersion);
      if (instance.InstanceId != null) {
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.InstanceId.Value);
      }
      if (instance.ZoneId != null) {
        stream.WriteByte(32);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.ZoneId.Value);
      }
      if (instance.Error != null) {
        // 42 is field 5 with the length-delimited wire type, (5 << 3) | 2.
        stream.WriteByte(42);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(VersionCheckResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Player data request with no fields: Serialize writes nothing, and Read skips anything present.
  /// </summary>
  public class GetPlayerDataRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetPlayerDataRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetPlayerDataRequest()); }
    public static GetPlayerDataRequest Deserialize(Stream stream, GetPlayerDataRequest instance) { return Read(stream, -1, instance); }

    public static GetPlayerDataRequest Deserialize(byte[] buffer, GetPlayerDataRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetPlayerDataRequest Read(Stream stream, long limit, GetPlayerDataRequest instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        // Every nonzero field number reaches SkipKey, because this message defines none.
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
    /// Writes nothing, so ToBytes returns an empty array for this request.
    /// </summary>
    public static void Serialize(Stream stream, GetPlayerDataRequest instance) {
    }

    public static byte[] SerializeToBytes(GetPlayerDataRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Player data response: a nested player, an optional store timestamp, a rating flag written on
  /// every call, an optional error and an optional delta update.
  /// </summary>
  public class GetPlayerDataResponse : IProtoBuf {
    public Data.Entities.PlayerProto Player { get; set; }
    public long? NextIngameStoreTimeStamp { get; set; }
    public bool IsRatingEnabled { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    /// <summary>
    /// ToObject decodes into this object, so properties missing from the buffer keep their current
    /// values.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetPlayerDataResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetPlayerDataResponse()); }
    public static GetPlayerDataResponse Deserialize(Stream stream, GetPlayerDataResponse instance) { return Read(stream, -1, instance); }

    public static GetPlayerDataResponse Deserialize(byte[] buffer, GetPlayerDataResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetPlayerDataResponse Read(Stream stream, long limit, GetPlayerDataResponse instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        // End of stream ends an unbounded read; inside a bounded read it throws, because the
        // message is incomplete.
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
          // Reading into an existing Player fills that object field by field, so a second field 1
          // adds to the first instead of replacing it.
          instance.Player = Data.Entities.PlayerProto.DeserializeLengthDelimited(stream, instance.Player ?? new Data.Entities.PlayerProto());
          continue;
        case 2:
          // The long cast keeps all 64 bits of the varint, so negative timestamps written from a
          // long come back unchanged.
          instance.NextIngameStoreTimeStamp = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // If field 3 is missing from the input, IsRatingEnabled keeps its previous value, which
          // is false on a fresh instance.
          instance.IsRatingEnabled = ProtocolParser.ReadBool(stream);
          continue;
        case 4:
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        case 5:
          // Deltas is field 5 here, after Error at 4; responses in this file do not share field
          // numbers for these members.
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
    /// Fields are written in ascending number order: 10 (field 1, nested), 16 (field 2, varint), 24
    /// (field 3), 34 (field 4, nested) and 42 (field 5, nested).
    /// </summary>
    public static void Serialize(Stream stream, GetPlayerDataResponse instance) {
      if (instance.Player != null) {
        stream.WriteByte(10);
        Data.Entities.PlayerProto.SerializeLengthDelimited(stream, instance.Player);
      }
      if (instance.NextIngameStoreTimeStamp != null) {
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.NextIngameStoreTimeStamp.Value);
      }
      // The flag has no null state, so key 24 and its value are always present, even when false.
      stream.WriteByte(24);
      ProtocolParser.WriteBool(stream, instance.IsRatingEnabled);
      if (instance.Error != null) {
        stream.WriteByte(34);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(42);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(GetPlayerDataResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Hero lookup request carrying 64-bit ids as repeated varint field 1.
  /// </summary>
  public class GetHeroDataRequest : IProtoBuf {
    public List<long> HeroIds { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetHeroDataRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetHeroDataRequest()); }
    public static GetHeroDataRequest Deserialize(Stream stream, GetHeroDataRequest instance) { return Read(stream, -1, instance); }

    public static GetHeroDataRequest Deserialize(byte[] buffer, GetHeroDataRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetHeroDataRequest Read(Stream stream, long limit, GetHeroDataRequest instance) {
      // The list exists before the first field is read, so HeroIds is non-null after decoding even
      // when no ids were sent. Ids are appended to any list already there.
      if (instance.HeroIds == null)
        instance.HeroIds = new List<long>();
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
          // Each field-1 occurrence adds one id, keeping input order and duplicates.
          instance.HeroIds.Add((long)ProtocolParser.ReadUInt64(stream));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetHeroDataRequest instance) {
      if (instance.HeroIds != null) {
        foreach (var element in instance.HeroIds) {
          // One key byte 8 per id. Ids 7 and 300 give 08 07 08 AC 02, where 300 needs a two-byte
          // varint.
          stream.WriteByte(8);
          // A negative id sign-extends to a ten-byte varint, and the reader's long cast recovers
          // it.
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    /// <summary>
    /// Each call uses a fresh MemoryStream, so the returned array holds only this message's bytes.
    /// </summary>
    public static byte[] SerializeToBytes(GetHeroDataRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Hero data response: one length-prefixed HeroProto per field-1 occurrence, plus an optional
  /// error.
  /// </summary>
  public class GetHeroDataResponse : IProtoBuf {
    public List<Data.Entities.HeroProto> Heroes { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetHeroDataResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetHeroDataResponse()); }
    public static GetHeroDataResponse Deserialize(Stream stream, GetHeroDataResponse instance) { return Read(stream, -1, instance); }

    public static GetHeroDataResponse Deserialize(byte[] buffer, GetHeroDataResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetHeroDataResponse Read(Stream stream, long limit, GetHeroDataResponse instance) {
      if (instance.Heroes == null)
        instance.Heroes = new List<Data.Entities.HeroProto>();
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
          // Each hero is decoded into a new HeroProto, bounded by its own length prefix.
          instance.Heroes.Add(Data.Entities.HeroProto.DeserializeLengthDelimited(stream, new Data.Entities.HeroProto()));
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

    public static void Serialize(Stream stream, GetHeroDataResponse instance) {
      // A null or empty Heroes list writes nothing for field 1, and either one decodes to an empty
      // list.
      if (instance.Heroes != null) {
        foreach (var element in instance.Heroes) {
          stream.WriteByte(10);
          Data.Entities.HeroProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetHeroDataResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Team lookup request: repeated int ids as varint field 1.
  /// </summary>
  public class GetTeamDataRequest : IProtoBuf {
    public List<int> TeamIds { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetTeamDataRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetTeamDataRequest()); }
    public static GetTeamDataRequest Deserialize(Stream stream, GetTeamDataRequest instance) { return Read(stream, -1, instance); }

    public static GetTeamDataRequest Deserialize(byte[] buffer, GetTeamDataRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetTeamDataRequest Read(Stream stream, long limit, GetTeamDataRequest instance) {
      if (instance.TeamIds == null)
        instance.TeamIds = new List<int>();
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
          // The int cast keeps the low 32 bits of the varint, which returns a sign-extended
          // negative id to its original value.
          instance.TeamIds.Add((int)ProtocolParser.ReadUInt64(stream));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetTeamDataRequest instance) {
      if (instance.TeamIds != null) {
        foreach (var element in instance.TeamIds) {
          // Ids are written one key per element, not packed, so ids 1 and 2 become 08 01 08 02.
          stream.WriteByte(8);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(GetTeamDataRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Team data response: repeated TeamProto as field 1 and an optional error as field 2.
  /// </summary>
  public class GetTeamDataResponse : IProtoBuf {
    public List<Data.Entities.TeamProto> Teams { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetTeamDataResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetTeamDataResponse()); }
    public static GetTeamDataResponse Deserialize(Stream stream, GetTeamDataResponse instance) { return Read(stream, -1, instance); }

    public static GetTeamDataResponse Deserialize(byte[] buffer, GetTeamDataResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetTeamDataResponse Read(Stream stream, long limit, GetTeamDataResponse instance) {
      if (instance.Teams == null)
        instance.Teams = new List<Data.Entities.TeamProto>();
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
          // A fresh TeamProto is created for each occurrence, so repeated teams stay separate,
          // while a repeated Error merges into one object.
          instance.Teams.Add(Data.Entities.TeamProto.DeserializeLengthDelimited(stream, new Data.Entities.TeamProto()));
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

    public static void Serialize(Stream stream, GetTeamDataResponse instance) {
      if (instance.Teams != null) {
        foreach (var element in instance.Teams) {
          stream.WriteByte(10);
          Data.Entities.TeamProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetTeamDataResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Rune inventory request holding one player id, which is written on every call.
  /// </summary>
  public class GetRuneInventoryDataRequest : IProtoBuf {
    public long PlayerId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetRuneInventoryDataRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetRuneInventoryDataRequest()); }
    public static GetRuneInventoryDataRequest Deserialize(Stream stream, GetRuneInventoryDataRequest instance) { return Read(stream, -1, instance); }

    public static GetRuneInventoryDataRequest Deserialize(byte[] buffer, GetRuneInventoryDataRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetRuneInventoryDataRequest Read(Stream stream, long limit, GetRuneInventoryDataRequest instance) {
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
          instance.PlayerId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetRuneInventoryDataRequest instance) {
      // Written even when zero: PlayerId 0 encodes as 08 00, and a negative id as a ten-byte
      // varint.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
    }

    public static byte[] SerializeToBytes(GetRuneInventoryDataRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Rune inventory response: an optional nested RuneInventoryProto and an optional error.
  /// </summary>
  public class GetRuneInventoryDataResponse : IProtoBuf {
    public Data.Entities.RuneInventoryProto Runes { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetRuneInventoryDataResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetRuneInventoryDataResponse()); }
    public static GetRuneInventoryDataResponse Deserialize(Stream stream, GetRuneInventoryDataResponse instance) { return Read(stream, -1, instance); }

    public static GetRuneInventoryDataResponse Deserialize(byte[] buffer, GetRuneInventoryDataResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetRuneInventoryDataResponse Read(Stream stream, long limit, GetRuneInventoryDataResponse instance) {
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
          // Runes is filled in place when already set, so decoding into a reused response merges
          // with the old inventory object.
          instance.Runes = Data.Entities.RuneInventoryProto.DeserializeLengthDelimited(stream, instance.Runes ?? new Data.Entities.RuneInventoryProto());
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

    /// <summary>
    /// Each member is written only when set, with key byte 10 for Runes and 18 for Error.
    /// </summary>
    public static void Serialize(Stream stream, GetRuneInventoryDataResponse instance) {
      if (instance.Runes != null) {
        stream.WriteByte(10);
        Data.Entities.RuneInventoryProto.SerializeLengthDelimited(stream, instance.Runes);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetRuneInventoryDataResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// PvE progress request; the ZoneId list is repeated varint field 1.
  /// </summary>
  public class GetPvEProgressDataRequest : IProtoBuf {
    public List<int> ZoneId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetPvEProgressDataRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetPvEProgressDataRequest()); }
    public static GetPvEProgressDataRequest Deserialize(Stream stream, GetPvEProgressDataRequest instance) { return Read(stream, -1, instance); }

    public static GetPvEProgressDataRequest Deserialize(byte[] buffer, GetPvEProgressDataRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// ZoneId is created before reading, so it is non-null after decoding. Ids are appended to any
    /// existing list.
    /// </summary>
    static GetPvEProgressDataRequest Read(Stream stream, long limit, GetPvEProgressDataRequest instance) {
      if (instance.ZoneId == null)
        instance.ZoneId = new List<int>();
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
          instance.ZoneId.Add((int)ProtocolParser.ReadUInt64(stream));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetPvEProgressDataRequest instance) {
      // Ids are written one key per element with key byte 8; a null list writes nothing.
      if (instance.ZoneId != null) {
        foreach (var element in instance.ZoneId) {
          stream.WriteByte(8);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(GetPvEProgressDataRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// PvE progress response: one PvEZoneProgressProto per field-1 occurrence, held in Zone, and an
  /// optional error.
  /// </summary>
  public class GetPvEProgressDataResponse : IProtoBuf {
    public List<Data.Entities.PvEZoneProgressProto> Zone { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetPvEProgressDataResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetPvEProgressDataResponse()); }
    public static GetPvEProgressDataResponse Deserialize(Stream stream, GetPvEProgressDataResponse instance) { return Read(stream, -1, instance); }

    public static GetPvEProgressDataResponse Deserialize(byte[] buffer, GetPvEProgressDataResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetPvEProgressDataResponse Read(Stream stream, long limit, GetPvEProgressDataResponse instance) {
      // Zone is non-null after any successful read, because it is created before the loop.
      if (instance.Zone == null)
        instance.Zone = new List<Data.Entities.PvEZoneProgressProto>();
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
          instance.Zone.Add(Data.Entities.PvEZoneProgressProto.DeserializeLengthDelimited(stream, new Data.Entities.PvEZoneProgressProto()));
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

    public static void Serialize(Stream stream, GetPvEProgressDataResponse instance) {
      // Each zone is written as key 10 followed by the element's length prefix and body.
      if (instance.Zone != null) {
        foreach (var element in instance.Zone) {
          stream.WriteByte(10);
          Data.Entities.PvEZoneProgressProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetPvEProgressDataResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Fieldless PvP data request; it encodes to an empty array.
  /// </summary>
  public class GetPvPDataRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetPvPDataRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetPvPDataRequest()); }
    public static GetPvPDataRequest Deserialize(Stream stream, GetPvPDataRequest instance) { return Read(stream, -1, instance); }

    public static GetPvPDataRequest Deserialize(byte[] buffer, GetPvPDataRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetPvPDataRequest Read(Stream stream, long limit, GetPvPDataRequest instance) {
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
    /// With no fields, nothing is written and the encoded message is empty.
    /// </summary>
    public static void Serialize(Stream stream, GetPvPDataRequest instance) {
    }

    public static byte[] SerializeToBytes(GetPvPDataRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// PvP response with six optional members. Nothing is written for a member left null, so an
  /// all-null instance encodes to zero bytes.
  /// </summary>
  public class GetPvPDataResponse : IProtoBuf {
    public Data.PvpBattle.PvPRecordProto PlayerRecord { get; set; }
    public Data.PvpBattle.PvPRankProto PlayerRank { get; set; }
    public int? SeasonExpirationTimestamp { get; set; }
    public bool? CanCollectLeagueReward { get; set; }
    public Data.Gamedata.Worlds? ArenaWorld { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetPvPDataResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetPvPDataResponse()); }
    public static GetPvPDataResponse Deserialize(Stream stream, GetPvPDataResponse instance) { return Read(stream, -1, instance); }

    public static GetPvPDataResponse Deserialize(byte[] buffer, GetPvPDataResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetPvPDataResponse Read(Stream stream, long limit, GetPvPDataResponse instance) {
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
          instance.PlayerRecord = Data.PvpBattle.PvPRecordProto.DeserializeLengthDelimited(stream, instance.PlayerRecord ?? new Data.PvpBattle.PvPRecordProto());
          continue;
        case 2:
          // PlayerRank is filled in place when already set, as PlayerRecord is above.
          instance.PlayerRank = Data.PvpBattle.PvPRankProto.DeserializeLengthDelimited(stream, instance.PlayerRank ?? new Data.PvpBattle.PvPRankProto());
          continue;
        case 3:
          // SeasonExpirationTimestamp is an int?, so the varint is truncated to its low 32 bits.
          instance.SeasonExpirationTimestamp = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 4:
          // The assignment makes the nullable flag non-null, so a present false stays distinct
          // from an absent field.
          instance.CanCollectLeagueReward = ProtocolParser.ReadBool(stream);
          continue;
        case 5:
          // Cast to Worlds without checking membership; the nullable stays null when field 5 is
          // absent.
          instance.ArenaWorld = (Data.Gamedata.Worlds)ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, GetPvPDataResponse instance) {
      // Written in field order 1 to 6, each member guarded by its own null check.
      if (instance.PlayerRecord != null) {
        stream.WriteByte(10);
        Data.PvpBattle.PvPRecordProto.SerializeLengthDelimited(stream, instance.PlayerRecord);
      }
      if (instance.PlayerRank != null) {
        stream.WriteByte(18);
        Data.PvpBattle.PvPRankProto.SerializeLengthDelimited(stream, instance.PlayerRank);
      }
      if (instance.SeasonExpirationTimestamp != null) {
        stream.WriteByte(24);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.SeasonExpirationTimestamp.Value);
      }
      if (instance.CanCollectLeagueReward != null) {
        // 32 is field 4; a false value is still written when CanCollectLeagueReward holds one.
        stream.WriteByte(32);
        ProtocolParser.WriteBool(stream, instance.CanCollectLeagueReward.Value);
      }
      if (instance.ArenaWorld != null) {
        // 40 is field 5 varint. The enum is converted to ulong through its underlying value.
        stream.WriteByte(40);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.ArenaWorld.Value);
      }
      if (instance.Error != null) {
        // 50 is field 6 length-delimited, (6 << 3) | 2.
        stream.WriteByte(50);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetPvPDataResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Fieldless request for daily dungeon progress.
  /// </summary>
  public class GetDailyDungeonProgressDataRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetDailyDungeonProgressDataRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetDailyDungeonProgressDataRequest()); }
    public static GetDailyDungeonProgressDataRequest Deserialize(Stream stream, GetDailyDungeonProgressDataRequest instance) { return Read(stream, -1, instance); }

    public static GetDailyDungeonProgressDataRequest Deserialize(byte[] buffer, GetDailyDungeonProgressDataRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetDailyDungeonProgressDataRequest Read(Stream stream, long limit, GetDailyDungeonProgressDataRequest instance) {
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
    /// Writes nothing, so an empty byte array is this request's whole encoding.
    /// </summary>
    public static void Serialize(Stream stream, GetDailyDungeonProgressDataRequest instance) {
    }

    public static byte[] SerializeToBytes(GetDailyDungeonProgressDataRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Daily dungeon response: an expiry time written on every call, an optional nested zone progress
  /// and an optional error.
  /// </summary>
  public class GetDailyDungeonProgressDataResponse : IProtoBuf {
    public long ExpireTimeStamp { get; set; }
    public Data.Entities.PvEZoneProgressProto Zone { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetDailyDungeonProgressDataResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetDailyDungeonProgressDataResponse()); }
    public static GetDailyDungeonProgressDataResponse Deserialize(Stream stream, GetDailyDungeonProgressDataResponse instance) { return Read(stream, -1, instance); }

    public static GetDailyDungeonProgressDataResponse Deserialize(byte[] buffer, GetDailyDungeonProgressDataResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetDailyDungeonProgressDataResponse Read(Stream stream, long limit, GetDailyDungeonProgressDataResponse instance) {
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
          instance.ExpireTimeStamp = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // Zone merges into an existing PvEZoneProgressProto when the response object is reused.
          instance.Zone = Data.Entities.PvEZoneProgressProto.DeserializeLengthDelimited(stream, instance.Zone ?? new Data.Entities.PvEZoneProgressProto());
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

    public static void Serialize(Stream stream, GetDailyDungeonProgressDataResponse instance) {
      // ExpireTimeStamp has no null state, so field 1 appears on every write, as 08 00 when zero.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ExpireTimeStamp);
      if (instance.Zone != null) {
        stream.WriteByte(18);
        Data.Entities.PvEZoneProgressProto.SerializeLengthDelimited(stream, instance.Zone);
      }
      if (instance.Error != null) {
        stream.WriteByte(26);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetDailyDungeonProgressDataResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Fieldless request for the reward inbox brief.
  /// </summary>
  public class GetRewardInboxBriefRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetRewardInboxBriefRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetRewardInboxBriefRequest()); }
    public static GetRewardInboxBriefRequest Deserialize(Stream stream, GetRewardInboxBriefRequest instance) { return Read(stream, -1, instance); }

    public static GetRewardInboxBriefRequest Deserialize(byte[] buffer, GetRewardInboxBriefRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetRewardInboxBriefRequest Read(Stream stream, long limit, GetRewardInboxBriefRequest instance) {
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

    public static void Serialize(Stream stream, GetRewardInboxBriefRequest instance) {
    }

    public static byte[] SerializeToBytes(GetRewardInboxBriefRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Reward inbox brief: an optional count and an optional error. A null RewardAmount writes no
  /// field 1, while a present 0 writes 08 00.
  /// </summary>
  public class GetRewardInboxBriefResponse : IProtoBuf {
    public int? RewardAmount { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetRewardInboxBriefResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetRewardInboxBriefResponse()); }
    public static GetRewardInboxBriefResponse Deserialize(Stream stream, GetRewardInboxBriefResponse instance) { return Read(stream, -1, instance); }

    public static GetRewardInboxBriefResponse Deserialize(byte[] buffer, GetRewardInboxBriefResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetRewardInboxBriefResponse Read(Stream stream, long limit, GetRewardInboxBriefResponse instance) {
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
          // The varint is truncated to int, and the assignment makes RewardAmount non-null.
          instance.RewardAmount = (int)ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, GetRewardInboxBriefResponse instance) {
      if (instance.RewardAmount != null) {
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.RewardAmount.Value);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetRewardInboxBriefResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Fieldless request for the full reward inbox data.
  /// </summary>
  public class GetRewardInboxDataRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetRewardInboxDataRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetRewardInboxDataRequest()); }
    public static GetRewardInboxDataRequest Deserialize(Stream stream, GetRewardInboxDataRequest instance) { return Read(stream, -1, instance); }

    public static GetRewardInboxDataRequest Deserialize(byte[] buffer, GetRewardInboxDataRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetRewardInboxDataRequest Read(Stream stream, long limit, GetRewardInboxDataRequest instance) {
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

    public static void Serialize(Stream stream, GetRewardInboxDataRequest instance) {
    }

    public static byte[] SerializeToBytes(GetRewardInboxDataRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Full reward inbox response: an optional nested RewardInboxProto and an optional error.
  /// </summary>
  public class GetRewardInboxDataResponse : IProtoBuf {
    public Data.Entities.RewardInboxProto RewardInbox { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetRewardInboxDataResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetRewardInboxDataResponse()); }
    public static GetRewardInboxDataResponse Deserialize(Stream stream, GetRewardInboxDataResponse instance) { return Read(stream, -1, instance); }

    public static GetRewardInboxDataResponse Deserialize(byte[] buffer, GetRewardInboxDataResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetRewardInboxDataResponse Read(Stream stream, long limit, GetRewardInboxDataResponse instance) {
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
          // RewardInbox is filled in place if already set, so reusing a response merges inbox
          // data.
          instance.RewardInbox = Data.Entities.RewardInboxProto.DeserializeLengthDelimited(stream, instance.RewardInbox ?? new Data.Entities.RewardInboxProto());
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

    public static void Serialize(Stream stream, GetRewardInboxDataResponse instance) {
      if (instance.RewardInbox != null) {
        stream.WriteByte(10);
        Data.Entities.RewardInboxProto.SerializeLengthDelimited(stream, instance.RewardInbox);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetRewardInboxDataResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Fieldless request for the chest inventory.
  /// </summary>
  public class GetChestInventoryDataRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetChestInventoryDataRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetChestInventoryDataRequest()); }
    public static GetChestInventoryDataRequest Deserialize(Stream stream, GetChestInventoryDataRequest instance) { return Read(stream, -1, instance); }

    public static GetChestInventoryDataRequest Deserialize(byte[] buffer, GetChestInventoryDataRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetChestInventoryDataRequest Read(Stream stream, long limit, GetChestInventoryDataRequest instance) {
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

    public static void Serialize(Stream stream, GetChestInventoryDataRequest instance) {
    }

    public static byte[] SerializeToBytes(GetChestInventoryDataRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Chest inventory response: an optional nested PlayerChestsProto and an optional error.
  /// </summary>
  public class GetChestInventoryDataResponse : IProtoBuf {
    public Data.Entities.PlayerChestsProto Chests { get; set; }
    public ErrorMessage Error { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetChestInventoryDataResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetChestInventoryDataResponse()); }
    public static GetChestInventoryDataResponse Deserialize(Stream stream, GetChestInventoryDataResponse instance) { return Read(stream, -1, instance); }

    public static GetChestInventoryDataResponse Deserialize(byte[] buffer, GetChestInventoryDataResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetChestInventoryDataResponse Read(Stream stream, long limit, GetChestInventoryDataResponse instance) {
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
          // Chests reuses an existing object and otherwise starts from a new PlayerChestsProto.
          instance.Chests = Data.Entities.PlayerChestsProto.DeserializeLengthDelimited(stream, instance.Chests ?? new Data.Entities.PlayerChestsProto());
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

    public static void Serialize(Stream stream, GetChestInventoryDataResponse instance) {
      if (instance.Chests != null) {
        stream.WriteByte(10);
        Data.Entities.PlayerChestsProto.SerializeLengthDelimited(stream, instance.Chests);
      }
      if (instance.Error != null) {
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetChestInventoryDataResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Ticket redemption request holding one nested TicketProto as field 1, which is left out when
  /// null.
  /// </summary>
  public class RedeemHeroGachaTicketRequest : IProtoBuf {
    public Data.Currencies.TicketProto Tickets { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RedeemHeroGachaTicketRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new RedeemHeroGachaTicketRequest()); }
    public static RedeemHeroGachaTicketRequest Deserialize(Stream stream, RedeemHeroGachaTicketRequest instance) { return Read(stream, -1, instance); }

    public static RedeemHeroGachaTicketRequest Deserialize(byte[] buffer, RedeemHeroGachaTicketRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static RedeemHeroGachaTicketRequest Read(Stream stream, long limit, RedeemHeroGachaTicketRequest instance) {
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
          // Reuses an existing Tickets object, so decoding into a reused request merges ticket
          // data.
          instance.Tickets = Data.Currencies.TicketProto.DeserializeLengthDelimited(stream, instance.Tickets ?? new Data.Currencies.TicketProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, RedeemHeroGachaTicketRequest instance) {
      if (instance.Tickets != null) {
        stream.WriteByte(10);
        // Key 10 is followed by TicketProto's own length prefix and body.
        Data.Currencies.TicketProto.SerializeLengthDelimited(stream, instance.Tickets);
      }
    }

    public static byte[] SerializeToBytes(RedeemHeroGachaTicketRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Redemption result: an optional new hero id, an optional error and an optional delta update, as
  /// fields 1 to 3.
  /// </summary>
  public class RedeemHeroGachaTicketResponse : IProtoBuf {
    public long? NewHeroId { get; set; }
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RedeemHeroGachaTicketResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new RedeemHeroGachaTicketResponse()); }
    public static RedeemHeroGachaTicketResponse Deserialize(Stream stream, RedeemHeroGachaTicketResponse instance) { return Read(stream, -1, instance); }

    public static RedeemHeroGachaTicketResponse Deserialize(byte[] buffer, RedeemHeroGachaTicketResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static RedeemHeroGachaTicketResponse Read(Stream stream, long limit, RedeemHeroGachaTicketResponse instance) {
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
          // NewHeroId gets a value only when field 1 is present, so null means the response
          // carried no id.
          instance.NewHeroId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        case 3:
          // Deltas is field 3 here, as in CollectQuestRewardResponse, but field 2 in
          // TutorialFinishedResponse.
          instance.Deltas = Data.Entities.DeltaUpdateProto.DeserializeLengthDelimited(stream, instance.Deltas ?? new Data.Entities.DeltaUpdateProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, RedeemHeroGachaTicketResponse instance) {
      if (instance.NewHeroId != null) {
        stream.WriteByte(8);
        // The long id is reinterpreted as ulong for the varint, and the read side's long cast
        // restores it.
        ProtocolParser.WriteUInt64(stream, (ulong)instance.NewHeroId.Value);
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

    public static byte[] SerializeToBytes(RedeemHeroGachaTicketResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }
  #endregion
}

#endregion
