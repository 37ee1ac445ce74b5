/*
 * Signal carrying a SpawnZoneVO and a Teams value, in that order, to its listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{
    public class SpawnHeroSignal : Signal<SpawnZoneVO, Teams>
    {
    }
}
