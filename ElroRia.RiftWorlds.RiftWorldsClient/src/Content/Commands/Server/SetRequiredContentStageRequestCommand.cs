/*
 * Stores the requested content stage in ContentStageService, then asks the server to set the same
 * stage for the player. The stage is sent as a blocking request through the server message signal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using Com.Elroria.Riftworlds.Protobuf;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands.Server
{
    class SetRequiredContentStageRequestCommand : Command<ContentStage>
    {
        public override void Execute(ContentStage requiredStage)
        {
            ContentStageService contentStageService = ServiceRegistry.Get<ContentStageService>();
            contentStageService.SetRequiredContentStage(requiredStage);

            // This is read only after SetRequiredContentStage, so the request carries the stage
            // that was just stored.
            var internalStageInfos = contentStageService.GetRequiredContentStageInternal();
            var request = new Com.Elroria.Riftworlds.Protobuf.Entities.Player.SetPlayerStageRequest()
            {
                StageInfo = internalStageInfos
            };

            var sendServerMessageSignal = SignalRegistry.Get<SendServerMessageSignal>();
            // SetPlayerStage is the command id the server uses to route the request.
            sendServerMessageSignal.Dispatch(GameCommands.SetPlayerStage, request, NetworkRequestTypes.Blocking);
        }
    }
}
