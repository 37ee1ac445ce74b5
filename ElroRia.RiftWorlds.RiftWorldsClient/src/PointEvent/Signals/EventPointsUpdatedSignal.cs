/*
 * Signal with an event type and two ints, bound to EventPointsUpdateCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals
{
    public class EventPointsUpdatedSignal : Signal<GameEventTypes, int, int>
    {
    }
}
