/*
 * Signal type derived from Signal, with no payload or members of its own.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server
{ 
    public class ShowPvPResultScreenSignal : Signal 
    {

    }
}
