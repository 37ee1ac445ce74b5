/*
 * Gives the chest system its balancing data from one Unity asset: the chest list indexed by id,
 * the system-wide chest settings and the unlock price table. Only the chest dictionary is cached
 * in this instance; the other two getters fetch the asset on each call.
 */
using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityChestConfigurationProvider : ExternalService, IChestConfigurationProvider
  {
    public const string ChestConfigurationPath = "Configuration/Chest/ChestConfiguration";

    /// <summary>
    /// Null until the first GetChestConfiguration call succeeds; after that it holds the dictionary
    /// returned on every later call.
    /// </summary>
    private Dictionary<int, ChestConfigurationVO> chests;

    public Dictionary<int, ChestConfigurationVO> GetChestConfiguration()
    {
      // ToDictionary throws ArgumentException if two chests share an Id, and in that case nothing
      // is cached, so the next call tries again.
      return chests ?? (chests = ResourceManager.Get<ChestConfigurationsSO>(ChestConfigurationPath).Chests.ToDictionary(chest => chest.Id));
    }

    public ChestSystemConfigurationVO GetChestSystemConfiguration()
    {
      return ResourceManager.Get<ChestConfigurationsSO>(ChestConfigurationPath).ChestSystem;
    }

    public DomainLookUpTable<float, float> GetUnlockPriceLookUp()
    {
      return ResourceManager.Get<ChestConfigurationsSO>(ChestConfigurationPath).UnlockPriceLookUp;
    }
  }
}
