namespace Elroria.Core.Tracking
{
    /// <summary>
    /// An action taken on a dialog.
    /// </summary>
    public class EventDialogue : TrackingEvent
    {
        public string Dialogue_name { get; set; }
        public string Dialogue_group { get; set; }
        public string Source { get; set; }
        public string Action_type_name { get; set; }
    }
}
