/*
 * Signal carrying a TeamVO, bound to ChangeTeamSetupRequestCommand in TeamConfigEntry.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals.Server
{
    public class ChangeTeamSetupRequestSignal : Signal<TeamVO>
    {
	    
    }
}
