/*
 * Keeps the store's items keyed by slot number, together with the unlocked slot count and the next
 * refresh time. The constructor loads a full snapshot. UpdateWithProto applies a delta by
 * removing, then adding, then modifying items. So a slot removed and re-added in one delta ends
 * with the new item, and an added item also gets any modification in the same delta.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.VOs
{
    using ProtoBuf = Com.Elroria.Riftworlds.Protobuf.Data.Entities;

    internal class InGameStoreVO
    {
        public int UnlockedSlotsAmount { get; private set; }
        public long NextRefreshTimestamp { get; private set; }

        private Dictionary<int, InGameStoreItemVO> items;

        public InGameStoreVO(ProtoBuf.IngameStoreProto proto)
        {
            this.UnlockedSlotsAmount = proto.UnlockedSlotAmount;
            this.NextRefreshTimestamp = proto.NextRefreshTimestamp;

            this.items = new Dictionary<int, InGameStoreItemVO>();
            for (int index = 0; index < proto.Items.Count; index++)
            {
                InGameStoreItemVO item = InGameStoreItemVO.CreateWithProto(proto.Items[index]);
                // Dictionary.Add throws ArgumentException if the snapshot lists one slot twice.
                this.items.Add(item.Slot, item);
            }
        }

        public static InGameStoreVO CreateWithProto(ProtoBuf.IngameStoreProto proto)
        {
            return new InGameStoreVO(proto);
        }

        public void UpdateWithProto(ProtoBuf.IngameStoreProto proto)
        {
            this.UnlockedSlotsAmount = proto.UnlockedSlotAmount;
            this.NextRefreshTimestamp = proto.NextRefreshTimestamp;

            for (int i = 0; i < proto.ItemsRemoved.Count; i++)
            {
                if (this.items.ContainsKey(proto.ItemsRemoved[i].SlotNo))
                {
                    this.items.Remove(proto.ItemsRemoved[i].SlotNo);
                }
            }

            for (int index = 0; index < proto.ItemsAdded.Count; index++)
            {
                // An add for a slot that already exists is ignored rather than treated as a
                // replacement.
                if (this.items.ContainsKey(proto.ItemsAdded[index].SlotNo) == false)
                {
                    this.items.Add(proto.ItemsAdded[index].SlotNo, InGameStoreItemVO.CreateWithProto(proto.ItemsAdded[index]));
                }
            }

            for (int index = 0; index < proto.ItemsModified.Count; index++)
            {
                InGameStoreItemVO storeItem = null;
                // Modifications for slots not held are skipped.
                if (this.items.TryGetValue(proto.ItemsModified[index].SlotNo, out storeItem))
                {
                    storeItem.UpdateWithProto(proto.ItemsModified[index]);
                }
            }
        }

        public IList<int> GetSlots()
        {
            // Returns a copy of the keys, so callers may change it without touching the store.
            return new List<int>(this.items.Keys);
        }

        public InGameStoreItemVO GetItemForSlot(int slot)
        {
            InGameStoreItemVO item = null;
            this.items.TryGetValue(slot, out item);

            // A fresh placeholder is returned for unknown slots and not stored, so each call
            // yields a new instance.
            if (item == null)
            {
                return new InGameStoreItemVO(slot);
            }

            return item;
        }
    }
}
