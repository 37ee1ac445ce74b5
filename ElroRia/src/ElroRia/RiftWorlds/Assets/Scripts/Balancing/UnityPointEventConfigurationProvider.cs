/*
 * Supplies point event configurations as a read-only dictionary keyed by event id, built from the
 * PointEventConfigurationsSO asset's Events array.
 */
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityPointEventConfigurationProvider : ExternalService, IPointEventConfigurationProvider
  {
    public const string PointEventConfigurationPath = "Configuration/PointEvent/PointEventConfiguration";

    public GeneralUtilities.Collections.api.IReadOnlyDictionary<int, PointEventConfigurationVO> GetPointEventConfigurations()
    {
      // A new dictionary is built and wrapped in IteratableDictionary on every call, so callers
      // never share one instance; two events with the same Id make ToDictionary throw.
      return new IteratableDictionary<int, PointEventConfigurationVO>(ResourceManager.Get<PointEventConfigurationsSO>(PointEventConfigurationPath).Events.ToDictionary(pointEvent => pointEvent.Id));
    }
  }
}
