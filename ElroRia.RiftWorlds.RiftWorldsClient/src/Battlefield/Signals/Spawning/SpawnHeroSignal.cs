/*
 * Signal carrying a SpawnZoneVO, a Teams value, a bool and a long, in that order, for each hero
 * spawn.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning
{
    public class SpawnHeroSignal : Signal<SpawnZoneVO, Teams, bool, long>
    {
    }
}
