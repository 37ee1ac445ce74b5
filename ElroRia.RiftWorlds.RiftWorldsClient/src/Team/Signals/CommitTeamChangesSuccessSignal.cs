using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals
{
    /// <summary>
    /// Dispatched when team are successfully updated in the server 
    /// and sent back as teams delta update.
    /// </summary>
    public class CommitTeamChangesSuccessSignal : Signal
    {
        
    }
}
