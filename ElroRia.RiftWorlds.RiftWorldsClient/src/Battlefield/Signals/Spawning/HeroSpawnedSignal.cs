/*
 * Signal carrying an InternalList of SpawnZoneVO entries, so one dispatch can cover several spawn
 * zones at once.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning
{
    public class HeroSpawnedSignal : Signal<InternalList<SpawnZoneVO>>
    {
    }
}
