/*
 * Empties the news model and dispatches NewsUpdatedSignal so listeners see the cleared list.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Commands.Cheats
{
  public class ClearNewsCheatCommand : Command
  {
    public override void Execute()
    {
      NewsModel model = ModelRegistry.Get<NewsModel>();
      model.ClearNews();

      SignalRegistry.Get<NewsUpdatedSignal>().Dispatch();
    }
  }
}
