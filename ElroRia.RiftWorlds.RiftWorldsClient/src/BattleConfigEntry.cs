/*
 * Registers the battle feature with the shared registries: one instance each of three battle
 * models, nine battle services, and a set of battle signals. Most signals are paired with a
 * command that runs when the signal is raised. Signals bound without a command are only made
 * available for other code to get and listen to. The type arguments on SignalRegistry give the
 * payload each signal carries.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    internal class BattleConfigEntry : GameConfigEntry
    {
        public override void SetupModelBindings()
        {
            // Each model is bound under its own type, so later ModelRegistry.Get calls for that
            // type receive this instance.
            ModelRegistry.Bind<BattleModel>(new BattleModel());

            ModelRegistry.Bind<BattleTimeModel>(new BattleTimeModel());

            ModelRegistry.Bind<BattleCheatModel>(new BattleCheatModel());
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new BattleService());

            ServiceRegistry.Bind(new ManaService());

            ServiceRegistry.Bind(new TargetService());

            ServiceRegistry.Bind(new HeroSkillService());

            ServiceRegistry.Bind(new BattleSkillService());

            ServiceRegistry.Bind(new DamageCalculationService());

            ServiceRegistry.Bind(new PvEEnemyHeroSpawnService());

            ServiceRegistry.Bind(new BattleTimeService());

            ServiceRegistry.Bind(new UltimateSkillService());
        }

        public override void SetupSignalCommandBindings()
        {
            // This signal carries the battle time as a float and has no command, so only its
            // listeners react to it.
            SignalRegistry<float>.Bind(new BattleTimeUpdatedSignal());

            SignalRegistry.Bind(new BattleStartSuccessSignal(),
                new BattleStartSuccessCommand());

            SignalRegistry.Bind(new StopBattleSignal(),
                new StopBattleCommand());

            // BattleEndSignal and BattleEndSuccessSignal both carry a Teams value, but only the
            // success signal runs BattleEndCommand.
            SignalRegistry<Teams>.Bind(new BattleEndSignal());

            SignalRegistry<Teams>.Bind(new BattleEndSuccessSignal(),
                new BattleEndCommand());

            // This signal is fetched from the registry rather than created here, so
            // NavigateToBattleCommand is attached to the instance bound elsewhere. Any code
            // raising that instance also triggers navigation to the battle.
            var startPvEBattleRequestSucceededSignal =
                SignalRegistry.Get<StartPvEBattleRequestSucceededSignal>();
            SignalRegistry.Bind(startPvEBattleRequestSucceededSignal,
                new NavigateToBattleCommand());
            SignalRegistry<AttackVO>.Bind(new ApplyDamageSignal(),
                new ApplyDamageCommand());

            SignalRegistry<HealVO>.Bind(new ApplyHealSignal(),
                new ApplyHealCommand());

            // The cheat signal passes an int to KillBattleEntityCheatCommand.
            SignalRegistry<int>.Bind(new KillBattleEntityCheatSignal(),
                new KillBattleEntityCheatCommand());

            // This signal takes two payload values, an int and a bool, and is registered without a
            // command.
            SignalRegistry<int, bool>.Bind(new UltimateSkillRequestedSignal());

            SignalRegistry<IReactSkillEntity>.Bind(new UltimateSkillActivatedSignal());

            SignalRegistry<IReactSkillEntity>.Bind(new UltimateSkillFinishedSignal());

            SignalRegistry<IReactSkillEntity>.Bind(new SkillActivatedSignal());

            // Three payload values travel together here: an int, a bool and a HeroModifierTypes.
            SignalRegistry<int, bool, HeroModifierTypes>.Bind(new HeroModifierAddedSignal());

            SignalRegistry<AttackVO>.Bind(new HeroReceivedAttackSignal());


            SignalRegistry<HeroHealthChangedVO>.Bind(new HeroHealthChangedSignal());
            // HeroDiedSignal uses the same HeroHealthChangedVO payload as the signal above, but
            // only a death runs CheckWinConditionsCommand.
            SignalRegistry<HeroHealthChangedVO>.Bind(new HeroDiedSignal(),
                new CheckWinConditionsCommand());

            SignalRegistry.Bind(new BattlePausedSignal());

            SignalRegistry.Bind(new BattleUnpausedSignal());

            SignalRegistry.Bind(new QuitBattleSignal(), new QuitBattleCommand());

            SignalRegistry.Bind(new HeroPositionsUpdatedSignal());

            // The toggle signal carries no value, while the set variant below passes the desired
            // state as a bool.
            SignalRegistry.Bind(new ToggleAutomaticUltimateSkillUsageSignal(), new ToggleAutomaticUltimateSkillUsageCommand());

            SignalRegistry<bool>.Bind(new SetAutomaticUltimateSkillUsageSignal(), new SetAutomaticUltimateSkillUsageCommand());

            SignalRegistry<bool>.Bind(new HideFightPhaseUICheatSignal(), new HideFightPhaseUICheatCommand());
        }
    }
}
