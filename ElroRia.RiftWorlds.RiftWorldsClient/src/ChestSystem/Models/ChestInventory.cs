/*
 * Holds items in a fixed number of slots and specializes that for chests. SlotCollection fills all
 * its slots with empty SlotVO entries up front, and its add, remove and lookup methods scan the
 * slots in index order. ChestInventory adds lookups by chest id and by state. It also builds or
 * refreshes ChestEntity instances from ChestProto messages and records the chest that is
 * unlocking.
 */
using System;
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.General.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models
{
    public class SlotCollection<TItemType>
    {
        protected readonly IList<SlotVO<TItemType>> slots;

        public int Capacity
        {
            get { return slots.Count; }
        }

        internal SlotCollection(int capacity)
        {
            // Preallocates and fills capacity empty slots, so Capacity equals the constructor
            // argument; for example, capacity 4 gives four empty slots.
            slots = new List<SlotVO<TItemType>>(capacity);
            for (int i = 0; i < capacity; i++)
            {
                slots.Add(new SlotVO<TItemType>());
            }
        }


        /// <summary>
        /// Returns the live list rather than a copy, so changes made through it change this
        /// collection.
        /// </summary>
        public IList<SlotVO<TItemType>> GetSlots()
        {
            return slots;
        }

        /// <summary>
        /// Skips empty slots, so the result holds only the items present, in slot order. For
        /// example, items in slots 0 and 2 of 4 give a two-item list.
        /// </summary>
        public List<TItemType> GetItems()
        {
            var result = new List<TItemType>(Capacity);
            for (var i = 0; i < slots.Count; i++)
            {
                SlotVO<TItemType> slotVo = slots[i];
                if (slotVo.IsEmpty)
                {
                    continue;
                }

                result.Add(slotVo.Item);
            }

            return result;
        }

        public bool ContainsItem(TItemType item)
        {
            return GetSlotByItem(item) != null;
        }

        public bool HasFreeSlots()
        {
            return GetFreeSlotCount() > 0;
        }

        public int GetFreeSlotCount()
        {
            int freeSlots = 0;
            for (int i = 0; i < slots.Count; i++)
            {
                if (slots[i].IsEmpty)
                {
                    freeSlots++;
                }
            }

            return freeSlots;
        }

        /// <summary>
        /// Derived from the free count; for example, capacity 4 with 1 free slot returns 3.
        /// </summary>
        public int GetOccupiedSlots()
        {
            return slots.Count - GetFreeSlotCount();
        }

        /// <summary>
        /// Fills the lowest-index empty slot. When every slot is taken, it returns false and the
        /// item is not stored.
        /// </summary>
        internal bool AddItem(TItemType item)
        {
            SlotVO<TItemType> freeSlot = GetFirstFreeSlot();
            if (freeSlot != null)
            {
                freeSlot.Item = item;
                return true;
            }

            return false;
        }

        internal SlotVO<TItemType> GetSlotByItem(TItemType item)
        {
            for (int i = 0; i < slots.Count; i++)
            {
                TItemType slotItem = slots[i].Item;
                // The null check skips empty slots before Equals is called. Only the first
                // matching slot is returned.
                if (slotItem != null && slotItem.Equals(item))
                {
                    return slots[i];
                }
            }

            return null;
        }

        internal bool RemoveItem(TItemType item)
        {
            SlotVO<TItemType> materialSlot = GetSlotByItem(item);
            if (materialSlot != null)
            {
                // Writes default(TItemType), the same value ClearSlots uses to empty a slot.
                materialSlot.Item = default(TItemType);
                return true;
            }

            return false;
        }

        internal SlotVO<TItemType> GetFirstFreeSlot()
        {
            for (int i = 0; i < slots.Count; i++)
            {
                if (slots[i].IsEmpty)
                {
                    return slots[i];
                }
            }

            return null;
        }

        internal SlotVO<TItemType> GetFirstOccupiedSlot()
        {
            for (int i = 0; i < slots.Count; i++)
            {
                if (!slots[i].IsEmpty)
                {
                    return slots[i];
                }
            }

            return null;
        }

        internal void ClearSlots()
        {
            for (int i = 0; i < slots.Count; i++)
            {
                slots[i].Item = default(TItemType);
            }
        }
    }

    public class ChestInventory : SlotCollection<ChestEntity>
    {
        /// <summary>
        /// Set by AddOrUpdateChest whenever a chest arrives in the Unlocking state.
        /// </summary>
        public ChestEntity UnlockingChest { get; internal set; }

        public bool IsUnlockingChest
        {
            get { return UnlockingChest != null; }
        }

        public int OpenableChestCount
        {
            get { return GetChestAmountOfState(ChestStates.Unlocked); }
        }

        /// <summary>
        /// Counts the slots whose item is not null.
        /// </summary>
        public int ChestCount
        {
            get
            {
                var chestAmount = 0;

                for (var i = 0; i < slots.Count; i++)
                {
                    ChestEntity chest = slots[i].Item;

                    if (chest == null)
                    {
                        continue;
                    }

                    chestAmount++;
                }

                return chestAmount;
            }
        }

        internal int? NextChestIdToUnlock;

        internal ChestInventory(int capacity) : base(capacity)
        {
        }

        internal int GetChestAmountOfState(ChestStates state)
        {
            var chests = GetChestsOfState(state);
            return chests.Count;
        }

        internal List<ChestEntity> GetChestsOfState(ChestStates state)
        {
            // Capacity is used as the list size because no more chests than slots can match.
            var chests = new List<ChestEntity>(Capacity);

            for (var i = 0; i < slots.Count; i++)
            {
                var chest = slots[i].Item;

                if (chest != null && chest.State == state)
                {
                    chests.Add(chest);
                }
            }

            return chests;
        }

        internal ChestEntity GetChest(int chestId)
        {
            for (var i = 0; i < slots.Count; i++)
            {
                var chest = slots[i].Item;

                if (chest != null && chest.Id == chestId)
                {
                    return chest;
                }
            }

            return null;
        }


        /// <summary>
        /// A chest with the same ChestId is updated in place. Otherwise the proto is wrapped in a
        /// new ChestVO and ChestEntity and put in the first free slot. Afterwards, an Unlocking
        /// chest becomes UnlockingChest, while chests in other states leave it as it was.
        /// </summary>
        internal void AddOrUpdateChest(ChestProto proto)
        {
            ChestEntity chest = GetChest(proto.ChestId);

            if (chest != null)
            {
                chest.UpdateWithProto(proto);
            }
            else
            {
                chest = new ChestEntity(ProtobasedVO<ChestProto>.CreateWithProto<ChestVO>(proto));
                AddItem(chest);
            }

            if (chest.State == ChestStates.Unlocking)
            {
                UnlockingChest = chest;
            }
        }

        /// <summary>
        /// Matches on Id rather than on the object, so a chest can be removed knowing only its id;
        /// only the first match is cleared.
        /// </summary>
        internal bool RemoveChest(int chestId)
        {
            for (int i = 0; i < slots.Count; i++)
            {
                var slot = slots[i];
                if (slot.IsEmpty)
                {
                    continue;
                }

                if (slot.Item.Id == chestId)
                {
                    // Null is the default of the reference type ChestEntity, the same value
                    // ClearSlots writes.
                    slot.Item = null;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Empties every slot and clears NextChestIdToUnlock.
        /// </summary>
        internal void ResetInventory()
        {
            ClearSlots();
            NextChestIdToUnlock = null;
        }
    }
}
