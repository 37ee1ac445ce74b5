/*
 * Signal carrying the seconds left until new store items arrive.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals
{
    public class OnTimeTillNewInGameStoreItemsAvailableUpdatedSignal : Signal<float> { }
}
