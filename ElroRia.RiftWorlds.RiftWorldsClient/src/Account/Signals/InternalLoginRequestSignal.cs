/*
 * Declares a signal whose dispatch carries a byte array payload, adding no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals
{
    public class InternalLoginRequestSignal : Signal<byte[]>
    {
    }
}
