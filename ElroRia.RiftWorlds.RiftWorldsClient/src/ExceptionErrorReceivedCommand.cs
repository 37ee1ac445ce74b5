/*
 * Execute does no work on the calling thread: it wraps the error handling in a delegate and hands
 * it to ThreadDispatcherService to run on the main thread. The delegate always reports the error
 * to tracking, then may open the exception popup depending on the category and log text.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    class ExceptionErrorReceivedCommand : Communication.Commands.Command<LogCategory, int, string, string>
    {
        public override void Execute(LogCategory category, int level, string log, string stackTrace)
        {
            ThreadDispatcherService dispatchService = ServiceRegistry.Get<ThreadDispatcherService>();
            ThreadDispatcherDelegate dispatcher = delegate
                                                      {
                                                          // The level argument is not forwarded; tracking
                                                          // receives 0 and false in its place.
                                                          TrackingEventHelper.TrackClientErrors(category, 0, log, stackTrace, false);

                                                          // This check and the disk-space check below are
                                                          // independent. A UNITY error whose log starts with
                                                          // OUT_OF_DISK_SPACE dispatches OpenPopupSignal
                                                          // twice, first with a null context and then with the
                                                          // disk-space context.
                                                          if (category == LogCategory.UNITY)
                                                          {
                                                              SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.Exception, null);
                                                          }

                                                          // The null-or-empty test comes first because calling
                                                          // StartsWith on a null log would throw
                                                          // NullReferenceException.
                                                          if (!string.IsNullOrEmpty(log) && log.StartsWith("OUT_OF_DISK_SPACE"))
                                                          {
                                                              ErrorPopupTransitionContext popupContext = new ErrorPopupTransitionContext("No disk space available! Please free disk space and restart!", true);
                                                              SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.Exception, popupContext);
                                                          }
                                                      };

            dispatchService.DispatchOnMainThread(dispatcher);
        }
    }
}
