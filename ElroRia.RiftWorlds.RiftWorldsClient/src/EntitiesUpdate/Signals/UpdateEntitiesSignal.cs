/*
 * Signal carrying one DeltaUpdateProto, used for both entry and per-type dispatch.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Signals
{
    public class UpdateEntitiesSignal : Signal<DeltaUpdateProto>
    {
    }
}
