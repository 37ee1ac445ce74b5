/*
 * Clears the battlefield by dispatching RemoveHeroSignal with the in-game id and team of every
 * hero that HeroSpawnService reports as spawned.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Commands
{
    class RebuildLevelCommand : Command
    {
        public override void Execute()
        {
            HeroSpawnService heroSpawnService = ServiceRegistry.Get<HeroSpawnService>();
            InternalList<ITarget> spawnedHeroes = heroSpawnService.GetSpawnedHeroes<ITarget>();

            // Walking from the last index down keeps the not-yet-visited indexes valid, even if a
            // removal takes its hero out of spawnedHeroes during the loop.
            for (int i = spawnedHeroes.Count - 1; i >= 0; i--)
            {
                RemoveHeroSignal removeHeroSignal = SignalRegistry<int, Teams>.Get<RemoveHeroSignal>();
                removeHeroSignal.Dispatch(spawnedHeroes[i].InGameId, spawnedHeroes[i].Team);
            }
        }
    }
}
