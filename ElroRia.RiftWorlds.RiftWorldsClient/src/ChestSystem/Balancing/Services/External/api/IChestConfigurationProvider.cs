/*
 * Chest balancing data: per-chest configurations in a Dictionary keyed by int, one system-wide
 * configuration, and a float-to-float lookup table for unlock prices.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services.External.api
{
    public interface IChestConfigurationProvider
    {
        #region '=== PUBLIC METHODS ==='

        Dictionary<int, ChestConfigurationVO> GetChestConfiguration();
        ChestSystemConfigurationVO GetChestSystemConfiguration();
        DomainLookUpTable<float, float> GetUnlockPriceLookUp();

        #endregion
    }
}
