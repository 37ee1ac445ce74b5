/*
 * Command type that handles the SetPlayerStageResponse server message through
 * AGameServerMessageCommand.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities.Player;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands.Server
{
    class SetRequiredContentStageResponseCommand : AGameServerMessageCommand<SetPlayerStageResponse>
    {
        public override void HandleResponse()
        {
            
        }
    }
}
