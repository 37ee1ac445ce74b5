/*
 * Logs a diagnostic dump of PvE energy when run for an application state. Between opening and
 * closing marker lines, it logs three PvE energy values from EnergyConfigurationService: the
 * regeneration amount, the regeneration rate and the cost per battle. It then logs the current
 * player's PvE energy object through its ToString, but only when PlayerService returns a player.
 * The marker and balancing lines use the Crafting log category, and the player line uses
 * DataCenter.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands
{
	public class DumpPvEEnergyInfoCommand : Command<Application.Enum.ApplicationStates>
	{
		public override void Execute(Application.Enum.ApplicationStates appState)
		{
			Log.Info(LogCategory.Crafting, 3, ">>> Dumping PvE info >>>");
			EnergyConfigurationService balancing = ServiceRegistry.Get<EnergyConfigurationService>();
			Log.Info(LogCategory.Crafting, 3, "Balancing: " + "PvE regeneration amount: " + balancing.GetEnergyRegenerationAmount(Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.EnergyTypes.PvEEnergy));
			Log.Info(LogCategory.Crafting, 3, "Balancing: " + "PvE regeneration rate: " + balancing.GetEnergyRegenerationRate(Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.EnergyTypes.PvEEnergy));
			Log.Info(LogCategory.Crafting, 3, "Balancing: " + "PvE cost per battle: " + balancing.GetEnergyCostPerBattle(Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.EnergyTypes.PvEEnergy));


			PlayerVO player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
			// With no current player, only the player line is skipped; the balancing values and
			// closing marker are still logged.
			if (player != null)
			{
				EnergyVO pveEnergy = player.PveEnergyVO;
				Log.Info(LogCategory.DataCenter, 3, "Player PvE energy info: " + pveEnergy.ToString());
			}

			Log.Info(LogCategory.Crafting, 3, "<<< Dumping PvE info  <<<");
		}
	}
}
