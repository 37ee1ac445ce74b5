#pragma warning disable 1591, 0612
#region Designer generated code

// Messages in SilentOrbit's generated style, written from the client's use (no .proto exists).
// Field numbers are 1.. in the order the properties are declared; keys are read with
// ProtocolParser.ReadKey and unknown fields are skipped. Scalars are varints (int/enum sign-extended
// to 64 bits), floats fixed32; optional values are nullable and written only when set; repeated
// fields are written one key per element.
namespace Com.Elroria.Riftworlds.Protobuf {

  #region Using
  using SilentOrbit.ProtocolBuffers;
  using System.IO;
  #endregion

  #region Messages
  public class ErrorMessage : IProtoBuf {
    public ErrorCodes Code { get; set; }

    public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
    public byte[] ToBytes() { return SerializeToBytes(this); }
    public static ErrorMessage Deserialize(byte[] buffer) { return Deserialize(buffer, new ErrorMessage()); }
    public static ErrorMessage Deserialize(Stream stream, ErrorMessage instance) { return Read(stream, -1, instance); }

    public static ErrorMessage Deserialize(byte[] buffer, ErrorMessage instance) {
      using (var ms = new MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static ErrorMessage DeserializeLengthDelimited(Stream stream, ErrorMessage instance) {
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      Read(stream, limit, instance);
      if (stream.Position != limit)
        throw new ProtocolBufferException("Read past max limit");
      return instance;
    }

    static ErrorMessage Read(Stream stream, long limit, ErrorMessage instance) {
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
          instance.Code = (ErrorCodes)ProtocolParser.ReadUInt64(stream);
          continue;
        default:
          ProtocolParser.SkipKey(stream, key);
          continue;
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, ErrorMessage instance) {
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Code);
    }

    public static byte[] SerializeToBytes(ErrorMessage instance) {
      using (var ms = new MemoryStream()) {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, ErrorMessage instance) {
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  #endregion
}

#endregion
