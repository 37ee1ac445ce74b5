/*
 * Declares one interface per shared tracking field, each extending ITrackingEventId. An event type
 * takes part in a field by implementing the interface and exposing a public property of exactly
 * that name and type. Renaming or retyping a property here breaks every implementing event at
 * compile time.
 */
using Elroria.Core.Tracking;
using TrackingThrift.Helpers.Interfaces.Base;

namespace TrackingThrift.Helpers.Interfaces.Fields
{
    // One shared field each; TrackingEventHelper.SetupEvent fills those an event implements.
    public interface ITrackingEventPlayerId : ITrackingEventId
    {
        /// <summary>
        /// This one is a string, while the older PlayerId in the OldFields set is an int. A type
        /// implementing both therefore needs an explicit implementation for one of them.
        /// </summary>
        string PlayerId { get; set; }
    }

    public interface ITrackingEventDate : ITrackingEventId
    {
        int Date { get; set; }
    }

    public interface ITrackingEventClientTimestamp : ITrackingEventId
    {
        int Client_timestamp { get; set; }
    }

    public interface ITrackingEventTimestamp : ITrackingEventId
    {
        int Timestamp { get; set; }
    }

    public interface ITrackingEventClientLanguage : ITrackingEventId
    {
        string Client_language_code { get; set; }
    }

    public interface ITrackingEventDistributorId : ITrackingEventId
    {
        int DistributorId { get; set; }
    }

    public interface ITrackingEventVersionDate : ITrackingEventId
    {
        int VersionDate { get; set; }
    }

    public interface ITrackingEventWebsiteId : ITrackingEventId
    {
        int Website_id { get; set; }
    }

    public interface ITrackingEventAccountHash : ITrackingEventId
    {
        string Account_hash { get; set; }
    }

    public interface ITrackingEventPlatformId : ITrackingEventId
    {
        PlatformType Platform_id { get; set; }
    }

    /// <summary>
    /// This declares the same name and type as ITrackingEventPlatformId, so one public Platform_id
    /// satisfies both when a class implements the two.
    /// </summary>
    public interface ITrackingEventPlatformIdCustom : ITrackingEventId
    {
        PlatformType Platform_id { get; set; }
    }

    public interface ITrackingEventDeviceId : ITrackingEventId
    {
        DeviceType Device_id { get; set; }
    }

    public interface ITrackingEventClientVersion : ITrackingEventId
    {
        string Client_version { get; set; }
    }

    public interface ITrackingEventStoreId : ITrackingEventId
    {
        StoreType Store_id { get; set; }
    }

    public interface ITrackingEventAdvertiserId : ITrackingEventId
    {
    }

    public interface ITrackingEventAdvertiserVendor : ITrackingEventId
    {
    }

    public interface ITrackingEventDeviceModel : ITrackingEventId
    {
        string Device_model { get; set; }
    }

    public interface ITrackingEventConnectionTypeRW : ITrackingEventId
    {
        /// <summary>
        /// Connection_type_name is an enum here, while the older interface of that name declares it
        /// as a string. The two cannot share one implicit property.
        /// </summary>
        ConnectionType Connection_type_name { get; set; }
    }

    public interface ITrackingEventConnectionTypeCore : ITrackingEventId
    {
        string ConnectionType { get; set; }
    }

    public interface ITrackingEventMappingVersion : ITrackingEventId
    {
        int Event_mapping_version { get; set; }
    }
}
