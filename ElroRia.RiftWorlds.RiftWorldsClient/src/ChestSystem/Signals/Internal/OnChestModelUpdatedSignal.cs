/*
 * Parameterless signal in the internal chest signal namespace.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Internal
{
    class OnChestModelUpdatedSignal : Signal
    {
    }
}
