/*
 * Handles the request succeeded signal; Execute does nothing with the id.
 */
using ElroRia.RiftWorlds.Communication.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.RequestLifecycle
{
	internal class NetworkRequestSucceededCommand : Command<int>
	{
		public override void Execute(int requestId)
		{
		}
	}
}
