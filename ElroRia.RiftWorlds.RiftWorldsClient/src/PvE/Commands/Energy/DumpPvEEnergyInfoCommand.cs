/*
 * Writes a debugging snapshot of PvE energy to the log. It first logs the balancing values for
 * regeneration amount, regeneration rate and cost per battle, then logs the current player's PvE
 * energy if a player is loaded. All messages use level 3, and opening and closing markers frame
 * the block. The player line goes to the Player category and every other line goes to Energy.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Energy
{

    internal class DumpPvEEnergyInfoCommand : Command<ApplicationStates>
    {
        public override void Execute(ApplicationStates appState)
        {
            Log.Info(LogCategory.Energy, 3, ">>> Dumping PvE info >>>");

            EnergyConfigurationService balanceService = ServiceRegistry.Get<EnergyConfigurationService>();
            Log.Info(LogCategory.Energy, 3, "Balancing: " + "PvE regeneration amount: " + balanceService.GetEnergyRegenerationAmount(EnergyTypes.PvEEnergy));
            Log.Info(LogCategory.Energy, 3, "Balancing: " + "PvE regeneration rate: " + balanceService.GetEnergyRegenerationRate(EnergyTypes.PvEEnergy));
            Log.Info(LogCategory.Energy, 3, "Balancing: " + "PvE cost per battle: " + balanceService.GetEnergyCostPerBattle(EnergyTypes.PvEEnergy));

            PlayerVO player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
            // With no current player only the player line is skipped; the balancing lines and the
            // closing marker are still written.
            if (player != null)
            {
                EnergyVO playerEnergy = player.PveEnergyVO;
                // The energy value object is turned into text by string concatenation, so its
                // ToString output decides what appears in the log.
                Log.Info(LogCategory.Player, 3, "Player PvE energy info: " + playerEnergy);
            }

            Log.Info(LogCategory.Energy, 3, "<<< Dumping PvE info  <<<");
        }
    }
}
