/*
 * Records a started payment checkout with its session, shop, a Microtime value and an event
 * mapping version.
 */
using TrackingThrift.Helpers.Interfaces.Fields;

namespace Elroria.Core.Tracking
{
    /// <summary>
    /// A payment checkout was started.
    /// </summary>
    public class CheckOut : TrackingEvent, ITrackingEventMappingVersion
    {
        public string SessionId { get; set; }
        public ShopType ShopId { get; set; }
        public long Microtime { get; set; }
        public int Event_mapping_version { get; set; }
    }
}
