using Thrift.Protocol;

namespace TrackingThrift.Helpers.Interfaces.Base
{
    /// <summary>
    /// Every tracking event is a Thrift object; the field interfaces extend this one.
    /// </summary>
    public interface ITrackingEventId : TBase
    {
    }
}
