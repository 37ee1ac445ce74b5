/*
 * Defines the wire messages for three hero actions (marking a hero as favorite, powering up a hero
 * and evolving a hero), each as a request and response pair. In every class ToBytes calls
 * SerializeToBytes, which runs Serialize over a MemoryStream. ToObject and the static Deserialize
 * overloads wrap a buffer in a MemoryStream and hand it to a private Read loop with no length
 * limit. Requests carry hero ids as varints. All three responses share one shape: an optional
 * ErrorMessage and an optional DeltaUpdateProto, each written and read as a length-delimited
 * nested message.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Entities.Hero {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.Collections.Generic;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// Request naming one hero and a flag. Both fields are plain values, so Serialize writes them on
  /// every call, even when they are zero or false.
  /// </summary>
  public class SetHeroAsFavoriteRequest : IProtoBuf {
    public long HeroId { get; set; }
    public bool SetFlag { get; set; }

    /// <summary>
    /// Merges the buffer into this object and returns it, so fields absent from the buffer keep
    /// their current values.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    /// <summary>
    /// Starts from a fresh instance, so any field absent from the buffer stays at its default, 0 or
    /// false here.
    /// </summary>
    public static SetHeroAsFavoriteRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new SetHeroAsFavoriteRequest()); }
    public static SetHeroAsFavoriteRequest Deserialize(Stream stream, SetHeroAsFavoriteRequest instance) { return Read(stream, -1, instance); }

    public static SetHeroAsFavoriteRequest Deserialize(byte[] buffer, SetHeroAsFavoriteRequest instance) {
      // The stream is disposed after Read returns, and the result holds no reference to it.
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static SetHeroAsFavoriteRequest Read(Stream stream, long limit, SetHeroAsFavoriteRequest instance) {
      // A negative limit means read until the stream ends. Read is only called here with -1, so
      // the loop stops at the first ReadByte that returns -1 between fields.
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          // With a non-negative limit, running out of bytes before reaching it is an error rather
          // than a normal end.
          throw new EndOfStreamException();
        }
        // The first byte of the key has already been consumed, so it is passed in and ReadKey
        // treats it as the start of the key.
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        // Field number 0 is not allowed in protocol buffers, so a zero here means the reader is
        // out of step with the message layout.
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // The varint is read as unsigned and cast back, so an id written as -1 (ten bytes, all
          // bits set) comes back as -1.
          instance.HeroId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.SetFlag = ProtocolParser.ReadBool(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, SetHeroAsFavoriteRequest instance) {
      // Key byte 8 is field 1 with wire type 0 (varint), that is (1 << 3) | 0. Example: HeroId 5
      // and SetFlag true encode as 08 05 10 01.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
      // Key byte 16 is field 2 with wire type 0: (2 << 3) | 0.
      stream.WriteByte(16);
      ProtocolParser.WriteBool(stream, instance.SetFlag);
    }

    /// <summary>
    /// ToArray returns only the bytes written, not the stream's whole internal buffer.
    /// </summary>
    public static byte[] SerializeToBytes(SetHeroAsFavoriteRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Either part may be missing, and a response with neither set serializes to an empty array,
  /// which deserializes back to one with both null.
  /// </summary>
  public class SetHeroAsFavoriteResponse : IProtoBuf {
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static SetHeroAsFavoriteResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new SetHeroAsFavoriteResponse()); }
    public static SetHeroAsFavoriteResponse Deserialize(Stream stream, SetHeroAsFavoriteResponse instance) { return Read(stream, -1, instance); }

    public static SetHeroAsFavoriteResponse Deserialize(byte[] buffer, SetHeroAsFavoriteResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static SetHeroAsFavoriteResponse Read(Stream stream, long limit, SetHeroAsFavoriteResponse instance) {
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
          // If Error is already set, a repeated field 1 is merged into the existing ErrorMessage
          // instead of replacing it. The same holds for Deltas below.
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

    public static void Serialize(Stream stream, SetHeroAsFavoriteResponse instance) {
      if (instance.Error != null) {
        // Key byte 10 is field 1 with wire type 2 (length-delimited), that is (1 << 3) | 2. The
        // nested writer supplies the length prefix.
        stream.WriteByte(10);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        // Key byte 18 is field 2 with wire type 2: (2 << 3) | 2.
        stream.WriteByte(18);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(SetHeroAsFavoriteResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Food ids form a repeated field, and their order on the wire follows the list order.
  /// </summary>
  public class PowerUpHeroRequest : IProtoBuf {
    public long TargetHeroId { get; set; }
    public List<long> FoodHeroIds { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PowerUpHeroRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new PowerUpHeroRequest()); }
    public static PowerUpHeroRequest Deserialize(Stream stream, PowerUpHeroRequest instance) { return Read(stream, -1, instance); }

    public static PowerUpHeroRequest Deserialize(byte[] buffer, PowerUpHeroRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static PowerUpHeroRequest Read(Stream stream, long limit, PowerUpHeroRequest instance) {
      // Creates the list before any field-2 key arrives, so after Read it is never null, even when
      // the stream holds no food ids.
      if (instance.FoodHeroIds == null)
        instance.FoodHeroIds = new List<long>();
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
          instance.TargetHeroId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // Each field-2 key appends one id to whatever the instance already held, so
          // deserializing twice into the same object accumulates ids.
          instance.FoodHeroIds.Add((long)ProtocolParser.ReadUInt64(stream));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, PowerUpHeroRequest instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetHeroId);
      // A null list and an empty list produce the same bytes: no field-2 keys at all. Example:
      // TargetHeroId 7 with food ids 3 and 4 encodes as 08 07 10 03 10 04.
      if (instance.FoodHeroIds != null) {
        foreach (var element in instance.FoodHeroIds) {
          stream.WriteByte(16);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(PowerUpHeroRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Same fields, keys and nesting as SetHeroAsFavoriteResponse.
  /// </summary>
  public class PowerUpHeroResponse : IProtoBuf {
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PowerUpHeroResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new PowerUpHeroResponse()); }
    public static PowerUpHeroResponse Deserialize(Stream stream, PowerUpHeroResponse instance) { return Read(stream, -1, instance); }

    public static PowerUpHeroResponse Deserialize(byte[] buffer, PowerUpHeroResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static PowerUpHeroResponse Read(Stream stream, long limit, PowerUpHeroResponse instance) {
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
          // After Read, a null Error means the stream had no field 1.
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

    public static void Serialize(Stream stream, PowerUpHeroResponse instance) {
      if (instance.Error != null) {
        stream.WriteByte(10);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(18);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    public static byte[] SerializeToBytes(PowerUpHeroResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Same layout as PowerUpHeroRequest: the target id is field 1 and the food ids are repeated at
  /// field 2.
  /// </summary>
  public class EvolveHeroRequest : IProtoBuf {
    public long TargetHeroId { get; set; }
    public List<long> FoodHeroIds { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static EvolveHeroRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new EvolveHeroRequest()); }
    public static EvolveHeroRequest Deserialize(Stream stream, EvolveHeroRequest instance) { return Read(stream, -1, instance); }

    public static EvolveHeroRequest Deserialize(byte[] buffer, EvolveHeroRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static EvolveHeroRequest Read(Stream stream, long limit, EvolveHeroRequest instance) {
      // As in PowerUpHeroRequest, a deserialized instance always has a non-null list.
      if (instance.FoodHeroIds == null)
        instance.FoodHeroIds = new List<long>();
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
          instance.TargetHeroId = (long)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          instance.FoodHeroIds.Add((long)ProtocolParser.ReadUInt64(stream));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, EvolveHeroRequest instance) {
      stream.WriteByte(8);
      // TargetHeroId is written even when it is 0, as the two bytes 08 00.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetHeroId);
      if (instance.FoodHeroIds != null) {
        foreach (var element in instance.FoodHeroIds) {
          stream.WriteByte(16);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(EvolveHeroRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Same layout as the other two responses.
  /// </summary>
  public class EvolveHeroResponse : IProtoBuf {
    public ErrorMessage Error { get; set; }
    public Data.Entities.DeltaUpdateProto Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static EvolveHeroResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new EvolveHeroResponse()); }
    public static EvolveHeroResponse Deserialize(Stream stream, EvolveHeroResponse instance) { return Read(stream, -1, instance); }

    public static EvolveHeroResponse Deserialize(byte[] buffer, EvolveHeroResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static EvolveHeroResponse Read(Stream stream, long limit, EvolveHeroResponse instance) {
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
      // Returns the instance passed in, not a copy, so callers that supplied an instance see the
      // changes on it.
      return instance;
    }

    public static void Serialize(Stream stream, EvolveHeroResponse instance) {
      if (instance.Error != null) {
        stream.WriteByte(10);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
      if (instance.Deltas != null) {
        stream.WriteByte(18);
        Data.Entities.DeltaUpdateProto.SerializeLengthDelimited(stream, instance.Deltas);
      }
    }

    /// <summary>
    /// Encodes the response into a fresh byte array, which is empty when both Error and Deltas are
    /// null.
    /// </summary>
    public static byte[] SerializeToBytes(EvolveHeroResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }
  #endregion
}

#endregion
