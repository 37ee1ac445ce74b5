/*
 * Starts a playground battle from PlaygroundModel.CurrentConfiguration. The battle model is set to
 * the Drop phase with a PvE nature. The configured location and level layout are then dispatched,
 * followed by a single wave with no enemies. Finally, it moves to the battlefield and switches the
 * application state to Fight.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Commands
{
    class StartPlaygroundBattleCommand : Command
    {
        public override void Execute()
        {
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            battleModel.Phase = BattlePhases.Drop;
            battleModel.BattleNature = BattleNatures.PvE;

            int locationId = ModelRegistry.Get<PlaygroundModel>().CurrentConfiguration.Location;
            
            BattleLocationService battleLocationService = ServiceRegistry.Get<BattleLocationService>();
            SetBattleLocationSignal setBattleLocationSignal = SignalRegistry<IBattleLocationEntity>.Get<SetBattleLocationSignal>();
            // The location id from the configuration is resolved to its location entity through
            // BattleLocationService before being dispatched.
            setBattleLocationSignal.Dispatch(battleLocationService.GetBattleLocation(locationId));

            SetBattleLayoutSignal setBattleLayoutSignal = SignalRegistry<int>.Get<SetBattleLayoutSignal>();
            setBattleLayoutSignal.Dispatch(ModelRegistry.Get<PlaygroundModel>().CurrentConfiguration.LevelLayout);
            
            
            WaveConfigurationVO waveConfiguration = new WaveConfigurationVO();
            // An empty Enemies array gives a wave with no configured enemies. LayoutId repeats the
            // LevelLayout dispatched above, so the wave and the battle layout agree.
            waveConfiguration.Enemies = new BattleEntityConfigurationVO[0];
            waveConfiguration.LayoutId = ModelRegistry.Get<PlaygroundModel>().CurrentConfiguration.LevelLayout;
            IWaveEntity[] waves =
            {
                new WaveEntity(waveConfiguration,0) // for Playground
            };
            SetWavesSignal setWavesSignal = SignalRegistry<IReadyOnlyList<IWaveEntity>>.Get<SetWavesSignal>();
            setWavesSignal.Dispatch(waves.AsReadOnly());
            
            // The battle data is set before the battlefield opens and before the state changes to
            // Fight.
            GoToBattlefieldSignal goToBattlefieldSignal = SignalRegistry.Get<GoToBattlefieldSignal>();
            goToBattlefieldSignal.Dispatch();
            
            UpdateApplicationStateSignal updateApplicationStateSignal = SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>();
            updateApplicationStateSignal.Dispatch(ApplicationStates.Fight);
        }
    }
}
