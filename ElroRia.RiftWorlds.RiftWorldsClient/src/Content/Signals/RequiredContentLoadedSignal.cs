/*
 * A parameterless signal type that adds no members to the Signal base.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals
{
    public class RequiredContentLoadedSignal : Signal
    {
    }
}
