namespace Elroria.Core.Tracking
{
    /// <summary>
    /// A changed game setting.
    /// </summary>
    public class TrackSettingsGVO : TrackingEvent
    {
        public string Setting_type_name { get; set; }
        public string Setting_value_new { get; set; }
    }
}
