/*
 * Payload-free signal bound to CheckVersionCommand by the version-check configuration.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Signals
{
    public class CheckVersionSignal : Signal
    {
    }
}
