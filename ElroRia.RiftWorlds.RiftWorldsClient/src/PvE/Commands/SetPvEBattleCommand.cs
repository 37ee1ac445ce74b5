/*
 * Selects a PvE battle definition. It stores the entity both as the PvE model's current battle and
 * as the general battle model's battle. It then passes the entity's location to
 * SetBattleLocationSignal and its wave list to SetWavesSignal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands
{
    internal sealed class SetPvEBattleCommand : Command<IPvEBattleEntity>
    {
        #region Command

        public override void Execute(IPvEBattleEntity battleEntity)
        {
            var pveBattleModel = ModelRegistry.Get<PvEBattleModel>();
            pveBattleModel.CurrentBattle = battleEntity;

            var battleModel = ModelRegistry.Get<BattleModel>();
            // Both models now reference the same entity, and StartPvEBattleInternalCommand later
            // copies CurrentBattle into BattleModel.Battle again.
            battleModel.Battle = battleEntity;

            SignalRegistry<IBattleLocationEntity>.Get<SetBattleLocationSignal>().Dispatch(battleEntity.Location);
            SignalRegistry<IReadyOnlyList<IWaveEntity>>.Get<SetWavesSignal>().Dispatch(battleEntity.Waves);
        }

        #endregion
    }
}
