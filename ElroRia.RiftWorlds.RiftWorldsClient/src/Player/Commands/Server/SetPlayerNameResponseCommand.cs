/*
 * On a SetPlayerNameResponse, ends the name-change flow through PlayerService's
 * SetPlayerNameFlowHandler.FinalizeFlow. The response's content is not read, and the error command
 * ends the flow in the same way.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities.Player;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands.Server
{
    internal class SetPlayerNameResponseCommand : AGameServerMessageCommand<SetPlayerNameResponse>
    {
        public override void HandleResponse()
        {
            PlayerService playerService = ServiceRegistry.Get<PlayerService>();
            playerService.SetPlayerNameFlowHandler.FinalizeFlow();
        }
    }
}
