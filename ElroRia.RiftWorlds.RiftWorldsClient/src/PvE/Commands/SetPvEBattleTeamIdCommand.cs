/*
 * Stores the chosen team id on the BattleModel, where StartPvEBattleInternalCommand reads
 * PlayerTeamId and sends it with the start request.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands
{
    internal sealed class SetPvEBattleTeamIdCommand: Command<int>
    {
        #region Command

        public override void Execute(int teamId)
        {
            var battleModel = ModelRegistry.Get<BattleModel>();
            battleModel.PlayerTeamId = teamId;
        }

        #endregion
    }
}
