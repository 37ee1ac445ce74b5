/*
 * Wires the content gate feature into game setup: it builds ContentGateService from the configured
 * gates and binds the blocked signal to the command that shows the lock message.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Config
{
	internal class ContentGateConfigEntry : GameConfigEntry
	{
		public override void SetupServicesBindings()
		{
			var configurationProvider = ExternalDependenciesRegistry.Get<IContentGateConfigurationProvider>();
			var contentGates = configurationProvider.GetContentGates();

			ServiceRegistry.Bind(new ContentGateService(contentGates));

			// Unloading comes only after the gates are read and handed to the service, which keeps
			// its own dictionaries referencing the returned VOs.
			configurationProvider.UnloadConfiguration();
		}

		public override void SetupSignalCommandBindings()
		{
			SignalRegistry<ContentGateTypes>.Bind(new ContentGateBlockedSignal(), new ContentGateBlockedCommand());
		}
	}
}
