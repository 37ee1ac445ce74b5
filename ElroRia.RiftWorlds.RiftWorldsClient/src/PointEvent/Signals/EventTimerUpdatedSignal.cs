/*
 * Signal with an event type, an int and a float; bound without a command.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals
{
    public class EventTimerUpdatedSignal : Signal<GameEventTypes, int, float>
    {
    }
}
