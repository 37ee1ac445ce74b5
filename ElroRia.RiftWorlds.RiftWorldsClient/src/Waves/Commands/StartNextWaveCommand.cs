/*
 * Begins the current wave of the wave model. It switches the battlefield to the wave's layout and
 * heals each spawned Team1 hero by a share of its health. It then marks the wave started and moves
 * the battle into the drop phase.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.Communication.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Waves.Commands
{
    class StartNextWaveCommand : Command
    {
        public override void Execute()
        {
            WaveModel waveModel = ModelRegistry.Get<WaveModel>();

            // Refresh heroes on my team
            InternalList<HeroAdapter> myTeam = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<HeroAdapter>(Teams.Team1);
            
            DamageCalculationService damageCalculationService = ServiceRegistry.Get<DamageCalculationService>();

            SignalRegistry<int>.Get<SetBattleLayoutSignal>().Dispatch(waveModel.CurrentWave.LayoutId);

            ApplyHealSignal applyHeal = SignalRegistry<HealVO>.Get<ApplyHealSignal>();

            for (int i = 0; i < myTeam.Count; i++)
            {
                //health
                HeroBattleVO entity = myTeam[i].HeroBattleVO;
                entity.IsRemovable = false;
                // Each hero heals itself for BaseHealth times the wave's HealingValue. With
                // BaseHealth 200 (the ceiling of its calculated health) and HealingValue 0.25,
                // that is 50.
                HealVO heal = damageCalculationService.CreateHeal(myTeam[i], myTeam[i], entity.BaseHealth * waveModel.CurrentWave.HealingValue, 0);
                applyHeal.Dispatch(heal);
            }

            waveModel.WaveStarted();

            // The phase switches to Drop only after the heals are dispatched and the wave is
            // marked started.
            ModelRegistry.Get<BattleModel>().Phase = BattlePhases.Drop;
        }
    }
}
