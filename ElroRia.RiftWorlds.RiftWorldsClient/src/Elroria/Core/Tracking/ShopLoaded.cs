/*
 * Tracking event for an opened shop; its four properties go out as Thrift fields 1 to 4 in the
 * order declared here.
 */
using TrackingThrift.Helpers.Interfaces.Fields;

namespace Elroria.Core.Tracking
{
    /// <summary>
    /// A shop was opened.
    /// </summary>
    public class ShopLoaded : TrackingEvent, ITrackingEventMappingVersion
    {
        public string SessionId { get; set; }
        public ShopType ShopId { get; set; }
        public StoreType StoreId { get; set; }
        public int Event_mapping_version { get; set; }
    }
}
