/*
 * Declares a payload-free signal, looked up by type in SignalRegistry.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Flow
{
	public class RestartBattleSignal : Signal
	{
	}
}
