using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals
{
	/// <summary>
	/// AuthTokenRequestSignal.
	/// </summary>
	
	public class AuthTokenRequestSignal : Signal<AccountVO>
	{}

	/// <summary>
	/// AuthChallengeRequestSignal.
	/// </summary>
	
	public class AuthChallengeRequestSignal : Signal
	{}
}
