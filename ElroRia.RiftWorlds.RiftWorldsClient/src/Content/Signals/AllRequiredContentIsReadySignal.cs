/*
 * Declares a parameterless signal that adds no members to the Signal base class.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals
{
    public class AllRequiredContentIsReadySignal : Signal
    {
    }
}
