using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Session.Config
{
    internal class SessionConfigEntry : GameConfigEntry
    {
        public override void SetupModelBindings()
        {
            // A single SessionModel is bound; its constructor sets the session start time, a
            // random session id and a count of 1.
            ModelRegistry.Bind<SessionModel>( new SessionModel() );
        }

        public override void SetupSignalCommandBindings()
        {
            SignalRegistry.Bind( new UpdateSessionInfoSignal(),                 new UpdateSessionInfoCommand()                 );
        }
    }
}
