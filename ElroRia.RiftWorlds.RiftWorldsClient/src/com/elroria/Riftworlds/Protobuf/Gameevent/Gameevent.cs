/*
 * Wire messages for game events: a request naming one event type, a response carrying the matching
 * events and an optional error, and a message carrying a single event. Deserialize wraps a byte
 * buffer in a MemoryStream and runs Read with limit -1, so parsing stops at the end of the stream.
 * ToBytes and SerializeToBytes go the other way through Serialize. Nested values are framed by
 * their own types' length-delimited methods; ErrorMessage's version reads a length prefix, parses
 * up to that end position and throws if it stops anywhere else.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Gameevent {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.Collections.Generic;
  using System.IO;
  #endregion

  #region Messages
  public class GetGameEventsRequest : IProtoBuf {
    public Data.Gamedata.GameEventTypes Type { get; set; }

    /// <summary>
    /// Parses into this same instance, so a buffer without field 1 leaves Type as it was.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetGameEventsRequest Deserialize(byte[] buffer) { return Deserialize(buffer, new GetGameEventsRequest()); }
    public static GetGameEventsRequest Deserialize(Stream stream, GetGameEventsRequest instance) { return Read(stream, -1, instance); }

    public static GetGameEventsRequest Deserialize(byte[] buffer, GetGameEventsRequest instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// With a negative limit the loop runs until ReadByte reports end of stream; with a limit it
    /// stops at that position, and running out of bytes before it is an error.
    /// </summary>
    static GetGameEventsRequest Read(Stream stream, long limit, GetGameEventsRequest instance) {
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        // Field number 0 is never valid in protobuf, so a key that decodes to it means the stream
        // is misaligned or corrupt.
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // The varint is cast to the enum without a range check, so numbers the enum does not
          // name are kept as they are.
          instance.Type = (Data.Gamedata.GameEventTypes)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetGameEventsRequest instance) {
      // Key byte 8 is field 1 with wire type 0 (varint). Type is written even when it is zero, so
      // Type 3 serialises to the bytes 08 03.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
    }

    public static byte[] SerializeToBytes(GetGameEventsRequest instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  public class GetGameEventsResponse : IProtoBuf {
    public List<Data.Entities.GameEventDetailProto> Events { get; set; }
    public ErrorMessage Error { get; set; }

    /// <summary>
    /// Deserialising into this appends decoded events to any list Events already holds and merges
    /// into the existing Error.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static GetGameEventsResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new GetGameEventsResponse()); }
    public static GetGameEventsResponse Deserialize(Stream stream, GetGameEventsResponse instance) { return Read(stream, -1, instance); }

    public static GetGameEventsResponse Deserialize(byte[] buffer, GetGameEventsResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static GetGameEventsResponse Read(Stream stream, long limit, GetGameEventsResponse instance) {
      // Events is never null after a read, even when the message has no events; a list that is
      // already there is kept and added to.
      if (instance.Events == null)
        instance.Events = new List<Data.Entities.GameEventDetailProto>();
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
          // Each occurrence of field 1 is one length-delimited event, decoded into a fresh object
          // and appended in wire order.
          instance.Events.Add(Data.Entities.GameEventDetailProto.DeserializeLengthDelimited(stream, new Data.Entities.GameEventDetailProto()));
          continue;
        case 2:
          // A repeated field 2 merges into the same ErrorMessage, so the last code read wins.
          instance.Error = ErrorMessage.DeserializeLengthDelimited(stream, instance.Error ?? new ErrorMessage());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, GetGameEventsResponse instance) {
      // A null Events list and an empty one both write no bytes for field 1, and the reader turns
      // either into an empty list.
      if (instance.Events != null) {
        foreach (var element in instance.Events) {
          // Key byte 10 is field 1 with wire type 2 (length-delimited) and is written before every
          // element.
          stream.WriteByte(10);
          Data.Entities.GameEventDetailProto.SerializeLengthDelimited(stream, element);
        }
      }
      if (instance.Error != null) {
        // Key byte 18 is field 2 with wire type 2, followed by the error's length prefix and body.
        stream.WriteByte(18);
        ErrorMessage.SerializeLengthDelimited(stream, instance.Error);
      }
    }

    public static byte[] SerializeToBytes(GetGameEventsResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  public class AsyncGameEventsResponse : IProtoBuf {
    public Data.Entities.GameEventDetailProto Event { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static AsyncGameEventsResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new AsyncGameEventsResponse()); }
    public static AsyncGameEventsResponse Deserialize(Stream stream, AsyncGameEventsResponse instance) { return Read(stream, -1, instance); }

    public static AsyncGameEventsResponse Deserialize(byte[] buffer, AsyncGameEventsResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static AsyncGameEventsResponse Read(Stream stream, long limit, AsyncGameEventsResponse instance) {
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
          // An existing Event is reused as the merge target, so a repeated field 1 updates the
          // same object.
          instance.Event = Data.Entities.GameEventDetailProto.DeserializeLengthDelimited(stream, instance.Event ?? new Data.Entities.GameEventDetailProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, AsyncGameEventsResponse instance) {
      if (instance.Event != null) {
        // A null Event produces an empty message of zero bytes, which reads back with Event null.
        stream.WriteByte(10);
        Data.Entities.GameEventDetailProto.SerializeLengthDelimited(stream, instance.Event);
      }
    }

    public static byte[] SerializeToBytes(AsyncGameEventsResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }
  #endregion
}

#endregion
