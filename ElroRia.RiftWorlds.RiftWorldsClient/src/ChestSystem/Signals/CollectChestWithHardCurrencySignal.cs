/*
 * Signal carrying two int arguments for collecting a chest with hard currency.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals
{
    public class CollectChestWithHardCurrencySignal : Signal<int, int>
    {
    }
}
