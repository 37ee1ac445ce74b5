/*
 * Wraps one ChestVO together with its ChestConfigurationVO and exposes values derived from both.
 * Time-dependent values, such as the remaining unlock time and the hard currency price, are
 * computed on every read through TimeService and ChestConfigurationService. They therefore change
 * as time passes without any update call. Server changes reach the wrapped VO through
 * UpdateWithProto.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.General.VOs;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Entities
{
    public class ChestEntity : ICountable
    {
        internal ChestVO ChestVo { get; private set; }

        public int Id { get { return ChestVo.Id; } }

        /// <summary>
        /// Always 1, because each entity stands for a single chest when counted through ICountable.
        /// </summary>
        public int Amount { get { return 1; } }

        public long UnlockDuration { get { return Configuration.UnlockDuration; } }

        public long RemainingUnlockDuration
        {
            // Seconds between now and the VO's unlock timestamp as TimeService computes them; this
            // is recomputed on each access.
            get { return ServiceRegistry.Get<TimeService>().GetDeltaInSeconds(ChestVo.UnlockTimestamp); }
        }

        public int HardCurrencyUnlockPrice
        {
            get
            {
                return ServiceRegistry.Get<ChestConfigurationService>().GetUnlockPrice(Configuration,
                    RemainingUnlockDuration);
            }
        }

        public CostVO UnlockCost
        {
            get
            {
                return new CostVO
                {
                    Currency = new CurrencyVO(HardCurrencyUnlockPrice, default(int)),
                };
            }
        }

        public ChestRarities Rarity
        {
            get { return Configuration.Rarity; }
        }

        public ChestConfigurationVO Configuration { get; private set; }

        public bool IsUnlocking
        {
            get { return ChestVo.State == ChestStates.Unlocking; }
        }

        public ChestStates State
        {
            get { return ChestVo.State; }
        }

        public string Name
        {
            get { return Configuration.Name; }
        }

        public int RewardId
        {
            get { return Configuration.RewardId; }
        }

        /// <summary>
        /// The configuration is looked up once by ConfigurationId here. UpdateWithProto does not
        /// reassign it, so it stays the one found at construction.
        /// </summary>
        internal ChestEntity(ChestVO chestVo)
        {
            ChestVo = chestVo;
            Configuration = ServiceRegistry.Get<ChestConfigurationService>().GetChestConfiguration(chestVo.ConfigurationId);
        }

        /// <summary>
        /// Unlocking chests get the time-based price from ChestConfigurationService; chests in any
        /// other state pay the configured start price. HardCurrencyUnlockPrice differs because it
        /// uses the time-based formula whatever the state.
        /// </summary>
        public int GetUnlockPrice()
        {
            if (ChestVo.State == ChestStates.Unlocking)
            {
                return ServiceRegistry.Get<ChestConfigurationService>().GetUnlockPrice(Configuration, RemainingUnlockDuration);
            }

            return Configuration.StartHardCurrencyUnlockPrice;
        }

        public void UpdateWithProto(Com.Elroria.Riftworlds.Protobuf.Data.Entities.ChestProto proto)
        {
            ChestVo.UpdateWithProto(proto);
        }
    }
}
