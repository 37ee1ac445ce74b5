/*
 * Restarts the current PvE battle. It marks the battle source as Restart, re-dispatches the
 * model's current battle through SetPvEBattleSignal, then fires the internal start signal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Flow
{
    internal class RestartPvEBattleCommand : Command
    {
        public override void Execute()
        {
            // Set before the start signal, in the same order StartPvEBattleCommand uses when it
            // sets Normal.
            ModelRegistry.Get<BattleModel>().Source = BattleSources.Restart;
            SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(ModelRegistry.Get<PvEBattleModel>().CurrentBattle);
            SignalRegistry.Get<StartPvEBattleInternalSignal>().Dispatch();
        }
    }
}
