/*
 * Fetches the registered tracking provider from the external dependencies registry and initializes
 * it; the dummy provider's Initialize does nothing.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
	class InitializeNanigansModuleCommand : Command
	{
		public override void Execute()
		{
			INanigansProvider nanigansProvider = ExternalDependenciesRegistry.Get<INanigansProvider>();
			nanigansProvider.Initialize();
		}
	}
}
