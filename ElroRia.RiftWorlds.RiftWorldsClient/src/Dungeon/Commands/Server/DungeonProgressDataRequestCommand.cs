/*
 * Starts loading daily dungeon progress by reporting the LoadingDungeonProgressData initialization
 * state. It then sends a GetDailyDungeonProgressData request as a blocking message.
 * DungeonDataResponseCommand handles the reply, because DungeonConfigEntry maps it to the same
 * command id.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using Com.Elroria.Riftworlds.Protobuf.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Commands.Server
{
    class DungeonProgressDataRequestCommand : Command
    {
        public override void Execute()
        {
            var updateInitializationStateSignal = SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>();
            updateInitializationStateSignal.Dispatch(InitializationStates.LoadingDungeonProgressData);
            
            // No request fields are set; the command id passed below tells the server what is
            // asked for.
            GetDailyDungeonProgressDataRequest request = new GetDailyDungeonProgressDataRequest() { };

            var sendServerMessageSignal = SignalRegistry.Get<SendServerMessageSignal>();
            sendServerMessageSignal.Dispatch(Com.Elroria.Riftworlds.Protobuf.GameCommands.GetDailyDungeonProgressData, request, NetworkRequestTypes.Blocking);
        }
    }
}
