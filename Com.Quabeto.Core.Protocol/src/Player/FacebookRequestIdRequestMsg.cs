/*
 * Encodes and decodes a protocol-buffer message of three required strings: ProductURL,
 * CurrencyCode and Locale as fields 1, 2 and 3, each a length-prefixed UTF-8 string. The parsing
 * lives in two static loops, Deserialize and DeserializeLength. The other Deserialize overloads
 * wrap arrays in a MemoryStream or read a varint length prefix and delegate to them. Serialize
 * writes the fields in field-number order and throws on any null, and SerializeToBytes and
 * SerializeLengthDelimited build on it.
 */
namespace Com.Quabeto.Core.Protocol.Player {

  public class FacebookRequestIdRequestMsg : global::Core.Payment.IFRIDRequest, SilentOrbit.ProtocolBuffers.IProtoBuf {

    public string ProductURL {
      get;
      set;
    }

    public string CurrencyCode {
      get;
      set;
    }

    public string Locale {
      get;
      set;
    }
    /// <summary>
    /// Fills this object in place, so a property whose field is absent from buffer keeps its prior
    /// value.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }


    public static FacebookRequestIdRequestMsg Deserialize(global::System.IO.Stream stream) {
      var instance = new FacebookRequestIdRequestMsg();
      Deserialize(stream, instance);
      return instance;
    }

    public static FacebookRequestIdRequestMsg DeserializeLengthDelimited(global::System.IO.Stream stream) {
      var instance = new FacebookRequestIdRequestMsg();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FacebookRequestIdRequestMsg DeserializeLength(global::System.IO.Stream stream, int length) {
      var instance = new FacebookRequestIdRequestMsg();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FacebookRequestIdRequestMsg Deserialize(byte[] buffer) {
      var instance = new FacebookRequestIdRequestMsg();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FacebookRequestIdRequestMsg Deserialize(byte[] buffer, FacebookRequestIdRequestMsg instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads until ReadByte returns -1, consuming the rest of stream. Fields may arrive in any
    /// order, and a repeated one overwrites the earlier value.
    /// </summary>
    public static FacebookRequestIdRequestMsg Deserialize(global::System.IO.Stream stream, FacebookRequestIdRequestMsg instance) {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        // Each key byte is (field << 3) | wire type, so 10, 18 and 26 are fields 1, 2 and 3 with
        // wire type 2, a length-prefixed string.
        switch (keyByte)
        {
          case 10:
            instance.ProductURL = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

          case 18:
            instance.CurrencyCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

          case 26:
            instance.Locale = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

          default:
            // Keys not matched above may span several varint bytes, so they are decoded in full
            // and their values skipped by wire type, which lets unknown fields pass.
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field 0 never occurs in valid data, so a stream that yields it is corrupt or
            // misaligned.
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static FacebookRequestIdRequestMsg DeserializeLengthDelimited(global::System.IO.Stream stream, FacebookRequestIdRequestMsg instance) {
      // Reads the varint length prefix of the form SerializeLengthDelimited writes.
      long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      return DeserializeLength(stream, (int)length, instance);
    }

    public static FacebookRequestIdRequestMsg DeserializeLength(global::System.IO.Stream stream, int length, FacebookRequestIdRequestMsg instance) {
      // The stream must be seekable. Example: Position 20 and length 30 give endPosition 50;
      // reaching 50 exactly ends the loop, and passing it throws.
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
        // Running out of data before endPosition means the prefix promised more bytes than exist.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();

        switch (keyByte)
        {
          case 10:
            instance.ProductURL = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

          case 18:
            instance.CurrencyCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

          case 26:
            instance.Locale = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream); continue;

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
    public static void Serialize(global::System.IO.Stream stream, FacebookRequestIdRequestMsg instance) {
      // The Pop here and the Push at the end keep the parser's shared stack count unchanged across
      // the call.
      var msField_ProductURL = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.ProductURL == null)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("ProductURL is required by the proto specification.");
      stream.WriteByte(10);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.ProductURL));
      // A null here or in Locale throws after the earlier fields were already written to stream,
      // leaving a partial message there.
      if (instance.CurrencyCode == null)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("CurrencyCode is required by the proto specification.");
      stream.WriteByte(18);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.CurrencyCode));
      if (instance.Locale == null)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Locale is required by the proto specification.");
      stream.WriteByte(26);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Locale));
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField_ProductURL);
    }

    public static byte[] SerializeToBytes(FacebookRequestIdRequestMsg instance) {
      // A fresh MemoryStream means the returned array holds exactly one message with no prefix.
      using (var ms = new global::System.IO.MemoryStream()) { Serialize(ms, instance); return ms.ToArray(); }
    }

    public static void SerializeLengthDelimited(global::System.IO.Stream stream, FacebookRequestIdRequestMsg instance) {
      // The body is built first so its length is known for the varint prefix. Example: three
      // one-character strings give 3 × 3 = 9 body bytes, so 9 is written and then the body, ten
      // bytes in all.
      byte[] data = SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  }

}
