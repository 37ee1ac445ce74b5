/*
 * Declares a flow signal type with no payload, separate from the others.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Flow
{
	public class StartPreviousBattleSignal : Signal
	{
	}
}
