using TrackingThrift.Helpers.Interfaces.Fields;

namespace Elroria.Core.Tracking
{
    /// <summary>
    /// The payment shop was opened from a click.
    /// </summary>
    public class GamePaymentshopClick : TrackingEvent, ITrackingEventMappingVersion
    {
        public string SessionId { get; set; }
        public StoreType StoreId { get; set; }
        public int ClickSourceId { get; set; }
        public int Event_mapping_version { get; set; }
    }
}
