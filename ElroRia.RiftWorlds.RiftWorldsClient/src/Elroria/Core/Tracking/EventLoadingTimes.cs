namespace Elroria.Core.Tracking
{
    /// <summary>
    /// How long a game state took to load.
    /// </summary>
    public class EventLoadingTimes : TrackingEvent
    {
        public string Android_device_name { get; set; }
        public string Gamestate_name { get; set; }
        public int Loading_time_ms { get; set; }
    }
}
