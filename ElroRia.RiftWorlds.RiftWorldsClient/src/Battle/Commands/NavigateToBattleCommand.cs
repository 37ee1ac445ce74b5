/*
 * Takes no payload and dispatches GoToBattlefieldSignal from the parameterless signal registry.
 * Whatever handles that signal does the work.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
	internal class NavigateToBattleCommand : Command
	{
        public override void Execute()
		{
            SignalRegistry.Get<GoToBattlefieldSignal>().Dispatch();
        }
    }
}
