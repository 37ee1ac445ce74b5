/*
 * Reads and writes four message types in protobuf wire format: two outer messages that each hold a
 * repeated nested field, and the two element types they contain. Each outer Read runs to the end
 * of its stream and appends one element for every field-1 key. Each element is read through
 * DeserializeLengthDelimited, which turns a length prefix into an absolute end position for the
 * inner Read. Writing mirrors this: the outer Serialize writes a tag per element, and the
 * element's SerializeLengthDelimited first serializes itself to a temporary array so that its
 * length can come before its bytes.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf.Async {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.Collections.Generic;
  using System.IO;
  #endregion

  #region Messages
  /// <summary>
  /// Outer message whose only field is a repeated NewsPopupData. It has no length-delimited reader
  /// of its own, so it can only be read as a whole buffer or as a stream that ends where the
  /// message ends.
  /// </summary>
  public class NotifyNewsPopupResponse : IProtoBuf {
    public List<NewsPopupData> NewsPopups { get; set; }

    /// <summary>
    /// Deserializes into this same object and returns it, so a list that is already filled is
    /// appended to rather than replaced.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static NotifyNewsPopupResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new NotifyNewsPopupResponse()); }
    /// <summary>
    /// A limit of -1 means Read stops only at the end of the stream, so the stream must hold
    /// nothing after this message.
    /// </summary>
    public static NotifyNewsPopupResponse Deserialize(Stream stream, NotifyNewsPopupResponse instance) { return Read(stream, -1, instance); }

    public static NotifyNewsPopupResponse Deserialize(byte[] buffer, NotifyNewsPopupResponse instance) {
      // The MemoryStream is disposed once the read finishes; the filled instance is returned to
      // the caller.
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static NotifyNewsPopupResponse Read(Stream stream, long limit, NotifyNewsPopupResponse instance) {
      // The list is created before the loop, so a message with no elements comes back as an empty
      // list rather than null. A list that already exists is kept, and new elements are added
      // after its current entries.
      if (instance.NewsPopups == null)
        instance.NewsPopups = new List<NewsPopupData>();
      while (limit < 0 || stream.Position < limit) {
        int keyByte = stream.ReadByte();
        // Running out of bytes is a normal end only when there is no limit. With a limit set, the
        // stream ended inside a length-delimited message, so the data is truncated and Read
        // throws.
        if (keyByte == -1) {
          if (limit < 0)
            break;
          throw new EndOfStreamException();
        }
        var key = ProtocolParser.ReadKey((byte)keyByte, stream);
        switch (key.Field) {
        // Field number 0 is never valid in the wire format, so a key that decodes to it means the
        // stream is misaligned or corrupt.
        case 0:
          throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        case 1:
          // Each field-1 occurrence adds one element, in the order the elements appear on the
          // wire.
          instance.NewsPopups.Add(NewsPopupData.DeserializeLengthDelimited(stream, new NewsPopupData()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, NotifyNewsPopupResponse instance) {
      if (instance.NewsPopups != null) {
        foreach (var element in instance.NewsPopups) {
          // 10 is (1 << 3) | 2, which is field 1 with the length-delimited wire type. A null list
          // and an empty list both write nothing, and both read back as an empty list.
          stream.WriteByte(10);
          NewsPopupData.SerializeLengthDelimited(stream, element);
        }
      }
    }

    /// <summary>
    /// ToArray returns only the bytes written, not the stream's larger internal buffer.
    /// </summary>
    public static byte[] SerializeToBytes(NotifyNewsPopupResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Element type holding a single int. It is read and written length-delimited whenever it sits
  /// inside NotifyNewsPopupResponse.
  /// </summary>
  public class NewsPopupData : IProtoBuf {
    public int NewsId { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static NewsPopupData Deserialize(byte[] buffer) { return Deserialize(buffer, new NewsPopupData()); }
    public static NewsPopupData Deserialize(Stream stream, NewsPopupData instance) { return Read(stream, -1, instance); }

    public static NewsPopupData Deserialize(byte[] buffer, NewsPopupData instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static NewsPopupData DeserializeLengthDelimited(Stream stream, NewsPopupData instance) {
      // The varint length prefix is added to the current position to give an absolute end. For
      // example, a prefix of 2 with the stream at position 6 after reading it gives a limit of 8.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      // Read stops as soon as the position reaches the limit, but a field whose value runs across
      // the boundary leaves the position past it; that overrun is caught here.
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static NewsPopupData Read(Stream stream, long limit, NewsPopupData instance) {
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
          // The cast keeps only the low 32 bits. For example, -1 is written as the ten-byte varint
          // of 0xFFFFFFFFFFFFFFFF and comes back as -1. If field 1 appears more than once, the
          // last value wins.
          instance.NewsId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, NewsPopupData instance) {
      // 8 is (1 << 3) | 0, which is field 1 as a varint. NewsId is written even when it is 0, so
      // an element with id 0 is the bytes 8, 0.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.NewsId);
    }

    public static byte[] SerializeToBytes(NewsPopupData instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, NewsPopupData instance) {
      // The whole element is serialized before anything is written, because its length has to
      // precede it. For example, NewsId 5 produces the buffer {8, 5}, so the stream receives 2, 8,
      // 5.
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Same shape as NotifyNewsPopupResponse, but each field-1 entry is a PointEventDeltaUpdateProto.
  /// </summary>
  public class AsyncPointEventUpdatedResponse : IProtoBuf {
    public List<PointEventDeltaUpdateProto> Deltas { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static AsyncPointEventUpdatedResponse Deserialize(byte[] buffer) { return Deserialize(buffer, new AsyncPointEventUpdatedResponse()); }
    public static AsyncPointEventUpdatedResponse Deserialize(Stream stream, AsyncPointEventUpdatedResponse instance) { return Read(stream, -1, instance); }

    public static AsyncPointEventUpdatedResponse Deserialize(byte[] buffer, AsyncPointEventUpdatedResponse instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    static AsyncPointEventUpdatedResponse Read(Stream stream, long limit, AsyncPointEventUpdatedResponse instance) {
      // As with the news list, a missing list is created here and an existing list keeps its
      // earlier entries.
      if (instance.Deltas == null)
        instance.Deltas = new List<PointEventDeltaUpdateProto>();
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
          // Each delta gets a fresh instance and is bounded by its own length prefix, so one delta
          // cannot read into the next.
          instance.Deltas.Add(PointEventDeltaUpdateProto.DeserializeLengthDelimited(stream, new PointEventDeltaUpdateProto()));
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, AsyncPointEventUpdatedResponse instance) {
      if (instance.Deltas != null) {
        foreach (var element in instance.Deltas) {
          // The tag byte 10 marks field 1 as length-delimited. It is repeated for every element,
          // not written once for the whole list.
          stream.WriteByte(10);
          PointEventDeltaUpdateProto.SerializeLengthDelimited(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(AsyncPointEventUpdatedResponse instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  /// <summary>
  /// Delta for one event: an int id that is always present on write, plus an optional nested rank
  /// record.
  /// </summary>
  public class PointEventDeltaUpdateProto : IProtoBuf {
    public int EventId { get; set; }
    public Data.Entities.EventRankDetailProto MyRank { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static PointEventDeltaUpdateProto Deserialize(byte[] buffer) { return Deserialize(buffer, new PointEventDeltaUpdateProto()); }
    public static PointEventDeltaUpdateProto Deserialize(Stream stream, PointEventDeltaUpdateProto instance) { return Read(stream, -1, instance); }

    public static PointEventDeltaUpdateProto Deserialize(byte[] buffer, PointEventDeltaUpdateProto instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static PointEventDeltaUpdateProto DeserializeLengthDelimited(Stream stream, PointEventDeltaUpdateProto instance) {
      // Same length-prefix bounding as NewsPopupData.DeserializeLengthDelimited, including the
      // check that the inner read ended exactly on the limit.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static PointEventDeltaUpdateProto Read(Stream stream, long limit, PointEventDeltaUpdateProto instance) {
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
          instance.EventId = (int)ProtocolParser.ReadUInt64(stream);
          continue;
        case 2:
          // An existing MyRank is passed in as the target, so a second field-2 occurrence, or a
          // reused instance, merges into the same rank object instead of replacing it.
          instance.MyRank = Data.Entities.EventRankDetailProto.DeserializeLengthDelimited(stream, instance.MyRank ?? new Data.Entities.EventRankDetailProto());
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, PointEventDeltaUpdateProto instance) {
      // EventId is always written as field 1 varint (tag 8), even when it is zero.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.EventId);
      if (instance.MyRank != null) {
        // 18 is (2 << 3) | 2, which is field 2 length-delimited. When MyRank is null nothing is
        // written, and a freshly read instance leaves it null.
        stream.WriteByte(18);
        Data.Entities.EventRankDetailProto.SerializeLengthDelimited(stream, instance.MyRank);
      }
    }

    public static byte[] SerializeToBytes(PointEventDeltaUpdateProto instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, PointEventDeltaUpdateProto instance) {
      // The rank's bytes are produced in full first, so the varint length written before them is
      // exact.
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  #endregion
}

#endregion
