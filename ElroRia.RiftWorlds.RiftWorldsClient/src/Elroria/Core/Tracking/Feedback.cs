/*
 * Records free-text player feedback with its language code, a FeedbackSource, of which External is
 * the only value, and an event mapping version.
 */
using TrackingThrift.Helpers.Interfaces.Fields;

namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Feedback text entered by the player.
    /// </summary>
    public class Feedback : TrackingEvent, ITrackingEventMappingVersion
    {
        public string Feedback_source_language_code { get; set; }
        public FeedbackSource Feedback_source_id { get; set; }
        public string Feedback_data { get; set; }
        public int Event_mapping_version { get; set; }
    }
}
