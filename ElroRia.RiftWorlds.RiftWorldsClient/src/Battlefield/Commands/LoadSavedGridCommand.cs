/*
 * Replaces Team1's current hero placement with the placement saved for the active team. It stops
 * early if nothing usable is saved or if the saved setup already matches the grid. Otherwise it
 * dispatches a remove signal for every spawned Team1 hero, then a spawn signal for each zone the
 * save service rebuilds.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.Communication.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands
{
    public class LoadSavedGridCommand : Command
    {
        public override void Execute()
        {
            var saveGridService = ServiceRegistry.Get<SaveGridService>();
            if (!saveGridService.HasSavedData())
            {
                return;
            }
            if (saveGridService.IsSetupEqualToSaved())
            {
                return;
            }

            var heroSpawnService = ServiceRegistry.Get<HeroSpawnService>();
            var spawnedHeroes = heroSpawnService.GetSpawnedHeroes<ITarget>(Team.Enums.Teams.Team1);
            var removeHero = SignalRegistry<int, Team.Enums.Teams>.Get<RemoveHeroSignal>();
            // Walking backwards keeps the indexes still to be visited unchanged if the handlers
            // shrink the spawned list.
            for (int i = spawnedHeroes.Count - 1; i >= 0; i--)
            {
                var spawnedHero = spawnedHeroes[i];
                removeHero.Dispatch(spawnedHero.InGameId, spawnedHero.Team);
            }

            // The heroes were removed just before this call, so their old cells can pass the free
            // check in LoadSavedSetup.
            var spawnZones = saveGridService.LoadSavedSetup();
            if (spawnZones != null)
            {
                var spawnHero = SignalRegistry<SpawnZoneVO, Team.Enums.Teams>.Get<SpawnHeroSignal>();
                for (int i = 0; i < spawnZones.Count; i++)
                {
                    spawnHero.Dispatch(spawnZones[i], Team.Enums.Teams.Team1);
                }
            }
        }

    }
}
