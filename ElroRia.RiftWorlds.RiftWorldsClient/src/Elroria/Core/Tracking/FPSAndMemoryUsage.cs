namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Frame rate and memory figures of a tracked period; frame rates as invariant-culture text.
    /// </summary>
    public class FPSAndMemoryUsage : TrackingEvent
    {
        public string Client_trigger_name { get; set; }
        public int Fps { get; set; }
        public string Fps_avg { get; set; }
        public string Fps_max { get; set; }
        public string Fps_min { get; set; }
        public string Critical_frame_times_ratio { get; set; }
        public int Memory_usage { get; set; }
        public int Memory_avg { get; set; }
        public int Memory_max { get; set; }
        public int Memory_min { get; set; }
    }
}
