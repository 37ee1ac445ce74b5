using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
    public class UnityPointEventConfigurationProvider : UnityConfigurationProvider<PointEventConfigurationsSO>, IPointEventConfigurationProvider
    {
        public const string PointEventConfigurationPath = "Configuration/PointEvent/PointEventConfiguration";

        public UnityPointEventConfigurationProvider() : base(PointEventConfigurationPath)
        {
        }

        public GeneralUtilities.Collections.api.IReadOnlyDictionary<int, PointEventConfigurationVO> GetPointEventConfigurations()
        {
            return new IteratableDictionary<int, PointEventConfigurationVO>(Asset.Events.ToDictionary(pointEvent => pointEvent.Id));
        }
    }
}
