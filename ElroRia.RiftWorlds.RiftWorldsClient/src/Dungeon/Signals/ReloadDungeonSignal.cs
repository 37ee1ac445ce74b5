/*
 * Parameterless signal requesting that the dungeon be reloaded.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals
{
	public class ReloadDungeonSignal : Signal
	{
		public ReloadDungeonSignal()
		{ }
	}
}
