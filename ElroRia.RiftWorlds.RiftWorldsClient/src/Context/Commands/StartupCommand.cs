/*
 * Writes a startup log line and then dispatches four update signals in a fixed order: device
 * information, advertising identifier, version information and session info. After those dispatch
 * calls return, it records a session start through the funnel helper.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands
{

    internal class StartupCommand : Command
    {
        public override void Execute()
        {
            Log.Info(LogCategory.Startup, 0, "StartupCommand is being executed");

            SignalRegistry.Get<UpdateDeviceInformationSignal>().Dispatch();
            SignalRegistry.Get<UpdateAdvertisingIdentifierSignal>().Dispatch();
            SignalRegistry.Get<UpdateVersionInformationSignal>().Dispatch();
            SignalRegistry.Get<UpdateSessionInfoSignal>().Dispatch();

            // Runs only after all four dispatch calls have returned.
            ClientFunnelHelper.SessionStart();
        }
    }
}
