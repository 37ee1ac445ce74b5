using TrackingThrift.Helpers.Interfaces.Fields;

namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Frame rate and memory figures of a tracked period, with numeric frame rates and the device.
    /// </summary>
    public class FPSAndMemoryUsageGRAC : TrackingEvent, ITrackingEventDeviceModel
    {
        public string Client_trigger_name { get; set; }
        public int Fps { get; set; }
        public float Fps_avg { get; set; }
        public float Fps_max { get; set; }
        public float Fps_min { get; set; }
        public float Critical_frame_times_ratio { get; set; }
        public int Memory_usage { get; set; }
        public int Memory_avg { get; set; }
        public int Memory_max { get; set; }
        public int Memory_min { get; set; }
        public string Device_model { get; set; }
        public string Android_device_name { get; set; }
    }
}
