using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals
{
    /// <summary>
    /// Assigns all pending changes in the team to the client Model and then commits them to the server.
    /// </summary>
    public class CommitTeamChangesSignal : Signal
    {
        
    }
}
