/*
 * Signal with an int payload announcing a completed slot unlock.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server
{
    public class UnlockInGameStoreSlotCompleteSignal : Signal<int> { }
}
