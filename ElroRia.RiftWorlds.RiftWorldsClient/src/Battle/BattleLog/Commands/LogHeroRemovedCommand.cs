/*
 * Removes a hero's entry when the hero-removed signal fires. Only the player team's log is
 * touched, so entries in other team logs stay.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Commands
{
    class LogHeroRemovedCommand : Command<HeroIdVO>
    {
        public override void Execute(HeroIdVO heroId)
        {
            var logModel = ModelRegistry.Get<BattleLogModel>();
            logModel.PlayerTeam.RemoveHeroLog(heroId.HeroId);
        }
    }
}
