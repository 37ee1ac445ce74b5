/*
 * Parameterless signal whose dispatch triggers rebuilding the store slot entities.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals
{
    internal class InGameStoreModelUpdatedSignal : Signal { }
}
