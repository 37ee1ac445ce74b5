using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
    public class UnityChestConfigurationProvider : UnityConfigurationProvider<ChestConfigurationsSO>, IChestConfigurationProvider
    {
        public const string ChestConfigurationPath = "Configuration/Chest/ChestConfiguration";

        private Dictionary<int, ChestConfigurationVO> chests;

        public UnityChestConfigurationProvider() : base(ChestConfigurationPath)
        {
        }

        public Dictionary<int, ChestConfigurationVO> GetChestConfiguration()
        {
            return chests ?? (chests = Asset.Chests.ToDictionary(chest => chest.Id));
        }

        public ChestSystemConfigurationVO GetChestSystemConfiguration()
        {
            return Asset.ChestSystem;
        }

        public DomainLookUpTable<float, float> GetUnlockPriceLookUp()
        {
            return Asset.UnlockPriceLookUp;
        }
    }
}
