/*
 * Opens the news popup when the News content gate is unlocked and the model holds at least one
 * item. The model's entries are copied into a new INewsEntity list, which is wrapped read-only in
 * a NewsContext and passed to the popup. A locked gate is logged, and an unlocked gate with no
 * news does nothing.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.News.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.News.Commands
{
    public class ShowNewsCommand : Command
    {
        public override void Execute()
        {
            ContentGateService gateService = ServiceRegistry.Get<ContentGateService>();
            if (gateService.IsContentUnlocked(ContentGateTypes.News))
            {
                NewsModel model = ModelRegistry.Get<NewsModel>();
                if (model.HasNews)
                {
                    // A separate list means that adding to or clearing the model later leaves the
                    // popup's list unchanged, although the entries themselves are shared.
                    var newsList = new System.Collections.Generic.List<INewsEntity>(model.NewsList.Count);
                    for (int i = 0; i < model.NewsList.Count; i++)
                    {
                        newsList.Add(model.NewsList[i]);
                    }

                    var context = new NewsContext(newsList.ToReadOnly());
                    SignalRegistry<GeneralUtilities.Helpers.PopupNames, TransitionContext>.Get<OpenPopupSignal>().Dispatch(GeneralUtilities.Helpers.PopupNames.NewsPopup, context);
                }
            }
            else
            {
                Log.Info(LogCategory.Popup, 3, "[ShowNewsCommand] Content gate blocked News Popup.");
            }
        }
    }
}
