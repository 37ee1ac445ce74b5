/*
 * Registers the battlefield feature with the client's registries: two models, the
 * signal-to-command pairs for battlefield actions, and four services. Signals bound with a command
 * run that command when dispatched, while signals bound alone only notify listeners. The
 * registry's type arguments give the values each signal carries. SetupServicesBindings reads
 * BattleFieldModel from ModelRegistry, so it needs SetupModelBindings to have run before it.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Grid;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Waves;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Grid;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.HeroDrop;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Waves;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Config {
	class BattlefieldConfigEntry : GameConfigEntry
	{
		public override void SetupModelBindings()
		{
			// Each model is bound as one shared instance, and later Get calls return these same
			// objects.
			ModelRegistry.Bind<BattleFieldModel>(new BattleFieldModel());
			ModelRegistry.Bind<SavedGridModel>(new SavedGridModel());
		}

		public override void SetupSignalCommandBindings()
		{
		// Each pair links a signal to the command that handles it, so dispatching the signal with
		// its values runs that command.
		SignalRegistry.Bind(new PrepareForWaveSignal(), new PrepareForWaveCommand() );
		SignalRegistry.Bind(new GoToBattlefieldSignal(), new GoToBattlefieldCommand() );
		SignalRegistry<int>.Bind(new SetBattleLayoutSignal(), new SetBattleLayoutCommand() );
		SignalRegistry<IBattleLocationEntity>.Bind(new SetBattleLocationSignal(), new SetBattleLocationCommand() );
		SignalRegistry.Bind(new BuildGridSignal(), new BuildGridCommand() );
        // Bound without a command: dispatching these signals runs no command of their own and only
        // tells listeners that something happened, such as a finished grid or a selection.
        SignalRegistry<BattleFieldGridVO>.Bind(new GridBuildFinishedSignal());
		// The four type arguments are the values the spawn signal hands to SpawnHeroCommand, in
		// this order.
		SignalRegistry<SpawnZoneVO, Teams, bool, long>.Bind(new SpawnHeroSignal(), new SpawnHeroCommand() );
		SignalRegistry<BattleEntityConfigurationVO>.Bind(new SpawnHelperHeroSignal(), new SpawnHelperHeroCommand() );
		SignalRegistry<SpawnHeroFromDataVO>.Bind(new SpawnHeroFromDataSignal(), new SpawnHeroFromDataCommand() );
		SignalRegistry<int, Teams>.Bind(new RemoveHeroSignal(), new RemoveHeroCommand() );
        SignalRegistry<int>.Bind(new HeroSelectSignal());
        SignalRegistry.Bind(new SelectionResetSignal());
        SignalRegistry<Teams, SpawnZoneVO>.Bind(new GridZoneStateChangedSignal());
        SignalRegistry<InternalList<SpawnZoneVO>>.Bind(new HeroSpawnedSignal());
		SignalRegistry<HeroIdVO>.Bind(new HeroRemovedSignal());
		SignalRegistry.Bind(new UpdateDropManaSignal());
		SignalRegistry<bool>.Bind(new SetInfiniteManaCheatSignal(), new SetInfiniteManaCheatCommand());
		SignalRegistry.Bind(new LoadSavedGridSignal(), new LoadSavedGridCommand() );
		SignalRegistry.Bind(new SaveGridSetupSignal(), new SaveGridSetupCommand() );
        SignalRegistry.Bind(new ResetHeroesToSpawnPointsSignal(), new ResetHeroesToSpawnPointsCommand());
        SignalRegistry<Teams>.Bind(new AutoDropHeroesSignal(), new AutoDropHeroesCommand());
        // Drag updates and drag ends both carry a vector and a long, but each has its own signal
        // so listeners can tell them apart.
        SignalRegistry<RVector2, long>.Bind(new HeroDragUpdateSignal());
        SignalRegistry<RVector2, long>.Bind(new HeroDragEndedSignal());
        SignalRegistry<long>.Bind(new HeroSelectedSignal());
		}

		public override void SetupServicesBindings()
		{
			ServiceRegistry.Bind<AutoDropService>(new AutoDropService());
			ServiceRegistry.Bind<HeroSpawnService>(new HeroSpawnService());
			// The grid service gets the same BattleFieldModel instance that the model registry
			// hands out, so its changes are seen by anyone else who reads the model.
			var battleFieldModel = ModelRegistry.Get<BattleFieldModel>();
			ServiceRegistry.Bind<BattleFieldGridService>(new BattleFieldGridService(battleFieldModel));
			ServiceRegistry.Bind<GridPersistenceService>(new GridPersistenceService());
		}
	}
}
