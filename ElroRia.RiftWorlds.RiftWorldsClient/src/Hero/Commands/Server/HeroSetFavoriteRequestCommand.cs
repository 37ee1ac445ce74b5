/*
 * Sends a request to mark or unmark a hero as favorite, and relays the server's reply. The request
 * command packs the hero id and flag into a SetHeroAsFavoriteRequest and passes it to the
 * send-message signal, flagged as a Blocking request. The response command then dispatches a
 * parameterless received signal, so listeners learn the reply arrived without getting its content.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities.Hero;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Commands.Server
{
    internal class HeroSetFavoriteRequestCommand : Command<long, bool>
    {
        public override void Execute(long heroId, bool setFlag)
        {
            var request = new SetHeroAsFavoriteRequest {HeroId = heroId, SetFlag = setFlag};

            var sendServerMessageSignal = SignalRegistry.Get<SendServerMessageSignal>();
            // The request goes out as Blocking under the SetHeroAsFavorite command id. The reply
            // comes back through HeroSetFavoriteResponseCommand below.
            sendServerMessageSignal.Dispatch(GameCommands.SetHeroAsFavorite, request, NetworkRequestTypes.Blocking);
        }
    }

    internal class HeroSetFavoriteResponseCommand : AGameServerMessageCommand<SetHeroAsFavoriteResponse>
    {
        public override void HandleResponse()
        {
            SignalRegistry.Get<Signals.Server.HeroSetFavoriteReceivedSignal>().Dispatch();
        }
    }
}
