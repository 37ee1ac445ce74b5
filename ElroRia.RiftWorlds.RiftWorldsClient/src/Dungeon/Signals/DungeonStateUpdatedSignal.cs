/*
 * Parameterless signal announcing that dungeon state has been updated.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals
{
	public class DungeonStateUpdatedSignal : Signal
	{
		public DungeonStateUpdatedSignal()
		{ }
	}
}
