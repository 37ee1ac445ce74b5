/*
 * Supplies news configurations as a read-only dictionary keyed by news id, built from the
 * NewsConfigurationsSO asset.
 */
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityNewsConfigurationProvider : ExternalService, INewsConfigurationProvider
  {
    public const string NewsConfigurationPath = "Configuration/News/NewsConfiguration";

    public GeneralUtilities.Collections.api.IReadOnlyDictionary<int, NewsConfigurationVO> GetNewsConfigurations()
    {
      // Unlike the cached providers, a fresh dictionary is built on every call; duplicate ids make
      // ToDictionary throw ArgumentException.
      return new IteratableDictionary<int, NewsConfigurationVO>(ResourceManager.Get<NewsConfigurationsSO>(NewsConfigurationPath).News.ToDictionary(news => news.Id));
    }
  }
}
