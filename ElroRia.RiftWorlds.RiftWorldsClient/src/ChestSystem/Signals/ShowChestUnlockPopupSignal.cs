/*
 * Signal carrying one int for showing the chest unlock popup.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals
{
    class ShowChestUnlockPopupSignal : Signal<int>
    {
    }
}
