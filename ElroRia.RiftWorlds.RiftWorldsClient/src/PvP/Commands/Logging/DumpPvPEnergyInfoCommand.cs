/*
 * Logs a snapshot of PvP energy: the balancing values for regeneration amount, rate and cost per
 * battle, followed by the current player's PvP energy when a player exists. All messages use level
 * 3; the balancing lines go to the Energy category and the player line goes to Player.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Logging
{
    internal class DumpPvPEnergyInfoCommand : Command<ApplicationStates>
    {
        public override void Execute(ApplicationStates state)
        {
            Log.Info(LogCategory.Energy, 3, ">>> Dumping PvP energy info >>>");

            EnergyConfigurationService balanceService = ServiceRegistry.Get<EnergyConfigurationService>();
            Log.Info(LogCategory.Energy, 3, "Balancing: " + "PvP regeneration amount: " + balanceService.GetEnergyRegenerationAmount(EnergyTypes.PvPEnergy));
            Log.Info(LogCategory.Energy, 3, "Balancing: " + "PvP regeneration rate: " + balanceService.GetEnergyRegenerationRate(EnergyTypes.PvPEnergy));
            Log.Info(LogCategory.Energy, 3, "Balancing: " + "PvP cost per battle: " + balanceService.GetEnergyCostPerBattle(EnergyTypes.PvPEnergy));

            var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
            // Without a current player only the player line is left out; the balancing lines and
            // the end marker are still logged.
            if (player != null)
            {
                var playerEnergy = player.PvpEnergyVO;
                Log.Info(LogCategory.Player, 3, "Player PvP energy info: " + playerEnergy);
            }


            Log.Info(LogCategory.Energy, 3, "<<< Dumping PvP energy info  <<<");
        }
    }
}
