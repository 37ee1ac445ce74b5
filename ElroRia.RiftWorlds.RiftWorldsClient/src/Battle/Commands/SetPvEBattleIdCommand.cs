/*
 * Selects a PvE battle on the client. It stores the id in BattleModel and looks up the battle's
 * configuration to dispatch its location. It then dispatches InitializeWavesSignal with the same
 * id and the same PvEConfigurationService, so wave setup reads from the same configuration source.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    public class SetPvEBattleIdCommand : Command<int>
    {
        public override void Execute(int pveBattleId)
        {
            ModelRegistry.Get<BattleModel>().PvEBattleId = pveBattleId;

            PvEConfigurationService pveConfig = ServiceRegistry.Get<PvEConfigurationService>();
            // The result is used without a null check, so pveBattleId must exist in the PvE
            // configuration.
            BattleConfigurationVO battleConfig = pveConfig.GetBattleById(pveBattleId);
            SignalRegistry.Get<SetBattleLocationSignal>().Dispatch(battleConfig.BattleLocation);

            SignalRegistry.Get<InitializeWavesSignal>().Dispatch(pveBattleId, pveConfig);
        }
    }
}
