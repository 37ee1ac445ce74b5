namespace ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Enums
{
    public enum LocalNotificationTypes
    {
        /// <summary>
        /// Values are notification ids; 1 and 2 are reserved for free chests.
        /// </summary>
        FreeChest1 = 1, //  1, 2 ids RESERVED for Chests. DO NOT REMOVE THEM. Use the 3 & 4, or continuous localNotifications system id start at 5
        FreeChest2,
        CurrentChest,
        CrownChest,
        PvPEnergyFull,
        PvEEnergyFull,
        NewStoreItems,
        // Names used by code from other versions; an alias keeps the existing value.
        MarketItemsRefreshed = NewStoreItems,
    }
}
