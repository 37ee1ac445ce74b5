/*
 * Builds a StartPvEBattleRequest from a PvE battle id and a selected team id, then hands it with
 * the StartPvEBattle game command to SendServerMessageSignal. The command sends nothing itself and
 * keeps no state.
 */
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Server
{
    public class StartBattleRequestCommand : Command<int, int>
    {
        public override void Execute(int pveBattleId, int selectedTeamId)
        {
            StartPvEBattleRequest startRequest = new StartPvEBattleRequest{ PveBattleId = pveBattleId, SelectedTeamId = selectedTeamId };
            SendServerMessageSignal signal = SignalRegistry.Get<SendServerMessageSignal>();
            // The request is dispatched as Blocking, and Execute returns straight after the
            // dispatch.
            signal.Dispatch(Com.Elroria.Riftworlds.Protobuf.GameCommands.StartPvEBattle, startRequest, NetworkRequestTypes.Blocking);
        }
    }
}
