/*
 * Tracking event carrying device, screen, CPU, GPU and advertiser details; each property becomes a
 * Thrift field numbered in the order below.
 */
using TrackingThrift.Helpers.Interfaces.Fields;

namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Device, screen, CPU and GPU details, sent once.
    /// </summary>
    public class UnityDeviceInformation : TrackingEvent, ITrackingEventDeviceModel
    {
        /// <summary>
        /// String properties left null are not sent; the int properties are always sent, as 0 when
        /// never set.
        /// </summary>
        public string Device_language { get; set; }
        public string Device_os { get; set; }
        public string Device_model { get; set; }
        public string Android_device_name { get; set; }
        public int Screen_dpi { get; set; }
        public int Screen_resolution_x { get; set; }
        public int Screen_resolution_y { get; set; }
        public int Screen_size_x { get; set; }
        public int Screen_size_y { get; set; }
        public string Cpu_name { get; set; }
        public int Processor_count { get; set; }
        public int Cpu_memory_total { get; set; }
        public int Cpu_memory_free { get; set; }
        public int Is_64bit { get; set; }
        public string Gpu_name { get; set; }
        public string Gpu_vendor { get; set; }
        public string Gpu_version { get; set; }
        public int Gpu_memory { get; set; }
        public string Advertiser_id { get; set; }
        public string Advertiser_vendor { get; set; }
        /// <summary>
        /// Last of the 21 properties, so it has field id 21; a property added after it leaves the
        /// existing ids unchanged.
        /// </summary>
        public string Sd_hd_resolution { get; set; }
    }
}
