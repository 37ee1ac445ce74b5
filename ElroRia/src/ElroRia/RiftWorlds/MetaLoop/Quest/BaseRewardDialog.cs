/*
 * Shows a reward popup with a title and a list of rewards taken from the window context, and
 * closes the window when the close button is pressed. RegisterCore and UnRegisterCore are
 * forwarded to the reward list controller. The view hooks attach and clear the close listener.
 * InitializeViewFromCore picks the title by popup type and loads the rewards into the list.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Helpers.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Helpers.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.UI;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    public class BaseRewardDialog : BaseDialog
    {
        private BaseLabel titleLabel;
        private BaseButton closeButton;
        private RewardListController rewardListController;
        private List<RewardListItem> rewards;

        protected override void SetupDialog()
        {
            base.SetupDialog();
            titleLabel = GetUIComponent<BaseLabel>("UICanvas/Background/Title");
            closeButton = GetUIComponent<BaseButton>("UICanvas/Background/CloseButton");
            rewardListController = GetUIComponent<RewardListController>("UICanvas/Background/RewardsList/Controller");
        }

        /// <summary>
        /// None of these overrides call the base implementation, so each one replaces the base hook
        /// entirely.
        /// </summary>
        protected override void RegisterCore()
        {
            rewardListController.RegisterCore();
        }

        protected override void RegisterView()
        {
            closeButton.AddPressedListener(OnPressedClose);
        }

        protected override void UnRegisterCore()
        {
            rewardListController.UnRegisterCore();
        }

        protected override void UnRegisterView()
        {
            // Clears every pressed listener on the close button, not only OnPressedClose.
            closeButton.RemoveAllPressedListeners();
        }

        protected override void InitializeViewFromCore()
        {
            // Context must be a RewardContext; any other type leaves rewardContext null, and
            // reading PopupType then throws.
            RewardContext rewardContext = Context as RewardContext;
            if (rewardContext.PopupType == RewardPopupTypes.Quest)
            {
                titleLabel.SetLabel("quests_label_rewards");
            }
            else
            {
                // Every popup type other than Quest gets this second title.
                titleLabel.SetLabel("prime_label_primeday_rewards");
            }

            // Reward is cast to RewardVO with as, so a reward of another type reaches the helper
            // as null.
            rewards = RewardHelper.CreateRewardItemsListFromVO(rewardContext.Reward as RiftWorldsClient.Reward.VOs.RewardVO, rewardContext.EnableActions);
            rewardListController.UpdateData(rewards);
            rewardListController.CenterElements(5);
        }

        private void OnPressedClose()
        {
            CloseWindowSignal closeWindow = SignalRegistry.Get<CloseWindowSignal>();
            closeWindow.Dispatch();
        }
    }
}
