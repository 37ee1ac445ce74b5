/*
 * Defines the wire messages for four player actions: renaming the player, choosing a stage,
 * changing a team setup and finishing a rating. Each action has a request class, and the first
 * three also have a response class; every class converts between objects and protocol-buffer
 * bytes. To decode, the byte-array and stream Deserialize overloads and the instance-level
 * ToObject all end in a private Read loop, which fills the instance it is given until the stream
 * ends. To encode, SerializeToBytes runs Serialize into a fresh MemoryStream and returns its
 * contents, and ToBytes calls it for the current object. The three response types share one shape:
 * an optional error and an optional delta update, each nested as a length-delimited message.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Entities.Player {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.Collections.Generic;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// Carries one optional string, the new player name, as field 1. A null name produces an empty
  /// message, and decoding an empty buffer leaves NewName null.
  /// </summary>
  public class SetPlayerNameRequest : IProtoBuf {
    public string NewName { get; set; }

    /// <summary>
    /// Decodes into this same object instead of a new one, so any field absent from the buffer
    /// keeps its current value; the method returns this.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SetPlayerNameRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new SetPlayerNameRequest()); }
    /// <summary>
    /// Reads from the stream's current position to its end, so the stream must hold only this
    /// message; any bytes after it would be parsed as more fields.
    /// </summary>
    public static SetPlayerNameRequest Deserialize(Stream stream, SetPlayerNameRequest instance) { return Read(stream, -1, instance); }

    public static SetPlayerNameRequest Deserialize(byte[] buffer, SetPlayerNameRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// The limit is an absolute stream position at which reading stops. Its only caller passes -1,
    /// which means read until the data runs out. A repeated field 1 overwrites the earlier value,
    /// so the last name in the stream wins.
    /// </summary>
    static SetPlayerNameRequest Read(Stream stream, long limit, SetPlayerNameRequest instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        // Running out of data where a key would start is the normal finish for an unbounded read.
        // With a real limit, it means the data ended before the declared length, so an exception
        // is thrown.
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        // The byte already consumed is passed to ReadKey along with the stream, so ReadKey can
        // read further bytes when a key spans more than one byte and then split the key into field
        // number and wire type.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        // Field number 0 is never valid in protocol buffers, so a zero key means corrupt or
        // misaligned input rather than an unknown field.
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          instance.NewName = ProtocolParser.ReadString(stream);
          continue;
        default:
          // Unknown field numbers are skipped according to their wire type, so extra fields from a
          // sender do not stop decoding.
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// Writes only fields that are set, so a null NewName yields zero bytes. An empty string is
    /// still written, because only null is tested.
    /// </summary>
    public static void Serialize(Stream stream, SetPlayerNameRequest instance) {
      if (instance.NewName != null) {
        // 10 is the key for field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
        stream.WriteByte(10);
        ProtocolParser.WriteString(stream, instance.NewName);
      }
    }

    /// <summary>
    /// Returns a new array per call, holding exactly the bytes Serialize wrote.
    /// </summary>
    public static byte[] SerializeToBytes(SetPlayerNameRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Reply to a rename, with an optional ErrorMessage at field 1 and an optional delta update at
  /// field 2.
  /// </summary>
  public class SetPlayerNameResponse : IProtoBuf {
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SetPlayerNameResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new SetPlayerNameResponse()); }
    public static SetPlayerNameResponse Deserialize(Stream stream, SetPlayerNameResponse instance) { return Read(stream, -1, instance); }

    public static SetPlayerNameResponse Deserialize(byte[] buffer, SetPlayerNameResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static SetPlayerNameResponse Read(Stream stream, long limit, SetPlayerNameResponse instance) {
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
          // If Error already holds an object, the nested bytes are merged into it rather than
          // replacing it, so decoding into a reused response combines old and new contents. A new
          // ErrorMessage is created only when none exists.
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

    public static void Serialize(Stream stream, SetPlayerNameResponse instance) {
      if (instance.Error != null) {
        // Keys 10 and 18 mark fields 1 and 2 as length-delimited; 18 is (2 << 3) | 2. Each nested
        // message is written through its own SerializeLengthDelimited.
        stream.WriteByte(10);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(18);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(SetPlayerNameResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Holds a single StageInfos enum value as field 1, sent as a varint.
  /// </summary>
  public class SetPlayerStageRequest : IProtoBuf {
    public Data.Gamedata.StageInfos StageInfo { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SetPlayerStageRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new SetPlayerStageRequest()); }
    public static SetPlayerStageRequest Deserialize(Stream stream, SetPlayerStageRequest instance) { return Read(stream, -1, instance); }

    public static SetPlayerStageRequest Deserialize(byte[] buffer, SetPlayerStageRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static SetPlayerStageRequest Read(Stream stream, long limit, SetPlayerStageRequest instance) {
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
          // The varint is cast back to the enum without a range check, so a number with no named
          // member still lands in StageInfo as that raw value.
          instance.StageInfo = (Data.Gamedata.StageInfos)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// StageInfo is always written, even at its default, because it is not nullable. Key 8 is field
    /// 1 with wire type 0 (varint).
    /// </summary>
    public static void Serialize(Stream stream, SetPlayerStageRequest instance) {
      stream.WriteByte(8);
      // Example: an enum with underlying value 3 encodes, together with the key, as the two bytes
      // 8 3.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.StageInfo);
    }

    public static byte[] SerializeToBytes(SetPlayerStageRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Same layout as the rename response: Error at field 1 and Deltas at field 2, both optional.
  /// </summary>
  public class SetPlayerStageResponse : IProtoBuf {
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SetPlayerStageResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new SetPlayerStageResponse()); }
    public static SetPlayerStageResponse Deserialize(Stream stream, SetPlayerStageResponse instance) { return Read(stream, -1, instance); }

    public static SetPlayerStageResponse Deserialize(byte[] buffer, SetPlayerStageResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static SetPlayerStageResponse Read(Stream stream, long limit, SetPlayerStageResponse instance) {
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
          // A second field-1 entry in the stream merges into the Error object created by the
          // first.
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
    /// An instance with both properties null serializes to an empty array, and Read turns that back
    /// into an instance with both still null.
    /// </summary>
    public static void Serialize(Stream stream, SetPlayerStageResponse instance) {
      if (instance.Error != null) {
        stream.WriteByte(10);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(18);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(SetPlayerStageResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Describes a team setup: TeamId at field 1, LeaderId at field 2, and HeroId as a repeated field
  /// 3 with one value per hero.
  /// </summary>
  public class ChangeTeamSetupRequest : IProtoBuf {
    public int TeamId { get; set; }
    public long LeaderId { get; set; }
    public List<long> HeroId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static ChangeTeamSetupRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new ChangeTeamSetupRequest()); }
    public static ChangeTeamSetupRequest Deserialize(Stream stream, ChangeTeamSetupRequest instance) { return Read(stream, -1, instance); }

    public static ChangeTeamSetupRequest Deserialize(byte[] buffer, ChangeTeamSetupRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static ChangeTeamSetupRequest Read(Stream stream, long limit, ChangeTeamSetupRequest instance) {
      // The list is created before reading so field-3 values can be appended. An existing list is
      // kept and added to, not cleared, so decoding into a reused request accumulates heroes from
      // both sources.
      if (instance.HeroId == null)
        instance.HeroId = new List<long>();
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
          // Truncating the 64-bit varint to int restores negative values that were written
          // sign-extended. For example, TeamId -1 goes out as ten bytes of all-ones and comes back
          // as -1.
          instance.TeamId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.LeaderId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 3:
          // Each field-3 entry appends one element, so list order follows stream order and
          // duplicates are kept.
          instance.HeroId.Add((long)ProtocolParser.ReadUInt64(stream));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    /// <summary>
    /// TeamId and LeaderId are always written, even when zero, with keys 8 and 16 (fields 1 and 2,
    /// varint).
    /// </summary>
    public static void Serialize(Stream stream, ChangeTeamSetupRequest instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.TeamId);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
      if (instance.HeroId != null) {
        // Each hero gets its own key, 24 = (3 << 3) | 0, before its value, rather than one packed
        // block. HeroId [5, 7] adds the bytes 24 5 24 7, and an empty or null list writes nothing
        // for field 3.
        foreach (var element in instance.HeroId) {
          stream.WriteByte(24);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(ChangeTeamSetupRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Reply to a team change, with the same optional Error and Deltas fields as the other responses
  /// here.
  /// </summary>
  public class ChangeTeamSetupResponse : IProtoBuf {
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static ChangeTeamSetupResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new ChangeTeamSetupResponse()); }
    public static ChangeTeamSetupResponse Deserialize(Stream stream, ChangeTeamSetupResponse instance) { return Read(stream, -1, instance); }

    public static ChangeTeamSetupResponse Deserialize(byte[] buffer, ChangeTeamSetupResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static ChangeTeamSetupResponse Read(Stream stream, long limit, ChangeTeamSetupResponse instance) {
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

    /// <summary>
    /// Writes Error before Deltas, in field order, and omits each one when null.
    /// </summary>
    public static void Serialize(Stream stream, ChangeTeamSetupResponse instance) {
      if (instance.Error != null) {
        stream.WriteByte(10);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(18);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(ChangeTeamSetupResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Has no fields, so it works as a bare signal; serializing always produces a zero-length byte
  /// array.
  /// </summary>
  public class RatingFinishedRequest : IProtoBuf {
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static RatingFinishedRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new RatingFinishedRequest()); }
    public static RatingFinishedRequest Deserialize(Stream stream, RatingFinishedRequest instance) { return Read(stream, -1, instance); }

    public static RatingFinishedRequest Deserialize(byte[] buffer, RatingFinishedRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// With no known fields, every key other than 0 is skipped, so any payload decodes to the same
    /// empty instance.
    /// </summary>
    static RatingFinishedRequest Read(Stream stream, long limit, RatingFinishedRequest instance) {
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
    /// Writes nothing and never reads the instance, so ToBytes returns an empty array and a null
    /// argument causes no exception here.
    /// </summary>
    public static void Serialize(Stream stream, RatingFinishedRequest instance) {
    }

    public static byte[] SerializeToBytes(RatingFinishedRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }
  #endregion
}

#endregion
