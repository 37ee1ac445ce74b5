/*
 * Declares a signal whose dispatch carries one AuthStates value, adding no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals
{
    public class UpdateAuthStateSignal : Signal<AuthStates>
    {
    }
}
