/*
 * Handles an invalid-dungeon error by dispatching ReloadDungeonSignal. DungeonProgressModel
 * dispatches the same signal when its data expires.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Commands.ErrorHandling
{
    class DungeonInvalidErrorCommand : Command
    {
        public override void Execute()
        {
            SignalRegistry.Get<ReloadDungeonSignal>().Dispatch();
        }
    }
}
