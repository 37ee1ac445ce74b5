/*
 * Sets up the application's core context: it registers a GameConfigService for the game
 * configuration and pairs each startup-phase signal with its command. After binding it dispatches
 * the initialization signals, and it fires StartupSignal only once the module initializer reports
 * completion. Module initialization and the startup signal are linked through a listener rather
 * than a direct call.
 */
#region

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Context;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Config.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Migration.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Migration.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Migration.Signals;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context
{

	public class CoreContext : BaseContext
	{

		private readonly ModuleInitializer moduleInitializer = new ModuleInitializer();

		public CoreContext(bool autoStartContext, GameConfig gameConfig) : base(autoStartContext, gameConfig)
		{
		}

		public override void StartApplication()
		{
			// The listener is attached before InitializeModules runs, so a completion signalled
			// during that call still reaches OnModulesInitialized.
			moduleInitializer.CompleteSignal.AddListener(OnModulesInitialized);
			moduleInitializer.InitializeModules();
		}

		protected override void InstantiateCoreComponents(GameConfig config)
		{
			base.InstantiateCoreComponents(config);
			ServiceRegistry.Bind(new GameConfigService(config));
		}

		protected override void MapBindings()
		{
			base.MapBindings();
			SignalRegistry.Bind(new StartupSignal(), new StartupCommand());
			SignalRegistry.Bind(new InitializeExternalsSignal(), new InitializeExternalsCommand());
			SignalRegistry.Bind(new InitializeConfigEntriesSignal(), new InitializeConfigEntriesCommand());
			SignalRegistry.Bind(new InitializeInitEntriesSignal(), new InitializeInitEntriesCommand());
			SignalRegistry.Bind(new MigrateLocalDataSignal(), new MigrateLocalDataCommand());
			ServiceRegistry.Bind(new MigrateLocalDataService());
		}

		protected override void PostBindings()
		{
			base.PostBindings();
			// Dispatched in a fixed order: externals, local data migration, config entries, then
			// init entries; each signal runs the command bound to it in MapBindings.
			SignalRegistry.Get<InitializeExternalsSignal>().Dispatch();
			SignalRegistry.Get<MigrateLocalDataSignal>().Dispatch();
			SignalRegistry.Get<InitializeConfigEntriesSignal>().Dispatch();
			SignalRegistry.Get<InitializeInitEntriesSignal>().Dispatch();
		}

		private void OnModulesInitialized()
		{
			SignalRegistry.Get<StartupSignal>().Dispatch();
		}

	}

}
