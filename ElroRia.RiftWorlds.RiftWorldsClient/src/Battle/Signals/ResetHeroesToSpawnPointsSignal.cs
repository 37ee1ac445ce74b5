/*
 * Signal type with no payload, dispatched to trigger resetting heroes to their spawn points.
 */
using ElroRia.RiftWorlds.Communication.Signals;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
	public class ResetHeroesToSpawnPointsSignal : Signal
	{
	}
}
