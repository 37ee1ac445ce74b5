/*
 * Wraps bytes that are already serialised so they can be passed where an IProtoBuf is expected.
 * ToBytes returns the stored array itself, and ToObject always throws NotSupportedException.
 */
using System;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers
{
    public class ProtoAdapter : IProtoBuf
    {
        private byte[] data;

        public ProtoAdapter(byte[] data)
        {
            this.data = data;
        }

        public byte[] ToBytes()
        {
            return this.data;
        }

        public IProtoBuf ToObject(byte[] buffer)
        {
            throw new NotSupportedException();
        }

    }
}
