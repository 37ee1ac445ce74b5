/*
 * Returns an empty content gate list and unloads nothing, so ContentGateService starts with no
 * gates and every feature counts as unlocked.
 */
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services.Externals.impl
{
	public class DummyContentGateConfigurationProvider : ExternalService, IContentGateConfigurationProvider
	{
		public ContentGateVO[] GetContentGates()
		{
			return new ContentGateVO[0];
		}

		public void UnloadConfiguration()
		{ }
	}
}
