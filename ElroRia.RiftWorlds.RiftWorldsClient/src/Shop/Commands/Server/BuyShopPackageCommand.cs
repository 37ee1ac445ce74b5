/*
 * Handles the client side of buying a shop package by id. It looks up the package configuration,
 * reads its cost, and asks ShopService whether the current player can afford it. If not, it shows
 * the not-enough-currency prompt and stops; otherwise it forwards the same id in
 * BuyShopPackageRequestSignal. No currency is deducted here.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.Communication;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Commands.Server
{
    internal class BuyShopPackageCommand : Command<int>
    {
        public override void Execute(int packageId)
        {
            Log.Info(LogCategory.Shop, "Buy package with id: " + packageId);

            var shopService = ServiceRegistry.Get<ShopService>();
            var shopConfigurationService = ServiceRegistry.Get<ShopConfigurationService>();
            ShopPackageConfigurationVO shopPackageConfigurationVo = shopConfigurationService.GetShopPackageById(packageId);
            CostVO packageCost = shopPackageConfigurationVo.GetCostVO();

            bool enoughCurrency = shopService.CanCurrentPlayerAffordPurchase(packageCost);

            if (!enoughCurrency)
            {
                Log.Info(LogCategory.Shop, "Cannot afford package: " + packageId);
                // The prompt names the first missing currency type that ShopService reports and
                // tags the source as a purchase attempt; the return that follows keeps the request
                // from being sent.
                SignalRegistry.Get<ShowNotEnoughCurrencySignal>().Dispatch(shopService.GetMissingCurrencyType(packageCost), ShopSources.PurchaseAttempt);
                return;
            }
            // This point is reached only when the affordability check passed, and the original
            // package id is forwarded unchanged.
            SignalRegistry.Get<BuyShopPackageRequestSignal>().Dispatch(packageId);
        }
    }
}
