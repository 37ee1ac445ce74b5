/*
 * Chest configuration provider that returns no chest entries, a fixed chest system configuration
 * and a lookup table built with descending order and 1.0f. Each of the three methods builds new
 * objects on every call, so a caller may change a result without affecting later calls.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services.External.impl
{
    public class DummyChestConfigurationProvider : ExternalService, IChestConfigurationProvider
    {
        public Dictionary<int, ChestConfigurationVO> GetChestConfiguration()
        {
            return new Dictionary<int , ChestConfigurationVO>();
        }

        public ChestSystemConfigurationVO GetChestSystemConfiguration()
        {
            // Fixed values: five chest slots, two free chest slots, RequiredCrownChestPoints of 30
            // and a FreeChestInterval of 60*60 = 3600.
            return new ChestSystemConfigurationVO
            {
                ChestSlotAmount = 5,
                FreeChestInterval = 60*60,
                FreeChestSlotAmount = 2,
                RequiredCrownChestPoints = 30,
            };
        }

        public DomainLookUpTable<float, float> GetUnlockPriceLookUp()
        {
            // No entries are added to the table here; ListSortDirection comes from
            // System.ComponentModel, which is why that namespace is imported.
            return new DomainLookUpTable<float , float>(ListSortDirection.Descending , 1.0f);
        }
    }
}
