/*
 * Empty signal class; dispatching it passes no arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Flow
{
    public class PvPMatchmakingNoFreeChestSlotErrorSignal : Signal
    {
    }
}
