/*
 * Declares a parameterless signal type with no members of its own.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals
{
	using Communication.Signals;

	public class TriggerNetworkConnectionChangeMappingsSignal : Signal
	{
	}
}
