/*
 * Logs the attempt and asks the registered IFacebookProvider to log in. No result comes back here;
 * DummyFacebookProvider, for example, reports success by dispatching
 * FacebookLoginSuccessfulSignal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Commands
{
    class FacebookLoginCommand : Command
    {
		public override void Execute()
		{
            Log.Info(LogCategory.APPLICATION, LogContent.FACEBOOK, "Logging in to Facebook...");

            var facebookProvider = ExternalDependenciesRegistry.Get<IFacebookProvider>();
            facebookProvider.Login();
		}
    }
}
