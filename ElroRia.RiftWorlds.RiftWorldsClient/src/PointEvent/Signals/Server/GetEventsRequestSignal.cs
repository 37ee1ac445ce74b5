/*
 * Signal internal to the assembly, carrying an event type, bound to GetEventsRequestCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals.Server
{
    internal class GetEventsRequestSignal : Signal<GameEventTypes>
    {
    }
}
