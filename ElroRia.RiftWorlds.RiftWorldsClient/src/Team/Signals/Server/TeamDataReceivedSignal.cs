/*
 * Payloadless signal registered in TeamConfigEntry without any command bound.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals.Server
{
    public class TeamDataReceivedSignal : Signal
    {
        
    }
}
