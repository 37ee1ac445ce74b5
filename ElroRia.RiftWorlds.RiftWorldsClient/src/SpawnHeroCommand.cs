/*
 * Places a hero from a spawn zone onto the battlefield for a team. For Team1 the hero's
 * configuration comes from the current player; for another team in a PvP battle it comes from the
 * PvP opponent. Without a configuration the command logs a warning and stops. An already spawned
 * copy of the same hero is removed first. Then mana is checked and spent, the hero is added to the
 * spawn service and the grid, and HeroSpawnedSignal announces the placed zone.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.ClientServer;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.ClientServer;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    public class SpawnHeroCommand : Command<SpawnZoneVO, Teams>
    {
        public override void Execute(SpawnZoneVO zone, Teams team)
        {
            HeroSpawnService heroSpawnService = ServiceRegistry.Get<HeroSpawnService>();
            long heroId = zone.HeroId;
            // Stays -1 except for an opponent's hero in PvP, where it carries the opponent's id
            // into AddWithHeroId.
            long opponentId = -1;
            
            Balancing.VOs.HeroConfigurationVO heroConfigurationVo = null;
            if (team == Teams.Team1)
            {
                heroConfigurationVo = ServiceRegistry.Get<HeroConfigurationService>().GetCurrentPlayerHeroConfiguration(heroId);
            }
            else if (ModelRegistry.Get<BattleModel>().BattleNature == BattleNatures.PvP)
            {
                var pvpRuntimeModel = ModelRegistry.Get<PvPRuntimeModel>();
                opponentId = pvpRuntimeModel.OpponentId;

                heroConfigurationVo = ServiceRegistry.Get<HeroConfigurationService>()
                    .GetPlayerHeroConfiguration(opponentId, heroId);
            }

            // Null when neither branch above applied, as for Team2 outside PvP.
            if (heroConfigurationVo == null)
            {
                Log.Warning(LogCategory.GENERAL, LogType.CLIENT_ERROR, "Unable to find a matching hero config in SpawnHeroCommand! " + team + "," + heroId);
                return;
            }
            
            int bblHeroId = heroSpawnService.GetIngameIdFromHeroId(team, heroId);
            // An in-game id of -1 means the hero is not on the field yet; otherwise the old copy
            // is removed before the new one is placed.
            if (bblHeroId != -1)
            {
                SignalRegistry<int, Teams>.Get<RemoveHeroSignal>().Dispatch(bblHeroId, team);
            }
            ManaService manaService = ServiceRegistry.Get<ManaService>();

            // The mana check comes after that removal, so when it fails, an earlier copy stays
            // removed and nothing is spawned.
            if (!manaService.CanSpawnHero(team, heroConfigurationVo.Id))
            {
                return;
            }
            manaService.SpendMana(team, heroConfigurationVo.Id);
            int ingameId = ServiceRegistry.Get<HeroSpawnService>().AddWithHeroId(heroId, team, opponentId);

            SpawnZoneVO spawnZoneVo = ServiceRegistry.Get<BattleFieldGridService>().AddHeroToGrid(zone, ingameId, team);

            // The signal takes a list, so the single placed zone is wrapped in one.
            InternalList<SpawnZoneVO> heroIDVOs = new InternalList<SpawnZoneVO>();
            heroIDVOs.Add(spawnZoneVo);
            SignalRegistry<InternalList<SpawnZoneVO>>.Get<HeroSpawnedSignal>().Dispatch(heroIDVOs);
        }
    }
}
