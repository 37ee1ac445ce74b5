/*
 * Registers the battle results feature: each of its three signals is bound to its command, plus
 * one shared BattleResultsModel and the BattleResultsService. StorePvPBattleHeroesCommand looks
 * that model up through ModelRegistry, so these bindings must exist before its signal is
 * dispatched.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Config
{
	internal class BattleResultsConfigEntry : GameConfigEntry
	{
		public override void SetupSignalCommandBindings()
		{
			SignalRegistry.Bind(new ShowPvEResultScreenSignal(), new ShowPvEResultScreenCommand());
			SignalRegistry.Bind(new ShowPvPResultScreenSignal(), new ShowPvPResultScreenCommand());
			SignalRegistry.Bind(new StorePvPBattleHeroesSignal(), new StorePvPBattleHeroesCommand());
		}

		public override void SetupModelBindings()
		{
			ModelRegistry.Bind<BattleResultsModel>(new BattleResultsModel());
		}

		public override void SetupServicesBindings()
		{
			ServiceRegistry.Bind(new BattleResultsService());
		}
	}
}
