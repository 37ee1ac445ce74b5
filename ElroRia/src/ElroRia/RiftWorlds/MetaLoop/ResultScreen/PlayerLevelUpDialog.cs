/*
 * Level-up dialog that shows the player's new level, XP progress and rewards, and closes through a
 * close-window signal. SetupDialog finds the parts by path, RegisterCore and UnRegisterCore pass
 * registration on to the reward list, and the close listener is added in RegisterView and cleared
 * in UnRegisterView. InitializeViewFromCore fills the view from a PlayerLevelUpContext in Context
 * and the current player from PlayerService.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Core.Localization;
using ElroRia.RiftWorlds.UI;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.MetaLoop.WM;

namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
    public class PlayerLevelUpDialog : BaseDialog
    {
        private BaseLabel LevelLabel;
        private BaseButton CloseButton;

        private RewardListController RewardListController;
		private PlayerXpProgressBar PlayerProgressBar;

        protected override void SetupDialog()
        {
            base.SetupDialog();

            CloseButton = GetUIComponent<BaseButton>("UICanvas/Background/CloseButton");
            LevelLabel = GetUIComponent<BaseLabel>("UICanvas/LevelBackground/TitleText");
            RewardListController = GetUIComponent<RewardListController>("UICanvas/Background/RewardsList/Controller");
            PlayerProgressBar = GetUIComponent<PlayerXpProgressBar>("UICanvas/ProgressBar");
        }

        /// <summary>
        /// Hands core registration to the reward list; UnRegisterCore undoes it when the dialog
        /// closes.
        /// </summary>
        protected override void RegisterCore()
        {
            RewardListController.RegisterCore();
        }

        protected override void RegisterView()
        {
            CloseButton.AddPressedListener(OnPressedClose);
        }

        protected override void UnRegisterCore()
        {
            RewardListController.UnRegisterCore();
        }

        protected override void UnRegisterView()
        {
            // This clears every pressed listener on the button, not only OnPressedClose.
            CloseButton.RemoveAllPressedListeners();
        }

        protected override void InitializeViewFromCore()
        {
            // A direct cast, so a context of another type throws, and a null context fails when
            // NewLevel is read.
            PlayerLevelUpContext playerLevelUpContext = (PlayerLevelUpContext)Context;

            // With NewLevel 12 the title reads the localized "powerup_level" text, then a space,
            // then "12".
            LevelLabel.SetLabel(Localize.Text("powerup_level") + " " + playerLevelUpContext.NewLevel.ToString());

            PlayerVO playerVO = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();

            PlayerProgressBar.UpdatePlayer(playerVO);

            // The item list is built from each opening's context, as the cached dialog is reused.
            RewardListController.UpdateData(RewardHelper.CreateRewardItemsListFromVO(playerLevelUpContext.Reward, true));
            // The list is laid out with 4 as the CenterElements argument.
            RewardListController.CenterElements(4);
        }

        private void OnPressedClose()
        {
            // The signal carries no window argument.
            SignalRegistry.Get<CloseWindowSignal>().Dispatch();
        }
    }
}
