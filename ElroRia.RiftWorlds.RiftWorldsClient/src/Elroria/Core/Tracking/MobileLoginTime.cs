/*
 * Records login duration in two properties, LoginTime and LoginTimeMs, together with the download
 * rate and the amount and size of content fetched externally and locally.
 */
using TrackingThrift.Helpers.Interfaces.Fields;

namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Login duration and the content downloaded during login.
    /// </summary>
    public class MobileLoginTime : TrackingEvent, ITrackingEventMappingVersion
    {
        public int LoginTime { get; set; }
        public int LoginTimeMs { get; set; }
        public int DownloadRate { get; set; }
        public int DownloadContentAmountExternal { get; set; }
        public int DownloadContentSizeExternal { get; set; }
        public int DownloadContentAmountLocal { get; set; }
        public int DownloadContentSizeLocal { get; set; }
        public int Event_mapping_version { get; set; }
        /// <summary>
        /// Uses the same StoreType and StoreId name as AssetLoadingSpeed and GamePaymentshopClick.
        /// </summary>
        public StoreType StoreId { get; set; }
    }
}
