/*
 * Offers to pay for a PvP battle with hard currency when matchmaking fails for lack of energy.
 * Inside a delegate queued on the main thread, it reads the hard-currency battle cost, builds a
 * yes/no message box with text localized using that cost, and opens the box as a popup. On Ok, the
 * callback checks through the shop service whether the player can afford the cost. If so, it flags
 * the runtime model to start with hard currency and dispatches the start-matchmaking signal; if
 * not, it opens the not-enough-currency flow. Any other answer does nothing.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using Helpers = ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using Resource_VOs = ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Flow
{
    class PvPMatchmakingNotEnoughEnergyErrorCommand : Command
    {
        #region Overrides of Command

        public override void Execute()
        {
            ThreadDispatcherDelegate d = () =>
            {
                var pvpBalancingService = ServiceRegistry.Get<PvPConfigurationService>();
                var localizationProvider = ExternalDependenciesRegistry.Get<ILocalizationProvider>();

                // The cost is read once, when the popup is built, and both the message and the
                // later price check use this captured value, so a balancing change while the box
                // is open does not alter the price.
                int hardCurrencyCost = pvpBalancingService.GetHardCurrencyBattleCost();

                var context = new MessageBoxContext(
                    MessageBoxTypes.YesNoRequest,
                    MessageBoxAppearances.Neutral,
                    "popup_error",
                    localizationProvider.Text("pvp_matchmaking_pay_with_hc",hardCurrencyCost),
                    new global::ElroRia.RiftWorlds.RiftWorldsClient.Helpers.GenericAction<MessageBoxResultContext>((MessageBoxResultContext messageBoxResultContext) =>
                    {
                        if (messageBoxResultContext.ResultActionType == MessageBoxResultActionTypes.Ok)
                        {
                            // The price tag sets only the hard-currency amount of its currency, so
                            // the shop check sees this single cost.
                            var priceTag = new CostVO()
                            {
                                Currency = new Resource_VOs.CurrencyVO()
                                {
                                    HardCurrencyAmount = hardCurrencyCost
                                }
                            };

                            bool canAfford = ServiceRegistry.Get<ShopService>().CanCurrentPlayerAffordPurchase(priceTag);
                            if (canAfford)
                            {
                                // Set before the signal so matchmaking knows to charge hard
                                // currency.
                                ModelRegistry.Get<PvPRuntimeModel>().StartMatchmakingWithHC = true;
                                SignalRegistry.Get<StartPvPMatchmakingSignal>().Dispatch();
                            }
                            else
                            {
                                // Passes the missing resource type along with the
                                // PvP-for-hard-currency source.
                                SignalRegistry<ResourceTypes, ShopSources>.Get<ShowNotEnoughCurrencySignal>().Dispatch(ResourceTypes.HardCurrency, ShopSources.PvPForHardCurrency);
                            }
                        }
                    })
                );
                SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.MessageBox, (TransitionContext) context);
            };
            ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(d);
        }
        #endregion
    }
}
