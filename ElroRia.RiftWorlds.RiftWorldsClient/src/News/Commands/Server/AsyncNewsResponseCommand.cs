/*
 * Replaces the whole news model with the news popups sent by the server. Existing entries are
 * cleared, and each received news id is resolved to its configuration. Ids without a configuration
 * are skipped. NewsUpdatedSignal fires once after the rebuild, even when nothing was added.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Async;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.News.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Commands.Server
{
    internal class AsyncNewsResponseCommand : AGameServerMessageCommand<NotifyNewsPopupResponse>
    {
        public override void HandleResponse()
        {
            NewsModel model = ModelRegistry.Get<NewsModel>();
            // Clearing first makes the server list the complete set, so news missing from this
            // response disappears from the model.
            model.ClearNews();

            NewsConfigurationService configurationService = ServiceRegistry.Get<NewsConfigurationService>();
            List<NewsPopupData> responseNews = MessageObject.NewsPopups;
            for (int i = 0; i < responseNews.Count; i++)
            {
                NewsPopupData newsData = responseNews[i];
                NewsConfigurationVO configuration = configurationService.GetNewsConfiguration(newsData.NewsId);
                // Skips ids the configuration service could not resolve; that service has already
                // logged them.
                if (configuration != null)
                {
                    model.AddOrUpdate(new NewsEntity(configuration));
                }
            }

            SignalRegistry.Get<NewsUpdatedSignal>().Dispatch();
        }
    }
}
