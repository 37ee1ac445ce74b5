/*
 * Payloadless signal bound to TeamDataRequestCommand in TeamConfigEntry.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals.Server
{
    public class TeamDataRequestSignal : Signal
    {
        
    }
}
