/*
 * Signal whose payload is a SpawnHeroFromDataVO, the same type SpawnHeroFromDataCommand executes
 * with.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services
{
    public class SpawnHeroFromDataSignal : Signal<SpawnHeroFromDataVO>
    {
        
    }
}
