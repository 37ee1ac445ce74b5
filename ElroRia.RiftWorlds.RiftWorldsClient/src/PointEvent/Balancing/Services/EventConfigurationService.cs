/*
 * Abstract service contract for point-event balancing: implementations return an event's
 * configuration and its list of conditions, both looked up by event configuration id.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services
{
    public abstract class EventConfigurationService : BaseService
    {
        public abstract EventConfigurationVO GetEventConfiguration(int eventConfigId);
        public abstract IReadyOnlyList<EventConditionVO> GetEventConditions(int eventConfigId);
    }
}
