using TrackingThrift.Helpers.Interfaces.Base;

namespace TrackingThrift.Helpers.Interfaces.Aggregated
{
    /// <summary>
    /// Instance, network, game and zone ids, filled together.
    /// </summary>
    public interface ITrackingEventINGZ : ITrackingEventId
    {
        int InstanceId { get; set; }
        int NetworkId { get; set; }
        int GameId { get; set; }
        int ZoneId { get; set; }
    }
}
