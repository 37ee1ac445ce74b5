/*
 * Bundles what a reward popup needs: its popup type, the reward container, whether actions are
 * enabled, and an optional callback for when it closes.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Reward.Helpers.Context
{
    using Reward.Entity.api;
    using Enums;
    using RiftWorldsClient.Helpers;
    using WindowManager.Context;

    public class RewardContext : PopupDialogTransitionContext
    {
        public RewardPopupTypes PopupType;
        public IRewardEntitiesContainer Reward;
        public bool EnableActions;
        public GenericAction OnCloseRewaradAction;

        /// <summary>
        /// Passes false to the popup base, so the popup shows no close button; the close callback
        /// defaults to null.
        /// </summary>
        public RewardContext(RewardPopupTypes popupType, IRewardEntitiesContainer reward, bool enableActions, GenericAction onCloseRewardAction = null) : base(false)
        {
            PopupType = popupType;
            Reward = reward;
            EnableActions = enableActions;
            OnCloseRewaradAction = onCloseRewardAction;
        }
    }
}
