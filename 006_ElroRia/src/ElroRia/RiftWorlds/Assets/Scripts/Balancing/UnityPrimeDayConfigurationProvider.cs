using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
    public class UnityPrimeDayConfigurationProvider : UnityConfigurationProvider<PrimeDayConfigurationsSO>, IPrimeDayConfigurationProvider
    {
        public const string PrimeDayConfigurationPath = "Configuration/PrimeDay/PrimeDayConfiguration";

        private Dictionary<int, PrimeDayConfigurationVO> primeDays;

        public UnityPrimeDayConfigurationProvider() : base(PrimeDayConfigurationPath)
        {
        }

        public Dictionary<int, PrimeDayConfigurationVO> GetPrimeDayConfigurations()
        {
            return primeDays ?? (primeDays = Asset.PrimeDays.ToDictionary(primeDay => primeDay.Id));
        }
    }
}
