/*
 * Writes a diagnostic dump of PvP energy to the log. It reads the PvP regeneration amount,
 * regeneration rate and per-battle cost from EnergyConfigurationService, then the current player's
 * PvP energy from PlayerService. All of this is framed between start and end marker lines in the
 * PVP category at level 3.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands
{
    public class DumpPvPEnergyInfoCommand : Command<ApplicationStates>
    {
        //----------------------------------------------------------------------
        public override void Execute(ApplicationStates state)
        {
            Log.Info(LogCategory.PVP, 3, ">>> Dumping PvP energy info >>>");

            // Get balancing
            EnergyConfigurationService energyConfigurationService =
                ServiceRegistry.Get<EnergyConfigurationService>();

            // maxEnergy holds the result of GetEnergyRegenerationAmount and is logged under the
            // regeneration amount label below.
            int maxEnergy = energyConfigurationService.GetEnergyRegenerationAmount(EnergyTypes.PvPEnergy);
            float regeneratonRate =
                energyConfigurationService.GetEnergyRegenerationRate(EnergyTypes.PvPEnergy);
            int energyCostPerBattle = energyConfigurationService.GetEnergyCostPerBattle(EnergyTypes.PvPEnergy);

            Log.Info(LogCategory.PVP, 3, "Balancing: PvP regeneration amount: " + maxEnergy);
            Log.Info(LogCategory.PVP, 3, "Balancing: PvP regeneration rate: " + regeneratonRate);
            Log.Info(LogCategory.PVP, 3, "Balancing: PvP cost per battle: " + energyCostPerBattle);

            // Get player info
            PlayerVO playerVO = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();

            // Without a current player only the balancing values are logged; the player's energy
            // line goes to the PLAYER category, not PVP, and its format comes from
            // EnergyVO.ToString.
            if (playerVO != null)
            {
                EnergyVO playerEnergy = playerVO.PvpEnergyVO;
                Log.Info(LogCategory.PLAYER, 3, "Player PvP energy info: " + playerEnergy.ToString());
            }

            Log.Info(LogCategory.PVP, 3, "<<< Dumping PvP energy info  <<<");
        }
        //----------------------------------------------------------------------
    }
}
