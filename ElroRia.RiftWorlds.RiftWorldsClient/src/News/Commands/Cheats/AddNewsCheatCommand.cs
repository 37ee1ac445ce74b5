/*
 * Adds one configured news item to the news model by configuration id, then dispatches
 * NewsUpdatedSignal so listeners refresh. Ids that are not configured only produce the
 * configuration service's error log.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.News.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Commands.Cheats
{
    internal class AddNewsCheatCommand : Command<int>
    {
        public override void Execute(int newsConfigId)
        {
            NewsConfigurationVO configuration = ServiceRegistry.Get<NewsConfigurationService>().GetNewsConfiguration(newsConfigId);
            // An unresolved id adds no entry and sends no update signal.
            if (configuration != null)
            {
                NewsModel model = ModelRegistry.Get<NewsModel>();
                model.AddOrUpdate(new NewsEntity(configuration));
                Log.Info(LogCategory.CheatMenu, 1, string.Format("[AddNewsCheatCommand] Added news '{0}'", configuration.TitleTextId));

                SignalRegistry.Get<NewsUpdatedSignal>().Dispatch();
            }
        }
    }
}
