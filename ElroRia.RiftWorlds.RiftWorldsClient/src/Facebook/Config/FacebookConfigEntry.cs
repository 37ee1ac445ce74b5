/*
 * Registers the Facebook signals and their commands. Login, logout and connect signals always get
 * commands. The success and failure signals are bound without commands, so they only notify
 * listeners. The connect cheat signal shares the same ConnectToFacebookCommand instance as the
 * connect signal.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals.Cheat;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform.External;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Config
{
    class FacebookConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            var initializeFacebookModuleSignal = new InitializeFacebookModuleSignal();
            // Bound bare first so the signal exists on every platform. On Android, iOS and
            // Windows32FacebookArcade it is bound again with InitializeFacebookModuleCommand;
            // elsewhere no command is attached.
            SignalRegistry.Bind(initializeFacebookModuleSignal);

            var platformProvider = ExternalDependenciesRegistry.Get<IPlatformProvider>();
            var currentPlatform = platformProvider.GetCurrentPlatform();

            if (currentPlatform == Platforms.Android ||
                currentPlatform == Platforms.iOS ||
                currentPlatform == Platforms.Windows32FacebookArcade)
            {
                SignalRegistry.Bind(initializeFacebookModuleSignal, new InitializeFacebookModuleCommand());
            }

            SignalRegistry.Bind(new FacebookLoginSignal(), new FacebookLoginCommand());
            SignalRegistry.Bind(new FacebookLogoutSignal(), new FacebookLogoutCommand());

            var facebookConnectCommand = new ConnectToFacebookCommand();
            SignalRegistry.Bind(new FacebookConnectSignal(), facebookConnectCommand);

            SignalRegistry.Bind(new FacebookLoginSuccessfulSignal());
            SignalRegistry.Bind(new FacebookLoginFailedSignal());

            SignalRegistry.Bind(new FacebookConnectSuccessfulSignal());

            SignalRegistry.Bind(new FacebookConnectCheatSignal(), facebookConnectCommand);
        }
    }
}
