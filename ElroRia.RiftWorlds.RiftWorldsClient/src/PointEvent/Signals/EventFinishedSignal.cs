/*
 * Signal carrying an event type and an int; bound without a command.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals
{
    public class EventFinishedSignal : Signal<GameEventTypes, int>
    {
    }
}
