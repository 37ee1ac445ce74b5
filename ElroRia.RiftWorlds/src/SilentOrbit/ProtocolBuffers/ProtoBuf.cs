/*
 * Wire values are the Protocol Buffers wire-type codes; IProtoBuf converts messages to and from
 * bytes.
 */
namespace SilentOrbit.ProtocolBuffers
{
    public enum Wire
    {
        Varint = 0,
        Fixed64 = 1,
        LengthDelimited = 2,
        Fixed32 = 5
    }

    public interface IProtoBuf
    {
        byte[] ToBytes();
        IProtoBuf ToObject(byte[] buffer);
    }
}
