/*
 * Signal whose payload is a HeroIdVO, dispatched once a hero has been removed.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning
{
    public class HeroRemovedSignal : Signal<HeroIdVO>
    {
    }
}
