namespace Elroria.Core.Tracking
{
    /// <summary>
    /// A step of the client start-up funnel.
    /// </summary>
    public class ClientFunnel : TrackingEvent
    {
        public string Device_language_code { get; set; }
        public int Gamestate_count_session { get; set; }
        public string Gamestate_name { get; set; }
        public int Session_count { get; set; }
        public string Session_type_name { get; set; }
        public int Session_length_ms { get; set; }
    }
}
