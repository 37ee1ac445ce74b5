/*
 * Declares a signal whose dispatch carries one AccountVO with the account's service type and
 * credentials.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals
{
    public class RegisterUserRequestSignal : Signal<AccountVO>
    {
    }
}
