/*
 * Moves the PvP match state to RequestingMatchData, then asks the server to start matchmaking. The
 * request carries the player's current PvP team id and the hard-currency flag read from
 * PvPRuntimeModel. It goes out as a blocking StartMatchMaking message. Right after sending, both
 * one-shot override flags on the runtime model are cleared, so a later attempt starts with them
 * switched off.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Server
{
    class PvPMatchmakingDataRequestCommand : Command
    {
        public override void Execute()
        {
            // The state is dispatched before the request is built, so listeners see
            // RequestingMatchData ahead of anything the send triggers.
            SignalRegistry<PvPMatchStates>.Get<UpdatePvPMatchStateSignal>().Dispatch(PvPMatchStates.RequestingMatchData);
            RequestMatchmakingData();
        }

        /*
         *  Sends the player's PvP team setup and queues them for matchmaking on the server.
         */
        private void RequestMatchmakingData()
        {
            TeamVO team = ServiceRegistry.Get<TeamService>().GetCurrentPlayerPvPTeam();
            PvPRuntimeModel pvpModel = ModelRegistry.Get<PvPRuntimeModel>();

            StartMatchMakingRequest request = new StartMatchMakingRequest
            {
                SelectedTeamId = team.Id,
                UseHardCurrency = pvpModel.StartMatchmakingWithHC
            };

            SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>().Dispatch(GameCommands.StartMatchMaking, request, NetworkRequestTypes.Blocking);
            // The hard-currency flag has already been copied into the request, so resetting it
            // here does not change what is sent. The chest-slot override that
            // StartPvPMatchmakingCommand checks is cleared at the same time.
            pvpModel.StartMatchmakingWithHC = false;
            pvpModel.StartMatchmakingWithoutFreeChestSlot = false;
        }
    }
}
