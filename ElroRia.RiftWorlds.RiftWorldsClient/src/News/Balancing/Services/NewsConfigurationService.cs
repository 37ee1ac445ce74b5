/*
 * Looks up news configuration rows by id in a dictionary passed in at construction and kept for
 * the service's lifetime. A missing id is logged as an error and the lookup result is returned
 * anyway. Callers such as the news commands therefore check for null before using it.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.Services
{
    internal class NewsConfigurationService : BaseService
    {
        private readonly IReadOnlyDictionary<int, NewsConfigurationVO> newsConfigurations;

        public NewsConfigurationService(IReadOnlyDictionary<int, NewsConfigurationVO> newsConfigurations)
        {
            this.newsConfigurations = newsConfigurations;
        }

        public NewsConfigurationVO GetNewsConfiguration(int newsId)
        {
            NewsConfigurationVO configuration;
            if (!newsConfigurations.TryGetValue(newsId, out configuration))
            {
                Log.Error(LogCategory.News, 1, string.Format("[NewsConfigurationService] Could not find news configuration for id '{0}'", newsId));
            }

            return configuration;
        }
    }
}
