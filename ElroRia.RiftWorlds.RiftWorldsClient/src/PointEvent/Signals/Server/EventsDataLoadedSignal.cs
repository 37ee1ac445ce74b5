/*
 * Signal internal to the assembly, carrying an event type; bound without a command.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals.Server
{
    internal class EventsDataLoadedSignal : Signal<GameEventTypes>
    {
    }
}
