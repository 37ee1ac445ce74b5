/*
 * Dispatches the initialize signals for three modules and raises CompleteSignal once
 * TrackingInitializedSignal fires. Completion waits on tracking alone, not on the other two
 * modules.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context
{
    internal class ModuleInitializer
    {
        internal readonly Signal CompleteSignal;

        internal ModuleInitializer()
        {
            CompleteSignal = new Signal();
        }

        internal void InitializeModules()
        {
            // Subscribed before any dispatch, so a tracking module that initializes synchronously
            // is not missed.
            SignalRegistry.Get<TrackingInitializedSignal>().AddListener(OnTrackingInitialized);
            
            SignalRegistry.Get<InitializeNanigansModuleSignal>().Dispatch();
            SignalRegistry.Get<ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals.InitializeTrackingModuleSignal>().Dispatch();
            SignalRegistry.Get<ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals.InitializeFacebookModuleSignal>().Dispatch();
        }

        private void OnTrackingInitialized()
        {
            // The listener is removed before completing, so each InitializeModules call raises
            // CompleteSignal at most once.
            SignalRegistry.Get<TrackingInitializedSignal>().RemoveListener(OnTrackingInitialized);
            CompleteSignal.Dispatch();
        }
    }
}
