/*
 * Handles a failed name change by calling FinalizeFlow on PlayerService's
 * SetPlayerNameFlowHandler, the same call the success response command makes, so the flow is ended
 * either way.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands.ErrorHandling
{
    internal class SetPlayerNameErrorCommand : Command
    {
        public override void Execute()
        {
            PlayerService playerService = ServiceRegistry.Get<PlayerService>();
            playerService.SetPlayerNameFlowHandler.FinalizeFlow();
        }
    }
}
