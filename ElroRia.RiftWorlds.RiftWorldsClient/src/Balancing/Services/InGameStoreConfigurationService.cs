/*
 * Serves in-game store balancing data by forwarding to whichever IInGameStoreConfigurationProvider
 * the ExternalDependenciesRegistry holds. Both private properties ask the registry and the
 * provider again on every read, while GetSlots keeps the slot keys it finds on its first call. A
 * slot index with no entry is logged as an error and answered with an all-zero soft-currency
 * configuration, so GetSlotConfiguraton never returns null.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
    public class InGameStoreConfigurationService : BaseService
    {
        #region Fields

        /// <summary>
        /// Cached slot indices: null until the first GetSlots call, then reused and never rebuilt.
        /// </summary>
        private IList<int> slots;

        #endregion

        #region Properties

        /// <summary>
        /// Resolves the provider on each access; nothing in this class stores the dictionary.
        /// </summary>
        private Dictionary<int, InGameStoreSlotConfigurationVO> slotConfigurations
        {
            get { return ExternalDependenciesRegistry.Get<IInGameStoreConfigurationProvider>().GetSlotsConfigurations(); }
        }

        private InGameStoreConfigurationVO storeConfiguration
        {
            get { return ExternalDependenciesRegistry.Get<IInGameStoreConfigurationProvider>().GetStoreConfiguration(); }
        }

        #endregion

        #region Service methods
        public InGameStoreSlotConfigurationVO GetSlotConfiguraton(int slotIndex)
        {
            InGameStoreSlotConfigurationVO slotConfiguration = null;

            if (!slotConfigurations.TryGetValue(slotIndex, out slotConfiguration))
            {
                Log.Error(LogCategory.Service, 1, string.Format("[InGameStoreConfigurationService] Could not find configuration for slot with index '{0}'", slotIndex));
                // Fallback used, for example, when slot index 7 has no entry: Id,
                // RequiredPlayerLevel, Slot and UnlockAmount are 0 and the currency is
                // SoftCurrency.
                slotConfiguration = new InGameStoreSlotConfigurationVO { Id = 0, RequiredPlayerLevel = 0, Slot = 0, UnlockAmount = 0 , UnlockCurrencyType = Com.Elroria.Riftworlds.Protobuf.Data.Currencies.CurrencyTypes.SoftCurrency};
            }
            
            return slotConfiguration;
        }

        public InGameStoreConfigurationVO GetStoreConfiguration()
        {
            return storeConfiguration;
        }

        public IList<int> GetSlots()
        {
            if (slots == null)
            {
                // Copies only the keys present at this moment, so slots the provider reports later
                // never appear. If the provider returns no configurations, an empty list is cached
                // and kept.
                slots = new List<int>(slotConfigurations.Keys);
            }

            return slots;
        }
        #endregion
    }
}
