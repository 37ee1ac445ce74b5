/*
 * Presents one store slot through IInGameStoreItem by combining the slot number, the slot's offer
 * and the slot's unlock configuration. Protobuf currency types are translated into the client's
 * ResourceTypes and into CostVO values, with hard currency passed as the first CurrencyVO argument
 * and soft currency as the second. Unknown currencies, such as the None of a placeholder offer,
 * report soft currency as their resource type.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ProtoBuf = Com.Elroria.Riftworlds.Protobuf.Data.Currencies;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Entity
{
    internal class InGameStoreSlotItem : IInGameStoreItem
    {
        /// <summary>
        /// Slot number rather than a list position; InGameStoreService passes the configured slot
        /// id here.
        /// </summary>
        private int index;
        private InGameStoreItemVO item;
        private InGameStoreSlotConfigurationVO config;

        internal InGameStoreSlotItem(int index, InGameStoreItemVO item, InGameStoreSlotConfigurationVO config)
        {
            this.index = index;
            this.item = item;
            this.config = config;
        }

        public int Index
        {
            get { return index; }
        }

        /// <summary>
        /// False for placeholder offers built for slots the store has no item for.
        /// </summary>
        public bool Unlocked
        {
            get { return item.Unlocked; }
        }

        public bool Sold
        {
            get { return item.Sold; }
        }

        public RewardVO Reward
        {
            get { return item.Reward; }
        }

        public ResourceTypes ItemCostResourceType
        {
            get
            {
                switch (item.CurrencyType)
                {
                    case ProtoBuf.CurrencyTypes.SoftCurrency:
                        return ResourceTypes.SoftCurrency;
                    case ProtoBuf.CurrencyTypes.HardCurrency:
                        return ResourceTypes.HardCurrency;
                    default:
                        return ResourceTypes.SoftCurrency;
                }
            }
        }

        public CostVO ItemCost
        {
            get
            {
                CostVO cost = new CostVO();
                CurrencyVO currencyVO = new CurrencyVO();

                // Example: soft currency at price 30 gives CurrencyVO(0, 30); any other currency
                // type keeps the parameterless CurrencyVO created above.
                switch (item.CurrencyType)
                {
                    case ProtoBuf.CurrencyTypes.SoftCurrency:
                        currencyVO = new CurrencyVO(0, item.Price);
                        break;
                    case ProtoBuf.CurrencyTypes.HardCurrency:
                        currencyVO = new CurrencyVO(item.Price, 0);
                        break;
                }

                cost.Currency = currencyVO;
                return cost;
            }
        }

        /// <summary>
        /// Same mapping as ItemCostResourceType, but read from the slot configuration instead of
        /// the offer.
        /// </summary>
        public ResourceTypes UnlockSlotResourceType
        {
            get
            {
                switch (config.UnlockCurrencyType)
                {
                    case ProtoBuf.CurrencyTypes.SoftCurrency:
                        return ResourceTypes.SoftCurrency;
                    case ProtoBuf.CurrencyTypes.HardCurrency:
                        return ResourceTypes.HardCurrency;
                    default:
                        return ResourceTypes.SoftCurrency;
                }
            }
        }

        /// <summary>
        /// Raw amount from the slot configuration, whatever its currency type.
        /// </summary>
        public int UnlockSlotResourceAmount
        {
            get
            {
                return config.UnlockAmount;
            }
        }

        public CostVO SlotUnlockCost
        {
            get
            {
                int hardCurrency = 0;
                int softCurrency = 0;

                // Routed through UnlockSlotResourceType, so an unknown configured currency charges
                // the amount as soft currency. Example: UnlockAmount 50 with hard currency gives
                // CurrencyVO(50, 0).
                switch (this.UnlockSlotResourceType)
                {
                    case ResourceTypes.HardCurrency:
                        hardCurrency = config.UnlockAmount;
                        break;
                    case ResourceTypes.SoftCurrency:
                        softCurrency = config.UnlockAmount;
                        break;
                }

                CostVO cost = new CostVO()
                {
                    Currency = new CurrencyVO(hardCurrency, softCurrency)
                };

                return cost;
            }
        }
    }
}
