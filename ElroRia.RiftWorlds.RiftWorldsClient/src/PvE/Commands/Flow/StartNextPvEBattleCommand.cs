/*
 * Moves on from the current PvE battle. When a next battle exists, it becomes the selected battle
 * with source StartNext. If the current battle can advance directly, the battle-selection dialog
 * opens for it; otherwise the world map opens focused on it. With no current or next battle, the
 * world map opens on the current battle, which may be null.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Flow
{
    internal class StartNextPvEBattleCommand : Command
    {
        public override void Execute()
        {
            PvEBattleModel pveBattleModel = ModelRegistry.Get<PvEBattleModel>();
            IPvEBattleEntity currentBattle = pveBattleModel.CurrentBattle;

            // Defaults to the current battle, so the world map still has a target when there is no
            // next one.
            IPvEBattleEntity nextBattle = currentBattle;
            if (currentBattle != null && currentBattle.Next != null)
            {
                nextBattle = currentBattle.Next;

                // Selection happens before the direct-advance check, so the next battle is set in
                // both branches.
                SetNextBattle(currentBattle.Next);
                // Precondition: the current battle must also implement ILinkedBattles, or this
                // cast throws InvalidCastException.
                if (((ILinkedBattles<IPvEBattleEntity>)currentBattle).CanAdvanceDirectly())
                {
                    StartNextBattle(currentBattle.Next);
                    return;
                }
            }

            SignalRegistry<DialogNames, ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager.TransitionContext>.Get<OpenDialogSignal>().Dispatch(DialogNames.World, new WorldMapContext(nextBattle));
        }

        private void SetNextBattle(IPvEBattleEntity nextBattle)
        {
            ModelRegistry.Get<BattleModel>().Source = BattleSources.StartNext;

            SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(nextBattle);
        }

        private void StartNextBattle(IPvEBattleEntity nextBattle)
        {
            BattleSetupContext context = new BattleSetupContext(nextBattle);
            SignalRegistry<DialogNames, ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager.TransitionContext>.Get<OpenDialogSignal>().Dispatch(DialogNames.BattleSelection, context);
        }
    }
}
