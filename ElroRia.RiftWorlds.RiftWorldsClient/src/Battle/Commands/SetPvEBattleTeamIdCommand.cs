/*
 * Stores the given team id as the player's team in the battle model, where BattleStartCommand and
 * AutoDropHeroesCommand read it.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    public class SetPvEBattleTeamIdCommand : Command<int>
    {
        public override void Execute(int teamId)
        {
            BattleModel runtimeModel = ModelRegistry.Get<BattleModel>();
            runtimeModel.PlayerTeamId = teamId;
        }
    }
}
