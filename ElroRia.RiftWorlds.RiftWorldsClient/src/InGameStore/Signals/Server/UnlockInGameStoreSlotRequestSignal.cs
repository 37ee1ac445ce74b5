/*
 * Signal with an int payload that starts the slot unlock request.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server
{
    public class UnlockInGameStoreSlotRequestSignal : Signal<int> { }
}
