/*
 * Starts loading rune data during initialization. It first reports the LoadingRuneData
 * initialization state, then sends a GetRuneInventoryData request for the player id held in
 * AccountModel as a blocking server message.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
    internal class RuneDataRequestCommand : Command
    {
        public override void Execute()
        {
            // The state update is dispatched before the request, so listeners see LoadingRuneData
            // before the request is sent.
            var stateDispatcher = SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>();
            stateDispatcher.Dispatch(InitializationStates.LoadingRuneData);

            AccountModel accountModel = ModelRegistry.Get<AccountModel>();
            // AccountModel.AccountVO must be set before this command runs.
            long playerId = accountModel.AccountVO.Id;
            var request = new GetRuneInventoryDataRequest {PlayerId = playerId};

            var transmitter = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            transmitter.Dispatch(GameCommands.GetRuneInventoryData, request, NetworkRequestTypes.Blocking);
        }
    }
}
