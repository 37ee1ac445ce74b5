/*
 * Asks the server to refresh the in-game store by sending an empty RefreshIngameStoreRequest as a
 * blocking RefreshIngameStore message through SendServerMessageSignal.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands.Server
{
    /// <inheritdoc />
    internal class RefreshInGameStoreRequestCommand : Command
    {
        public override void Execute()
        {
            var request = new RefreshIngameStoreRequest();
            var sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            // Like the other store requests, this one is passed to the send signal with
            // NetworkRequestTypes.Blocking.
            sendSignal.Dispatch(GameCommands.RefreshIngameStore, request, NetworkRequestTypes.Blocking);
        }
    }
}
