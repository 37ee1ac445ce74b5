/*
 * Parameterless signal for requesting chest inventory data.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals
{
    public class GetChestInventoryDataSignal : Signal
    {
    }
}
