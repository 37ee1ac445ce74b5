/*
 * Handles a missing resource by picking two text keys from the resource type, packing them with a
 * callback into a negative yes/no message box context, and dispatching that through the popup
 * signal. The callback runs later, when the player answers. On Ok it dispatches the shop dialog
 * signal with a currency context for the same resource. It then reads the active store id from the
 * payments provider, maps it to a store type through the payments model, and sends a shop-click
 * tracking event with the source.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;
using Elroria.Core.Tracking;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Commands
{
    /// <summary>
    /// Shows a yes/no popup for the missing resource and, if the player confirms, opens the shop on
    /// that resource.
    /// </summary>
    internal class ShowNotEnoughCurrencyCommand : Command<ResourceTypes, ShopSources>
    {
        /// <summary>
        /// Both parameters are captured by the callback closure, so the values used on Ok are the
        /// ones passed to this call, however late the player answers.
        /// </summary>
        public override void Execute(ResourceTypes notEnoughCurrencyType, ShopSources source)
        {
            // Resource types other than the three listed leave both strings empty.
            string notEnoughCurrencyIdentificationString = "";
            switch (notEnoughCurrencyType)
            {
                case ResourceTypes.HardCurrency:
                    notEnoughCurrencyIdentificationString = "notenoughhardcurrency";
                    break;
                case ResourceTypes.SoftCurrency:
                    notEnoughCurrencyIdentificationString = "notenoughsoftcurrency";
                    break;
                case ResourceTypes.EnergyPvE:
                    notEnoughCurrencyIdentificationString = "notenoughpveenergy";
                    break;
            }

            string warningClarificationString = "";
            switch (notEnoughCurrencyType)
            {
                // Hard and soft currency share the same clarification text; only energy uses a
                // different one.
                case ResourceTypes.HardCurrency:
                    warningClarificationString = "popup_not_enough_currency";
                    break;
                case ResourceTypes.SoftCurrency:
                    warningClarificationString = "popup_not_enough_currency";
                    break;
                case ResourceTypes.EnergyPvE:
                    warningClarificationString = "popup_not_enough_energy";
                    break;
            }
            // The clarification key is passed before the identification key; for example,
            // EnergyPvE yields "popup_not_enough_energy" and "notenoughpveenergy" here.
            var messageBoxContext = new MessageBoxContext(
                    MessageBoxTypes.YesNoRequest,
                    MessageBoxAppearances.Negative,
                    warningClarificationString,
                    notEnoughCurrencyIdentificationString,
                    new GenericAction<MessageBoxResultContext>((messageBoxResultContext) =>
                    {
                        // Declining closes the popup with no further action.
                        if (messageBoxResultContext.ResultActionType == MessageBoxResultActionTypes.Ok)
                        {
                            // The context is created only on Ok and carries the resource type, so
                            // the shop opens on the resource the player lacked.
                            CurrencyTypeContext currencyTypeContext = new CurrencyTypeContext(notEnoughCurrencyType);
                            
                            SignalRegistry.Get<OpenDialogSignal>().Dispatch(DialogNames.Shop, currencyTypeContext);

                            // The click is tracked after the shop opens, tagged with the source
                            // and the active store type.
                            StoreType storeType = ModelRegistry.Get<PaymentsModel>().GetStoreType(ExternalDependenciesRegistry.Get<IPaymentsProvider>().ActiveStoreId());
                            // The cast sends the numeric value of the ShopSources member rather
                            // than its name.
                            TrackingEventHelper.TrackGamePaymentShopClick((int)source, storeType);
                        }
                    }
                )
            );
            // The popup goes out only after the context and its callback are fully built; Execute
            // then returns at once, without waiting for the player's choice.
            SignalRegistry.Get<OpenPopupSignal>().Dispatch(PopupNames.MessageBox, messageBoxContext);
        }
    }
}
