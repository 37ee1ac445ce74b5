/*
 * Answers chest questions that span several models and services: how many chests can be opened
 * across all three inventories, and whether the player can pay a chest's hard currency unlock
 * price, checked through ShopService.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Services;


namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Services
{
    public class ChestService : BaseService
    {
        /// <summary>
        /// Adds the unlocked chests in the slot inventory to the free chest openable count, plus
        /// one if a crown chest is available. For example, 2 unlocked, 1 free and an available
        /// crown chest give 4.
        /// </summary>
        public int GetTotalOpenableChestAmount()
        {
            var chestModel = ModelRegistry.Get<ChestModel>();
            var openableChestAmount = chestModel.ChestInventory.OpenableChestCount +
                                      chestModel.FreeChestInventory.OpenableChestCount;

            if (chestModel.CrownChestInventory.IsCrownChestAvailable) {
                openableChestAmount = openableChestAmount + 1;
            }

            return openableChestAmount;
        }

        public bool CanAffordHardCurrencyUnlockPrice(ChestEntity chest)
        {
            // Builds the same cost shape as ChestEntity.UnlockCost. The price is read at call
            // time, so it follows the chest's current remaining unlock time.
            var hardCurrencyCost = new CostVO
            {
                Currency = new CurrencyVO(chest.HardCurrencyUnlockPrice, default(int)),
            };

            return ServiceRegistry.Get<ShopService>().CanCurrentPlayerAffordPurchase(hardCurrencyCost);
        }
    }
}
