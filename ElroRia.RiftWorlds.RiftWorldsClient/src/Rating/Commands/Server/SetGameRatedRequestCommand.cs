/*
 * Sends an empty RatingFinishedRequest through SendServerMessageSignal under
 * GameCommands.SetRatingFinished as a blocking request. RatingConfigEntry maps the response to
 * that command to GameRatedResponseCommand, which updates the player's rating flag and dispatches
 * GameRatedResponseSignal.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities.Player;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Rating.Commands.Server
{
    internal class SetGameRatedRequestCommand : Command
    {
        public override void Execute()
        {
            RatingFinishedRequest message = new RatingFinishedRequest ();
            SendServerMessageSignal sendServerMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendServerMessageSignal.Dispatch(GameCommands.SetRatingFinished, message, NetworkRequestTypes.Blocking);
        }
    }
}
