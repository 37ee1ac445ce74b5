/*
 * Signal carrying one int for unlocking a chest.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals
{
    public class UnlockChestSignal : Signal<int>
    {
    }
}
