/*
 * Base command that decodes the byte payload into a new protobuf message of the given type on each
 * Execute and exposes it to subclasses as MessageObject.
 */
using ElroRia.RiftWorlds.Communication.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands
{
    public class AProtobufServerMessageCommand<TProtobuf> : Command<int, byte[]> where TProtobuf : SilentOrbit.ProtocolBuffers.IProtoBuf, new()
    {
        protected TProtobuf MessageObject { get; set; }

        public override void Execute(int key, byte[] payload)
        {
            MessageObject = new TProtobuf();
            MessageObject.ToObject(payload);
        }
    }
}
