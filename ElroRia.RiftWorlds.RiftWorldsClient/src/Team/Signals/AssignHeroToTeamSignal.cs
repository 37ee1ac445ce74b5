using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals
{
    /// <summary>
    /// Assigns hero to team.
    /// </summary>
    public class AssignHeroToTeamSignal : Signal<int, long>
    {
        
    }
}
