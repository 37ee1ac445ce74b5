/*
 * Holds one slot's offer, built either from a server item or as a placeholder for a slot the store
 * has no item for. The placeholder is locked, unsold and free, and uses currency None with an
 * empty reward. Any item built from a proto counts as unlocked. UpdateWithProto refreshes every
 * server field but leaves Unlocked as it was.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ProtoBuf = Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ProtoCurrencyEnums = Com.Elroria.Riftworlds.Protobuf.Data.Currencies;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.VOs
{
    internal class InGameStoreItemVO
    {
        public int Slot { get; private set; }
        public bool Sold { get; private set; }
        public RewardVO Reward { get; private set; }
        public int Price { get; private set; }
        public ProtoCurrencyEnums.CurrencyTypes CurrencyType { get; internal set; }

        public bool Unlocked { get; internal set; }

        public InGameStoreItemVO(int slot)
        {
            this.Slot = slot;

            this.Sold = false;
            this.Price = 0;
            this.Reward = new RewardVO();
            this.CurrencyType = ProtoCurrencyEnums.CurrencyTypes.None;
            this.Unlocked = false;
        }

        public InGameStoreItemVO(ProtoBuf.IngameStoreItemProto proto)
        {
            this.Slot = proto.SlotNo;
            this.Sold = proto.Sold;
            this.Price = proto.Price;
            this.CurrencyType = proto.CurrencyType;
            this.Reward = RewardVO.CreateWithProto(proto.Reward);
            // Receiving an item from the server is what marks its slot unlocked.
            this.Unlocked = true;
        }

        public static InGameStoreItemVO CreateWithProto(ProtoBuf.IngameStoreItemProto proto)
        {
            return new InGameStoreItemVO(proto);
        }

        public void UpdateWithProto(ProtoBuf.IngameStoreItemProto proto)
        {
            this.Slot = proto.SlotNo;
            this.Sold = proto.Sold;
            this.Price = proto.Price;
            this.CurrencyType = proto.CurrencyType;
            // The reward is rebuilt from the proto, replacing the previous RewardVO instance.
            this.Reward = RewardVO.CreateWithProto(proto.Reward);
        }
    }
}
