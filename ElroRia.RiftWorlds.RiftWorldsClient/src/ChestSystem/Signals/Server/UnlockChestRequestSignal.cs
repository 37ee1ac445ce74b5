/*
 * Server request signal carrying one int for unlocking a chest.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server
{
    class UnlockChestRequestSignal : Signal<int>
    {
    }
}
