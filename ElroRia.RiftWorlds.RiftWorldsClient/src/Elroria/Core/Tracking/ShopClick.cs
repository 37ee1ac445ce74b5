namespace Elroria.Core.Tracking
{
    /// <summary>
    /// A click inside a shop.
    /// </summary>
    public class ShopClick : TrackingEvent
    {
        public string SessionId { get; set; }
        public ShopType ShopId { get; set; }
        public long Microtime { get; set; }
        public string ParamType { get; set; }
        public string ParamValue { get; set; }
    }
}
