/*
 * A signal type whose dispatch carries an AccountVO payload to its bound listeners.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals
{
	public class CheckAccountConnectRequiredSignal : Signal<AccountVO>
	{}
}
