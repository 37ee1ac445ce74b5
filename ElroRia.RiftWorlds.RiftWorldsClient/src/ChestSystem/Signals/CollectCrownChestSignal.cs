/*
 * Parameterless signal for the crown chest collect action.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals
{
    public class CollectCrownChestSignal : Signal
    {
    }
}
