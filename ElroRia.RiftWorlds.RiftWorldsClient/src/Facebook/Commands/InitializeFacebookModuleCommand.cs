/*
 * Initializes whichever IFacebookProvider is registered. FacebookConfigEntry binds this command
 * only on Android, iOS and Windows32FacebookArcade.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Commands
{
    class InitializeFacebookModuleCommand : Command
    {
		public override void Execute()
        {
            IFacebookProvider facebookProvider = ExternalDependenciesRegistry.Get<IFacebookProvider>();
            facebookProvider.Initialize();
		}
    }
}
