/*
 * Popup context that carries the read-only list of news entries for the news popup, set once at
 * construction.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.News.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Context
{
    public class NewsContext : TransitionContext
    {
        public IReadyOnlyList<INewsEntity> News;

        public NewsContext(IReadyOnlyList<INewsEntity> news)
        {
            News = news;
        }
    }
}
