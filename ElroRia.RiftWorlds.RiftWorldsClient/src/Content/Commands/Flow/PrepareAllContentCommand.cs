/*
 * Entry point for content preparation. When the initialization model says a content update is
 * required, it dispatches the update-content start signal, and otherwise the load-content start
 * signal. Exactly one of the two flows begins on each run.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands.Flow
{
    class PrepareAllContentCommand : Command
    {
        public override void Execute()
        {
            Log.Info(LogCategory.GENERAL_LOG, 3, "PrepareAllContentCommand: entry point for assets downloading");

            var initModel = ModelRegistry.Get<InitializationStateModel>();

            if (initModel.ContentUpdateIsRequired)
            {
                SignalRegistry.Get<UpdateContentStartSignal>().Dispatch();
            }
            else
            {
                SignalRegistry.Get<LoadContentStartSignal>().Dispatch();
            }
        }
    }
}
