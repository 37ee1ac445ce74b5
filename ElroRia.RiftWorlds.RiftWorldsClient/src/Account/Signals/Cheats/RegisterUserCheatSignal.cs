/*
 * Declares a signal whose dispatched payload is an AccountVO.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals.Cheats
{
    public class RegisterUserCheatSignal : Signal<AccountVO>
    {
    }
}
