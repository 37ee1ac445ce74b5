using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands
{
    /// <inheritdoc />
	internal class UpdateInGameStoreEntitiesCommand : Command
	{
		/// <inheritdoc />
		public override void Execute()
		{
			var model = ModelRegistry.Get<InGameStoreModel>();
		    var service = ServiceRegistry.Get<InGameStoreService>();
            // Passes the current model store to the service, which rebuilds its entities from it.
            service.UpdateEntities(model.InGameStore);
		}
	}
}
