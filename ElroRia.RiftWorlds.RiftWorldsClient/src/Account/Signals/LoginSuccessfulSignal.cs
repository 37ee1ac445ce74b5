/*
 * Declares a signal with no payload; only its type distinguishes it.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals
{
    public class LoginSuccessfulSignal : Signal
    {
    }
}
