/*
 * Encodes and decodes a protocol-buffer message that carries an unsigned ErrorCode as field 1, a
 * varint, and a required ReciptID string as field 2. The parsing lives in two static loops,
 * Deserialize and DeserializeLength; the other overloads wrap arrays or read a length prefix and
 * delegate to them. Serialize backs ToBytes, SerializeToBytes and SerializeLengthDelimited. The
 * type also serves IFRIDResponse through explicit members that convert ErrorCode to int, and
 * FromBytes refills an existing object from bytes.
 */
namespace Com.Quabeto.Core.Protocol.Player {

  public class FacebookRequestIdResponseMsg : global::Core.Payment.IFRIDResponse, SilentOrbit.ProtocolBuffers.IProtoBuf {

    public uint ErrorCode {
      get;
      set;
    }

    public string ReciptID {
      get;
      set;
    }
    /// <summary>
    /// Fills this object in place, so a field absent from buffer leaves its property as it was;
    /// FromBytes below behaves differently.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }


    public static FacebookRequestIdResponseMsg Deserialize(global::System.IO.Stream stream) {
      var instance = new FacebookRequestIdResponseMsg();
      Deserialize(stream, instance);
      return instance;
    }

    public static FacebookRequestIdResponseMsg DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new FacebookRequestIdResponseMsg();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FacebookRequestIdResponseMsg DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new FacebookRequestIdResponseMsg();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FacebookRequestIdResponseMsg Deserialize(byte[] buffer) {
      var instance = new FacebookRequestIdResponseMsg();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FacebookRequestIdResponseMsg Deserialize(byte[] buffer, FacebookRequestIdResponseMsg instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FacebookRequestIdResponseMsg Deserialize(global::System.IO.Stream stream, FacebookRequestIdResponseMsg instance) {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        // Key 8 is field 1 with wire type 0, a varint. Key 18 is field 2 with wire type 2, a
        // length-prefixed string.
        switch (keyByte)
        {
          case 8:
            instance.ErrorCode = (uint)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream); continue;

          case 18:
            instance.ReciptID = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

          default:
            // Other keys are decoded in full and their values skipped by wire type, so unknown
            // fields are ignored.
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field 0 never appears in valid data and marks a corrupt or misaligned stream.
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static FacebookRequestIdResponseMsg DeserializeLengthDelimited(global::System.IO.Stream stream, FacebookRequestIdResponseMsg instance) {
      long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      return DeserializeLength(stream, (int)length, instance);
    }

    public static FacebookRequestIdResponseMsg DeserializeLength(global::System.IO.Stream stream, int length, FacebookRequestIdResponseMsg instance) {
      // Needs a seekable stream. Stopping exactly at endPosition ends the message, and passing it
      // throws.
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

        switch (keyByte)
        {
          case 8:
            instance.ErrorCode = (uint)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream); continue;

          case 18:
            instance.ReciptID = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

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
    public static void Serialize(global::System.IO.Stream stream, FacebookRequestIdResponseMsg instance) {
      // This Pop and the Push at the end keep the parser's shared stack count unchanged.
      var msField_ErrorCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      // ErrorCode has no null state and is always written, even when 0; only ReciptID is checked.
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.ErrorCode);
      // A null ReciptID throws after ErrorCode is already in stream.
      if (instance.ReciptID == null)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("ReciptID is required by the proto specification.");
      stream.WriteByte(18);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.ReciptID));
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField_ErrorCode);
    }

    public static byte[] SerializeToBytes(FacebookRequestIdResponseMsg instance) {
      using (var ms = new global::System.IO.MemoryStream()) { Serialize(ms, instance); return ms.ToArray(); }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, FacebookRequestIdResponseMsg instance) {
      // Example: ErrorCode 0 and ReciptID "x" give 8,0,18,1,x, which is five bytes, so the prefix
      // 5 is written first.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
    /// <summary>
    /// In an unchecked context a value above int.MaxValue turns negative; for example, 4294967295
    /// gives -1.
    /// </summary>
    int global::Core.Payment.IFRIDResponse.ErrorCode { get { return (int)ErrorCode; } }
    string global::Core.Payment.IFRIDResponse.ReciptID { get { return ReciptID; } }

    public void FromBytes(byte[] bytes)
    {
      // Parses into a new instance and copies both values. Unlike ToObject, a field missing from
      // bytes therefore resets to 0 or null instead of keeping the old value.
      var response = Deserialize(bytes);
      this.ErrorCode = response.ErrorCode;
      this.ReciptID =  response.ReciptID;
    }
  }

}
