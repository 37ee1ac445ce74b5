/*
 * Declares a public signal type with no payload, so listeners receive no arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server
{
    public class PvPMatchmakingDataRequestSignal : Signal
    {
    }
}
