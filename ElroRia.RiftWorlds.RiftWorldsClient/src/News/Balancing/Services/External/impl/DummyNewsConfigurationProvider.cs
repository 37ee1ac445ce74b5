/*
 * Supplies news configurations as an empty dictionary, created anew on each call. A
 * NewsConfigurationService built from it finds no news ids and logs an error on every lookup.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.Services.External.impl
{
    public class DummyNewsConfigurationProvider : ExternalService, INewsConfigurationProvider
    {
        public IReadOnlyDictionary<int, NewsConfigurationVO> GetNewsConfigurations()
        {
            return new IteratableDictionary<int, NewsConfigurationVO>();
        }
    }
}
