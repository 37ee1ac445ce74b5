/*
 * Signal bound to RemoveHeroFromTeamCommand, carrying a team id and a hero id.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals
{
    public class RemoveHeroFromTeamSignal : Signal<int, long>
    {
        
    }
}
