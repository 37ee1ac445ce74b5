/*
 * Encodes and decodes a protocol-buffer message of two required strings, TransactionId as field 1
 * and Store as field 2, each a length-prefixed UTF-8 string. The parsing logic lives in two static
 * loops. Deserialize reads to end of stream, and DeserializeLength reads a bounded number of
 * bytes. The other Deserialize overloads wrap an array in a MemoryStream or read a varint length
 * prefix, then delegate to those loops. Serialize writes both fields in field order and throws on
 * null; SerializeToBytes and SerializeLengthDelimited build on it, and ToObject and ToBytes expose
 * the same work on an instance.
 */
namespace Com.Quabeto.Core.Protocol.Payment.Mobile {

  public class FinishTransationRequestMsg : global::Core.Payment.IFTARequest, SilentOrbit.ProtocolBuffers.IProtoBuf {

    public string TransactionId {
      get;
      set;
    }

    public string Store {
      get;
      set;
    }

    /// <summary>
    /// Parses into this object rather than a new one, so a property whose field is absent from
    /// buffer keeps its current value.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }


    public static FinishTransationRequestMsg Deserialize(global::System.IO.Stream stream) {
      var instance = new FinishTransationRequestMsg();
      Deserialize(stream, instance);
      return instance;
    }

    public static FinishTransationRequestMsg DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new FinishTransationRequestMsg();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FinishTransationRequestMsg DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new FinishTransationRequestMsg();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FinishTransationRequestMsg Deserialize(byte[] buffer) {
      var instance = new FinishTransationRequestMsg();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FinishTransationRequestMsg Deserialize(byte[] buffer, FinishTransationRequestMsg instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads keys until ReadByte returns -1, so it consumes everything left in stream. Fields may
    /// come in any order, and a repeated field overwrites the earlier value.
    /// </summary>
    public static FinishTransationRequestMsg Deserialize(global::System.IO.Stream stream, FinishTransationRequestMsg instance) {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        // A key byte is (field number << 3) | wire type, so 10 is field 1 and 18 is field 2, both
        // wire type 2, a length-prefixed string. Keys for fields 1 to 15 fit in one byte, which
        // lets the switch match them directly.
        switch (keyByte)
        {
          case 10:
            instance.TransactionId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

          case 18:
            instance.Store = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

          default:
            // Other keys may span more than one varint byte, so they are decoded in full and their
            // values skipped by wire type, letting unknown fields pass.
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field 0 never occurs in valid protocol-buffer data, so it marks a corrupt or
            // misaligned stream.
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static FinishTransationRequestMsg DeserializeLengthDelimited(global::System.IO.Stream stream, FinishTransationRequestMsg instance) {
      // The prefix is a varint; a first byte of 7, for example, means seven bytes of message
      // follow.
      long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      return DeserializeLength(stream, (int)length, instance);
    }

    public static FinishTransationRequestMsg DeserializeLength(global::System.IO.Stream stream, int length, FinishTransationRequestMsg instance) {
      // Needs a seekable stream for Position. Example: at Position 5 with length 12 the loop stops
      // at 17, and a value that ends at 18 overran the bound and throws.
      long endPosition = stream.Position + length;
      while (true)
      {
        if (stream.Position >= endPosition)
        {
          if (stream.Position == endPosition)
            break;
          else
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
        }
        // Unlike Deserialize, running out of data inside the bound is an error, since the length
        // promised more bytes.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        switch (keyByte)
        {
          case 10:
            instance.TransactionId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

          case 18:
            instance.Store = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

          default:
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }
    public static void Serialize(global::System.IO.Stream stream, FinishTransationRequestMsg instance) {
      // The Pop here and the Push at the end stay paired so the parser's shared stack keeps the
      // same count after each call.
      var msField_TransactionId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.TransactionId == null)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("TransactionId is required by the proto specification.");
      stream.WriteByte(10);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.TransactionId));
      // When Store is null, TransactionId has already been written to stream before the exception,
      // leaving a partial message there.
      if (instance.Store == null)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Store is required by the proto specification.");
      stream.WriteByte(18);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Store));
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField_TransactionId);
    }

    public static byte[] SerializeToBytes(FinishTransationRequestMsg instance) {
      using (var ms = new global::System.IO.MemoryStream()) { Serialize(ms, instance); return ms.ToArray(); }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, FinishTransationRequestMsg instance) {
      // Serializes into a buffer first because the varint length prefix must be known before the
      // body. Example: TransactionId "ab" and Store "c" give 10,2,a,b,18,1,c, which is seven
      // bytes, so the stream gets 7 and then those seven bytes.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
