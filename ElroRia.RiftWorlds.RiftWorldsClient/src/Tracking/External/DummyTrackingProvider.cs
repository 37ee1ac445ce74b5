/*
 * Implements a tracking provider with no backend. Initialize dispatches TrackingInitializedSignal
 * at once, IsInitialized is always true, and Track discards every event.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals;
using Thrift.Protocol;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External
{
    public class DummyTrackingProvider : ExternalService, ITrackingProvider
    {
        public void Initialize()
        {
            SignalRegistry.Get<TrackingInitializedSignal>().Dispatch();
        }

        public bool IsInitialized
        {
            get
            {
                return true;
            }
        }

        public T GetEvent<T>() where T : TBase, new()
        {
            // For a reference type, default(T) is null, so a fresh instance is returned. For a
            // value type, the default value itself is returned.
            if (default(T) == null)
            {
                return new T();
            }

            return default(T);
        }

        public void Track<T>(T trackingEvent) where T : TBase
        {
        }
    }
}
