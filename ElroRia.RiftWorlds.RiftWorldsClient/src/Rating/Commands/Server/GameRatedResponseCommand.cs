/*
 * Handles the server's reply to SetRatingFinished, as mapped in RatingConfigEntry. It copies
 * IsRatingEnabled from the response into the current player's RatingIsAllowed and then dispatches
 * GameRatedResponseSignal. Because the flag is written before the dispatch, listeners read the new
 * value.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Rating.Commands.Server
{
    internal class GameRatedResponseCommand : AGameServerMessageCommand<GetPlayerDataResponse>
    {
        public override void HandleResponse()
        {
            PlayerVO player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
            player.RatingIsAllowed = MessageObject.IsRatingEnabled;

            SignalRegistry.Get<GameRatedResponseSignal>().Dispatch();
        }
    }
}
