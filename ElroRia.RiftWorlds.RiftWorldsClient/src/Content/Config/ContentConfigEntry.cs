/*
 * Registers the content subsystem: the update and content-stage services, one shared ContentModel,
 * the signal and command chain for downloading and loading content, and the server response
 * handler for SetPlayerStage. The chain runs from UpdateContentStartSignal to
 * UpdateContentStartCommand. The downloader's finish raises UpdateContentFinishedSignal, whose
 * command raises LoadContentStartSignal. LoadContentStartCommand then raises
 * LoadContentFinishedSignal, which UpdateContentNextStageCommand handles.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.GameLoop;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Commands.Flow;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Config
{
	internal class ContentConfigEntry : GameConfigEntry
	{
		public override void SetupServicesBindings()
		{
			ServiceRegistry.Bind<UpdateContentService>(new UpdateContentService());
			ServiceRegistry.Bind<ContentStageService>(new ContentStageService());
		}

		public override void SetupSignalCommandBindings()
		{
			SignalRegistry.Bind(new UpdateContentStartSignal(), new UpdateContentStartCommand());
			// The progress signal has no command; UpdateContentService fills it with bundle index,
			// bundles queued, bytes downloaded and bytes total for listeners.
			SignalRegistry<int, int, long, long>.Bind(new UpdateContentProgressSignal());

            SignalRegistry.Bind(new UpdateContentFinishedSignal(), new UpdateContentFinishedCommand());
            SignalRegistry.Bind(new UpdateContentFailedSignal(), new UpdateContentFailedCommand());

			SignalRegistry.Bind(new LoadContentStartSignal(), new LoadContentStartCommand());
			SignalRegistry.Bind(new LoadContentFinishedSignal(), new UpdateContentNextStageCommand());
			// RequiredContentLoadedSignal and AllRequiredContentIsReadySignal are bound without
			// commands and serve as notifications only.
			SignalRegistry.Bind(new RequiredContentLoadedSignal());

			// The SetPlayerStage server reply is handled separately by
			// SetRequiredContentStageResponseCommand, mapped in SetupServerCommandBindings.
			SignalRegistry<ContentStage>.Bind(new SetRequiredContentStageSignal(), new SetRequiredContentStageRequestCommand());

            SignalRegistry.Bind(new PrepareAllContentSignal(), new PrepareAllContentCommand());
            
            SignalRegistry.Bind(new AllRequiredContentIsReadySignal());
        }

        public override void SetupModelBindings()
        {
            ContentModel contentModel = new ContentModel();
            // Commands fetch this single instance through ModelRegistry, so LastDownloadedStage,
            // LoadedContentStage and the pre-download fields are shared by the start, load and
            // finish commands.
            ModelRegistry.Bind<ContentModel>(contentModel);
        }

        public override void SetupServerCommandBindings()
        {
            var serverCommandModel = ModelRegistry.Get<ServerCommandModel>();

			serverCommandModel.MapServerResponseCommand(GameCommands.SetPlayerStage, new SetRequiredContentStageResponseCommand());
        }
    }
}
