/*
 * Turns the configured slots and the current store data into slot items, answers whether a slot
 * may be unlocked or paid for, and tracks when the store next refreshes. UpdateEntities must run
 * before GetStoreItems or CanUnlockItem, which otherwise see a null list. The first assignment of
 * TimestampNextRefresh creates a TimestampHandler that calls back into this service. The service
 * then dispatches the seconds remaining and, on expiry, the new-items notification.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Entity;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Services
{
    public class InGameStoreService : BaseService
    {
        private readonly InGameStoreConfigurationService configurationService;
        private long timeStampNextRefresh;
        private Helpers.TimestampHandler timestampHandler;

        private List<IInGameStoreItem> entities;

        internal InGameStoreService(InGameStoreConfigurationService configurationService)
        {
            this.configurationService = configurationService;
        }

        /// <summary>
        /// Zero until TimestampNextRefresh has been set once.
        /// </summary>
        public float SecondsTillNextRefresh
        {
            get
            {
                if (timestampHandler != null)
                {
                    return timestampHandler.SecondsTillExpire;
                }
                else
                {
                    return 0.0f;
                }
            }
        }

        public bool NewItemsAvailable
        {
            get
            {
                // Zero means no refresh time has been set, so no new items are reported.
                if (TimestampNextRefresh == 0.0f)
                {
                    return false;
                }

                long now = DateTimeHelper.ToUnixTime(DateTime.UtcNow);

                // Strictly earlier than now. Example: a timestamp of 1000 read when now is 1001
                // yields true, while at 1000 it yields false.
                if (TimestampNextRefresh < now)
                {
                    return true;
                }

                return false;
            }
        }

        internal long TimestampNextRefresh
        {
            get
            {
                return timeStampNextRefresh;
            }
            set
            {
                timeStampNextRefresh = value;

                // Later assignments move the existing handler to the new time; only the first
                // assignment creates it.
                if (timestampHandler != null)
                {
                    timestampHandler.Update(timeStampNextRefresh);
                }
                else
                {
                    timestampHandler = new Helpers.TimestampHandler(timeStampNextRefresh, OnNewStoreItemsAvailable, 1.0f, OnSecondsTillNextUpdateChanged);
                }
            }
        }

        public IList<IInGameStoreItem> GetStoreItems()
        {
            return entities;
        }

        internal void UpdateEntities(InGameStoreVO store)
        {
            IList<int> slots = configurationService.GetSlots();

            // A new list is built each time, so lists returned earlier by GetStoreItems keep their
            // old items.
            entities = new List<IInGameStoreItem>();

            for (int index = 0; index < slots.Count; index++)
            {
                // Slots missing from the store data get a locked placeholder offer.
                InGameStoreItemVO storeItem = store.GetItemForSlot(slots[index]);
                InGameStoreSlotConfigurationVO config = configurationService.GetSlotConfiguraton(slots[index]);

                InGameStoreSlotItem entity = new InGameStoreSlotItem(slots[index], storeItem, config);
                entities.Add(entity);
            }
        }

        /// <summary>
        /// Slots unlock in order: returns false if any slot with a lower number is still locked,
        /// and the item's own state is not checked. Example: slots 1, 2, 3 with only 1 unlocked
        /// give false for 3 and true for 2.
        /// </summary>
        public bool CanUnlockItem(IInGameStoreItem item)
        {
            for (int index = 0; index < entities.Count; index++)
            {
                if (entities[index].Index < item.Index && entities[index].Unlocked == false)
                {
                    return false;
                }
            }

            return true;
        }

        public bool CanAffordSlotUnlocking(IInGameStoreItem item)
        {
            // ShopService is looked up at call time rather than held.
            ShopService shopService = ServiceRegistry.Get<ShopService>();
            return shopService.CanCurrentPlayerAffordPurchase(item.SlotUnlockCost);
        }

        public bool CanAffordItem(IInGameStoreItem item)
        {
            ShopService shopService = ServiceRegistry.Get<ShopService>();
            return shopService.CanCurrentPlayerAffordPurchase(item.ItemCost);
        }

        private void OnNewStoreItemsAvailable()
        {
            // Update dependent systems
            SignalRegistry.Get<ShowNewInGameStoreItemsAvailableNotificationSignal>().Dispatch();

            // Also pushes the remaining time, so listeners get the value right at expiry.
            OnSecondsTillNextUpdateChanged();
        }

        private void OnSecondsTillNextUpdateChanged()
        {
            SignalRegistry<float>.Get<OnTimeTillNewInGameStoreItemsAvailableUpdatedSignal>().Dispatch(timestampHandler.SecondsTillExpire);
        }
    }
}
