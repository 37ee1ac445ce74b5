/*
 * Starts loading the player's PvP progress. It marks progress loading as Requested and reports the
 * LoadingPvpProgressData initialization step. Then it sends a GetPvPDataRequest as a blocking
 * GetPvPData message; PvPProgressDataResponseCommand processes the matching GetPvPDataResponse.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Server
{
    class PvPProgressDataRequestCommand : Command
    {
        public override void Execute()
        {
            // Both state signals fire before the message is sent, so loading listeners are updated
            // before any network activity.
            SignalRegistry<PvPProgressLoadingStates>
                .Get<UpdatePvPProgressLoadingStateSignal>()
                .Dispatch(PvPProgressLoadingStates.Requested);

            SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>().Dispatch(InitializationStates.LoadingPvpProgressData);
            // The request is sent with no fields set.
            GetPvPDataRequest request = new GetPvPDataRequest();
            SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>
                .Get<SendServerMessageSignal>()
                .Dispatch(GameCommands.GetPvPData, request, NetworkRequestTypes.Blocking);
        }
    }
}
