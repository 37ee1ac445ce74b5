/*
 * Wraps up a finished content download. It stops the per-update downloader command and reports the
 * completed download of the last downloaded stage to tracking. It then queues
 * LoadContentStartSignal on the main thread so the new bundles get loaded.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers.External;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Model;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands
{
	internal class UpdateContentFinishedCommand : Command
	{
		public override void Execute()
		{
			Log.Info(LogCategory.Content, (int)LogSubCategory.Setup, "UpdateContentFinishedCommand");

			// Unbinding stops UpdateContentDownloaderCommand from calling ProcessDownloadQueue on
			// later game updates.
			SignalRegistry.UnBind<GameUpdateSignal, UpdateContentDownloaderCommand>();
			// The true flag marks completion, paired with the false that UpdateContentStartCommand
			// sends when the download begins.
			SignalRegistry<ContentStage, bool>.Get<TrackClientFunnelDownloadSignal>().Dispatch(ModelRegistry.Get<ContentModel>().LastDownloadedStage, true);

			// Going through the thread dispatcher makes LoadContentStartCommand run on the main
			// thread, whichever thread raised this finished signal.
			ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(() =>
			{
				SignalRegistry.Get<LoadContentStartSignal>().Dispatch();
			});
		}
	}
}
