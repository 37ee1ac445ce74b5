/*
 * Signal carrying an event type, bound to GetEventsCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals.Flow
{
    public class GetEventsSignal : Signal<GameEventTypes>
    {
    }
}
