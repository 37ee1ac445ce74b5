using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
    public class UnityInGameStoreConfigurationProvider : UnityConfigurationProvider<InGameStoreConfigurationsSO>, IInGameStoreConfigurationProvider
    {
        public const string InGameStoreConfigurationPath = "Configuration/InGameStore/InGameStoreConfiguration";

        private Dictionary<int, InGameStoreSlotConfigurationVO> slots;

        public UnityInGameStoreConfigurationProvider() : base(InGameStoreConfigurationPath)
        {
        }

        public Dictionary<int, InGameStoreSlotConfigurationVO> GetSlotsConfigurations()
        {
            return slots ?? (slots = Asset.Slots.ToDictionary(slot => slot.Slot));
        }

        public InGameStoreConfigurationVO GetStoreConfiguration()
        {
            return Asset.Store;
        }
    }
}
