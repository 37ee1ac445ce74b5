/*
 * Encodes and decodes a message with no fields of its own. Deserialize and DeserializeLength read
 * and discard every key they meet, so any input that parses yields an empty instance, and
 * Serialize writes no bytes. The remaining overloads wrap arrays in a MemoryStream or read a
 * varint length prefix, then delegate to those two loops.
 */
namespace Com.Quabeto.Core.Protocol.Payment.Mobile {

  public class FinishTransationResponseMsg : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      // No field is kept, so once buffer parses this returns this unchanged.
      return Deserialize(buffer, this);
    }
    public static FinishTransationResponseMsg Deserialize(global::System.IO.Stream stream) {
      var instance = new FinishTransationResponseMsg();
      Deserialize(stream, instance);
      return instance;
    }

    public static FinishTransationResponseMsg DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new FinishTransationResponseMsg();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FinishTransationResponseMsg DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new FinishTransationResponseMsg();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FinishTransationResponseMsg Deserialize(byte[] buffer) {
      var instance = new FinishTransationResponseMsg();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FinishTransationResponseMsg Deserialize(byte[] buffer, FinishTransationResponseMsg instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FinishTransationResponseMsg Deserialize(global::System.IO.Stream stream, FinishTransationResponseMsg instance) {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        // No key is known here, so every key, whatever its field, is decoded in full and its value
        // skipped by wire type.
        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        // Field 0 never occurs in valid data, so it marks a corrupt or misaligned stream.
        if (key.Field == 0)
          throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        continue;
      }
      return instance;
    }

    public static FinishTransationResponseMsg DeserializeLengthDelimited(global::System.IO.Stream stream, FinishTransationResponseMsg instance) {
      // A prefix of 0 makes DeserializeLength return without reading anything more.
      long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      return DeserializeLength(stream, (int)length, instance);
    }

    public static FinishTransationResponseMsg DeserializeLength(global::System.IO.Stream stream, int length, FinishTransationResponseMsg instance) {
      // With length 0 the loop stops before reading. A skipped value that ends past endPosition
      // throws, and the stream must be seekable for Position.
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
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        continue;
      }
      return instance;
    }
    public byte[] ToBytes() {
      return SerializeToBytes(this);
    }
    public static void Serialize(global::System.IO.Stream stream, FinishTransationResponseMsg instance) {
      // Writes nothing; the Pop and Push leave the parser's shared stack as it was.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop());
    }

    public static byte[] SerializeToBytes(FinishTransationResponseMsg instance) {
      // Returns an empty array, since Serialize writes no bytes.
      using (var ms = new global::System.IO.MemoryStream()) { Serialize(ms, instance); return ms.ToArray(); }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, FinishTransationResponseMsg instance) {
      // The body is empty, so this writes only the single varint byte 0 as the length prefix.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
