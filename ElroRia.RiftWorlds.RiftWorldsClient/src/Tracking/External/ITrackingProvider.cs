/*
 * Tracking over Thrift objects: GetEvent returns an event of Thrift type T, and Track then takes
 * such an event.
 */
using Thrift.Protocol;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External
{
    public interface ITrackingProvider
    {
        bool IsInitialized { get; }

        void Initialize();

        T GetEvent<T>() where T : TBase, new();

        void Track<T>(T trackingEvent) where T : TBase;
    }
}
