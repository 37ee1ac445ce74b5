/*
 * Reacts to a hero health change by asking the win condition resolver held on the shared
 * BattleModel to check whether the battle is decided.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    internal sealed class CheckWinConditionsCommand : Command<HeroHealthChangedVO>
    {
        #region Command

        /// <summary>
        /// The HeroHealthChangedVO argument is never read, so each health change triggers exactly
        /// one CheckWinConditions call.
        /// </summary>
        public override void Execute(HeroHealthChangedVO heroHealthChangedVO)
        {
            var battleModel = ModelRegistry.Get<BattleModel>();
            var winConditionResolver = battleModel.WinConditionResolver;
            winConditionResolver.CheckWinConditions();
        }

        #endregion
    }
}
