/*
 * Handles the server's answer to a package purchase. It resolves the package id to its
 * configuration and reward, announces the purchase with ShopPackagePurchasedSignal, then reads the
 * player's current currency and dispatches ResourceUpdatedSignal once for soft and once for hard
 * currency. The package must exist in ShopConfigurationService, otherwise the lookup throws before
 * any signal is sent.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Commands.Server
{
    /// <summary>
    /// Handles the shop package buy response of the server.
    /// </summary>
    internal class BuyShopPackageResponseCommand : AGameServerMessageCommand<BuyIngameShopPackageResponse>
    {
        #region Methods

        public override void HandleResponse()
        {
            var packageId = MessageObject.PackageId.Value;
            var package = ServiceRegistry.Get<ShopConfigurationService>().GetShopPackageById( packageId );
            // The reward is looked up by the package's RewardId, not by the package id.
            var rewards = ServiceRegistry.Get<RewardConfigurationService>().GetRewardById( package.RewardId );

            var shopPackagePurchasedSignal = SignalRegistry<int, RewardConfigurationVO>.Get<ShopPackagePurchasedSignal>();
            // Listeners get both the package id and the resolved reward configuration.
            shopPackagePurchasedSignal.Dispatch( packageId, rewards );

            // Currency totals are read from PlayerService after the purchase signal, so both
            // resource signals carry the values it holds at that point.
            var currency = ServiceRegistry.Get<PlayerService>().GetCurrentPlayerCurrency();
            SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>().Dispatch( ResourceTypes.SoftCurrency, currency.SoftCurrencyAmount, 0f );
            SignalRegistry<ResourceTypes, int, float>.Get<ResourceUpdatedSignal>().Dispatch( ResourceTypes.HardCurrency, currency.HardCurrencyAmount, 0f );
        }

        #endregion Methods
    }
}
