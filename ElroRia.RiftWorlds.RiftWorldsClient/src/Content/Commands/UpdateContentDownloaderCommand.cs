/*
 * Advances the active download by one queue step each time it runs. UpdateContentStartCommand
 * binds it to GameUpdateSignal after creating the downloader, and UpdateContentFinishedCommand
 * unbinds it.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands
{
	internal class UpdateContentDownloaderCommand : Command
	{
		public override void Execute()
		{
			UpdateContentService updateContentService = ServiceRegistry.Get<UpdateContentService>();
			updateContentService.ContentDownloader.ProcessDownloadQueue();
		}
	}
}
