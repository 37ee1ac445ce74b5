using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals
{
	/// <summary>
	/// InitiateLoginSignal.
	/// </summary>
	
	public class InitiateLoginSignal : Signal<AccountVO>
	{}
}
