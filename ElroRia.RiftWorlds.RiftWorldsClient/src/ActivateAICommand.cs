/*
 * Declares a command type whose Execute override runs no statements when invoked.
 */
using ElroRia.RiftWorlds.Communication.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	public class ActivateAICommand : Command
	{
		public override void Execute()
		{
		}
	}
}
