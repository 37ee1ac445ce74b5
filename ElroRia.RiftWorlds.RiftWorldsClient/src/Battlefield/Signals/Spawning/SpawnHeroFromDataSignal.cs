/*
 * Signal whose dispatches carry a SpawnHeroFromDataVO payload; it declares no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning
{
    public class SpawnHeroFromDataSignal : Signal<SpawnHeroFromDataVO>
    {
    }
}
