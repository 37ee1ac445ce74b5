/*
 * Answers price questions for the current player, who is fetched from the registered PlayerService
 * on each call. For each currency it computes the shortfall as cost minus balance, clamped at
 * zero. A purchase is affordable only when both shortfalls are zero. GetMissingCurrencyType
 * reports which currency falls short and checks hard currency first.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Services
{
    public class ShopService : BaseService
    {
        public bool CanCurrentPlayerAffordPurchase(CostVO requestCost)
        {
            var currentPlayer = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();

            // Example: a cost of 50 soft with 30 held gives a shortfall of 20. With 80 held, Max
            // clamps -30 to 0.
            int softAffordDifference = System.Math.Max(0, requestCost.Currency.SoftCurrencyAmount - currentPlayer.CurrencySoft);
            int hardAffordDifference = System.Math.Max(0, requestCost.Currency.HardCurrencyAmount - currentPlayer.CurrencyHard);

            bool playerCanAffordPurchase = softAffordDifference == 0 && hardAffordDifference == 0;

            return playerCanAffordPurchase;
        }

        public ResourceTypes GetMissingCurrencyType(CostVO requestCost)
        {
            var currentPlayer = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();

            int hardAffordDifference = System.Math.Max(0, requestCost.Currency.HardCurrencyAmount - currentPlayer.CurrencyHard);

            // Hard currency is returned when both currencies are short. Soft is also returned when
            // nothing is missing.
            if (hardAffordDifference != 0)
            {
                return ResourceTypes.HardCurrency;
            }

            return ResourceTypes.SoftCurrency;
        }
    }
}
