/*
 * When a chest is already unlocking, this uses a yes/no popup to ask whether to finish that unlock
 * with hard currency. The message shows the remaining time and the price. On confirmation, the
 * requested chest id is stored as NextChestIdToUnlock and the unlocking chest is collected with
 * hard currency. CollectChestResponseCommand later starts the queued unlock. With no unlocking
 * chest, nothing happens.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    internal class ShowChestUnlockPopupCommand : Command<int>
    {
        #region performing

        public override void Execute(int chestIdToUnlock)
        {
			var currentUnlockingChest = ModelRegistry.Get<ChestModel>().ChestInventory.UnlockingChest;
            if (currentUnlockingChest != null)
            {
                var localizationService = ExternalDependenciesRegistry.Get<ILocalizationProvider>();
                var remainingDurationTimeString = ServiceRegistry.Get<TimeService>().FormatDuration(currentUnlockingChest.RemainingUnlockDuration);
                // Duration and price are read when the popup opens. The lambda captures this local
                // price, so the purchase uses the amount shown even if the model changes while the
                // popup is open.
                int hardCurrencyAmount = currentUnlockingChest.HardCurrencyUnlockPrice;

				MessageBoxContext context = new MessageBoxContext(MessageBoxTypes.Yes_No, MessageBoxAppearances.Alert,
                    "chests_popup_unlock_title", 
					localizationService.Text("chests_popup_unlock_message", remainingDurationTimeString, hardCurrencyAmount.ToString()),
					messageBoxResultContext => {

					if (messageBoxResultContext.ResultActionType == MessageBoxResultActionTypes.Positive)
					{
                        // The chest reference captured above supplies the id, so clearing
                        // UnlockingChest here does not affect the dispatch. Any non-positive
                        // answer does nothing.
                        ModelRegistry.Get<ChestModel>().ChestInventory.NextChestIdToUnlock = chestIdToUnlock;
                        ModelRegistry.Get<ChestModel>().ChestInventory.UnlockingChest = null;

                        SignalRegistry.Get<CollectChestWithHardCurrencySignal, int, int>().Dispatch(currentUnlockingChest.Id, hardCurrencyAmount);
                    }
                });

                SignalRegistry.Get<OpenPopupSignal, PopupNames, TransitionContext>().Dispatch(PopupNames.ConfirmationPopup, context);
            }
        }

        #endregion
    }
}
