/*
 * Forwards received warnings to client error tracking on the main thread, but only those whose
 * text begins with REQUEST_TIMEOUT; all other warnings are dropped. The check runs inside the
 * dispatched delegate, not on the calling thread.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    class WarningReceivedCommand : Command<LogCategory, int, string, string>
    {
        public override void Execute(LogCategory category, int level, string log, string stackTrace)
        {
            ThreadDispatcherDelegate tracking = () =>
            {
                // Null or empty text is rejected first, so StartsWith never runs on null.
                if (!string.IsNullOrEmpty(log) && log.StartsWith("REQUEST_TIMEOUT"))
                    TrackingEventHelper.TrackClientErrors(category, 0, log, stackTrace, true);
            };

            ThreadDispatcherService threadService = ServiceRegistry.Get<ThreadDispatcherService>();
            threadService.DispatchOnMainThread(tracking);
        }
    }
}
