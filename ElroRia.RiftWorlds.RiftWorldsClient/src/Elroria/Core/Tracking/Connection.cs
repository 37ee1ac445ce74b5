/*
 * Records connection figures and campaign attribution. The connect and round-trip times are text,
 * while the download rate and delay are integers. It carries an event mapping version like the
 * other ITrackingEventMappingVersion events.
 */
using TrackingThrift.Helpers.Interfaces.Fields;

namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Connection quality and campaign attribution, sent a few times per session.
    /// </summary>
    public class Connection : TrackingEvent, ITrackingEventMappingVersion
    {
        /// <summary>
        /// These are strings, unlike Downloadrate and Delay, so their format is whatever the code
        /// filling them writes.
        /// </summary>
        public string ConTime { get; set; }
        public string RoundTime { get; set; }
        public int Downloadrate { get; set; }
        public int Delay { get; set; }
        public int Bluebox { get; set; }
        /// <summary>
        /// From Referrer on, the properties describe where the player came from, not the connection
        /// itself.
        /// </summary>
        public string Referrer { get; set; }
        public int PartnerId { get; set; }
        public int Creative { get; set; }
        public int Lp { get; set; }
        public string Cid { get; set; }
        public string Tid { get; set; }
        public string Placement { get; set; }
        public string Keyword { get; set; }
        public string GoogleNetwork { get; set; }
        public int Aid { get; set; }
        public int Camp { get; set; }
        public int Adgr { get; set; }
        public string Matchtype { get; set; }
        public int Event_mapping_version { get; set; }
    }
}
