/*
 * Command that calls UpdateSystemActions on the TimedActionService currently registered in
 * ServiceRegistry each time it executes.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Commands
{
	internal class UpdateTimeServiceSystemActionsCommand : Command
	{
		public override void Execute()
		{
			ServiceRegistry.Get<TimedActionService>().UpdateSystemActions();
		}
	}
}
