/*
 * Payload-free signal registered without a command, so only listeners react.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Signals
{
    public class VersionCheckPassedSignal : Signal
    {
    }
}
