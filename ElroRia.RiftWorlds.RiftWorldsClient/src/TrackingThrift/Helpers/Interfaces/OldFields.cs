/*
 * Declares single-field interfaces under earlier property names, some with other types than their
 * newer forms. PlayerId is an int and WebsiteId a string, where the newer fields use a string and
 * an int.
 */
using Elroria.Core.Tracking;
using TrackingThrift.Helpers.Interfaces.Base;

namespace TrackingThrift.Helpers.Interfaces.OldFields
{
    // The older names of the shared fields; filled after the newer ones.
    public interface ITrackingEventPlayerIdOld : ITrackingEventId
    {
        int PlayerId { get; set; }
    }

    public interface ITrackingEventAccountHashOld : ITrackingEventId
    {
        string AccountHash { get; set; }
    }

    public interface ITrackingEventWebsiteIdOld : ITrackingEventId
    {
        string WebsiteId { get; set; }
    }

    public interface ITrackingEventLanguageOld : ITrackingEventId
    {
        string Lang { get; set; }
    }

    public interface ITrackingEventDeviceIdOld : ITrackingEventId
    {
        DeviceType DeviceId { get; set; }
    }

    public interface ITrackingEventTimeZoneIdOld : ITrackingEventId
    {
        int ClientTimeZone { get; set; }
    }

    public interface ITrackingEventConnectionTypeNameOld : ITrackingEventId
    {
        string Connection_type_name { get; set; }
    }

    /// <summary>
    /// ConnectionType matches ITrackingEventConnectionTypeCore in name and type, so a single
    /// property satisfies both.
    /// </summary>
    public interface ITrackingEventConnectionTypeCoreOld : ITrackingEventId
    {
        string ConnectionType { get; set; }
    }
}
