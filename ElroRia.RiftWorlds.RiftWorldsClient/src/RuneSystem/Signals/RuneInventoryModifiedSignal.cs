/*
 * Parameterless signal; listeners learn nothing about what changed.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
    using Communication.Signals;

    public class RuneInventoryModifiedSignal : Signal
    {
    }
}
