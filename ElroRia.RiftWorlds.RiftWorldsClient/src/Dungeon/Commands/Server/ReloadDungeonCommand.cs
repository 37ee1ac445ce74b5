/*
 * Reloads dungeon state by dispatching DungeonProgressDataRequestSignal with no arguments.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Commands.Server
{
	internal class ReloadDungeonCommand : Command
	{
		public override void Execute()
		{
			SignalRegistry.Get<DungeonProgressDataRequestSignal>().Dispatch();
		}
	}
}
