/*
 * Declares a flow signal that carries no data when dispatched.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Flow
{
	public class StartNextBattleSignal : Signal
	{
	}
}
