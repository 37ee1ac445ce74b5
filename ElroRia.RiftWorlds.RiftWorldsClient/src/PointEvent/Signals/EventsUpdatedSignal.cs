/*
 * Signal carrying only an event type; bound without a command.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals
{
    public class EventsUpdatedSignal : Signal<GameEventTypes>
    {
    }
}
