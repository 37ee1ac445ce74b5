/*
 * Parameterless internal signal; dispatching it passes no data.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals.Server
{
	internal class RuneDataRequestSignal : Signal
	{
	}
}
