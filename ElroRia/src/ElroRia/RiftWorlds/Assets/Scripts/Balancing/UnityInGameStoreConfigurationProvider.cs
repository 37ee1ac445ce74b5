/*
 * Supplies the in-game store settings and its slot configurations from the
 * InGameStoreConfigurationsSO asset; slots are indexed by slot number and cached after the first
 * call.
 */
using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityInGameStoreConfigurationProvider : ExternalService, IInGameStoreConfigurationProvider
  {
    public const string InGameStoreConfigurationPath = "Configuration/InGameStore/InGameStoreConfiguration";

    private Dictionary<int, InGameStoreSlotConfigurationVO> slots;

    public Dictionary<int, InGameStoreSlotConfigurationVO> GetSlotsConfigurations()
    {
      // Keyed by each entry's Slot value, not by an id; two entries with the same Slot make
      // ToDictionary throw and leave the cache empty.
      return slots ?? (slots = ResourceManager.Get<InGameStoreConfigurationsSO>(InGameStoreConfigurationPath).Slots.ToDictionary(slot => slot.Slot));
    }

    public InGameStoreConfigurationVO GetStoreConfiguration()
    {
      return ResourceManager.Get<InGameStoreConfigurationsSO>(InGameStoreConfigurationPath).Store;
    }
  }
}
