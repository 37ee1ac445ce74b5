using TrackingThrift.Helpers.Interfaces.Fields;

namespace Elroria.Core.Tracking
{
    /// <summary>
    /// An error or warning logged by the client.
    /// </summary>
    public class ClientError : TrackingEvent, ITrackingEventConnectionTypeRW
    {
        public ConnectionType Connection_type_name { get; set; }
        public string System { get; set; }
        public int ErrorId { get; set; }
        public string ErrorDescription { get; set; }
        public string StackTrace { get; set; }
        public int Is_warning { get; set; }
    }
}
