/*
 * Declares a signal type whose dispatches carry an AccountVO payload.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals
{
    public class LoginCheatSignal : Signal<AccountVO> { }
}
