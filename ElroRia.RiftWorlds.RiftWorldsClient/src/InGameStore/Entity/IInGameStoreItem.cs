/*
 * Store slot data: an index, unlock and sold flags, the reward, and costs to unlock the slot and
 * to buy the item.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Entity
{
    public interface IInGameStoreItem
    {
        int                     Index { get; }
        bool                    Unlocked { get; }
        bool                    Sold { get; }
        RewardVO                Reward { get; }
        CostVO                  SlotUnlockCost { get; }
        /// <summary>
        /// The slot unlock cost appears both as a CostVO and as a separate resource type and
        /// amount, so keep both forms consistent.
        /// </summary>
        ResourceTypes           UnlockSlotResourceType { get; }
        int                     UnlockSlotResourceAmount { get; }
        CostVO                  ItemCost { get; }
        /// <summary>
        /// ItemCost likewise has a separate resource type, but no separate amount.
        /// </summary>
        ResourceTypes           ItemCostResourceType { get; }
    }
}
