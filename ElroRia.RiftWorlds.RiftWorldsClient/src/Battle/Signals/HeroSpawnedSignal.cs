/*
 * Carries the list of spawn zones that a spawn occupied; SpawnHeroFromDataCommand sends a
 * one-element list.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class HeroSpawnedSignal : Signal<InternalList<SpawnZoneVO>>
    {
    }
}
