/*
 * Parameterless signal for the free chest collect action.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals
{
    public class CollectFreeChestSignal : Signal
    {
    }
}
