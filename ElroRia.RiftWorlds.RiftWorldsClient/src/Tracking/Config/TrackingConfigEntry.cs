/*
 * Registers the tracking module with the client's registries: it binds five fresh models, two
 * services and a set of signal-to-command pairs, and it maps network connection states to tracking
 * commands. Signals the module owns are constructed here. Signals that other modules raise are
 * fetched with Get, so each command attaches to the instance the registry already holds for that
 * type. The performance service is built from a device-information provider taken from the
 * external dependencies registry. Each network mapping pairs a connection state and an application
 * state with a command instance of its own.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Config
{
	internal class TrackingConfigEntry : GameConfigEntry
	{
		/// <summary>
		/// Each model is bound as a new instance, so all later Get calls for these types share that
		/// one object.
		/// </summary>
		public override void SetupModelBindings()
		{
			ModelRegistry.Bind<ServerTrackingModel>(new ServerTrackingModel());
			ModelRegistry.Bind<DownloadStatsModel>(new DownloadStatsModel());
			ModelRegistry.Bind<CampaignVarsModel>(new CampaignVarsModel());
			ModelRegistry.Bind<RoundTripStatsModel>(new RoundTripStatsModel());
			ModelRegistry.Bind<LoginStatsModel>(new LoginStatsModel());
		}

		/// <summary>
		/// Building PerformanceTrackingService also starts its recurrent memory sampling, because
		/// its constructor schedules that action.
		/// </summary>
		public override void SetupServicesBindings()
		{
			ServiceRegistry.Bind<LoadingTimesTrackingService>(new LoadingTimesTrackingService());
			// The provider fetched here is passed as the performance service's memory-usage
			// source.
			var memoryUsageStats = ExternalDependenciesRegistry.Get<IDeviceInformationProvider>();
			var performanceService = new PerformanceTrackingService(memoryUsageStats);
			ServiceRegistry.Bind<PerformanceTrackingService>(performanceService);
		}

		/// <summary>
		/// Binding pairs a signal with the command that runs when it is raised; a signal bound
		/// without a command, as on the second line, is only registered.
		/// </summary>
		public override void SetupSignalCommandBindings()
		{
			SignalRegistry.Bind(new InitializeTrackingModuleSignal(), new InitializeTrackingModuleCommand());
			SignalRegistry.Bind(new TrackingInitializedSignal());
			SignalRegistry.Bind(new TrackConnectionSignal(), new TrackConnectionCommand());

			// GameDeltaUpdateSignal carries two floats, so it is read from the two-argument
			// registry, and the frame-tracking command must be bound there with the same
			// signature.
			var gameDeltaUpdateSignal = SignalRegistry<float, float>.Get<GameDeltaUpdateSignal>();
			SignalRegistry<float, float>.Bind(gameDeltaUpdateSignal, new TrackFrameCommand());

			SignalRegistry.Bind(new InitializeNanigansModuleSignal(), new InitializeNanigansModuleCommand());
			// BI, Tune and Nanigans initialization all hang off the same login signal instance.
			var loginSuccesfulSignal = SignalRegistry.Get<LoginSuccessfulSignal>();
			
			SignalRegistry.Bind(loginSuccesfulSignal, new InitializeBITrackingCommand());
			SignalRegistry.Bind(loginSuccesfulSignal, new InitializeTuneTrackingCommand());
			SignalRegistry.Bind(loginSuccesfulSignal, new InitializeNanigansTrackingCommand());
			// Level-up carries the new level as an int together with a RewardVO, hence the typed
			// registry.
			var trackPlayerLevel = SignalRegistry<int, RewardVO>.Get<PlayerLevelUpSignal>();
			SignalRegistry<int, RewardVO>.Bind(trackPlayerLevel, new TrackTunePlayerLevelUpCommand());

			var onInitializationSequenceCompleteSignal = SignalRegistry.Get<OnInitializationSequenceCompleteSignal>();
			SignalRegistry.Bind(onInitializationSequenceCompleteSignal, new TrackLoginTimeCommand());

			var updateContentFinishedSignal = SignalRegistry.Get<UpdateContentFinishedSignal>();
			SignalRegistry.Bind(updateContentFinishedSignal, new TrackAssetsLoadingSpeedCommand());
			var applicationPauseStateSignal = SignalRegistry<bool>.Get<ApplicationPauseStateSignal>();
			SignalRegistry<bool>.Bind(applicationPauseStateSignal, new TrackApplicationPauseStateCommand());

			// Both download-funnel signals are created here, so this entry owns their instances.
			SignalRegistry<ContentStage, bool>.Bind(new TrackClientFunnelDownloadSignal(),
				new TrackClientFunnelDownloadCommand());
			SignalRegistry<bool>.Bind(new TrackDownloadBlockerSignal(), new TrackDownloadBlockerCommand());
		}

		/// <summary>
		/// Covers Connected, Disconnected and Connecting, each for the Unknown, Initialization and
		/// Meta application states. A pair not listed here gets no tracking command from this
		/// entry.
		/// </summary>
		public override void SetupNetworkStatusUpdateBindings()
		{
			var commandMapping = ModelRegistry.Get<NetworkConnectionStateCommandMappingModel>();
			
			commandMapping.MapCommand(
				NetworkConnectionStates.Connected,
				ApplicationStates.Unknown,
				new TrackingServerConnectedCommand());
			
			commandMapping.MapCommand(
				NetworkConnectionStates.Connected,
				ApplicationStates.Initialization,
				new TrackingServerConnectedCommand());
			
			commandMapping.MapCommand(
				NetworkConnectionStates.Connected,
				ApplicationStates.Meta,
				new TrackingServerConnectedCommand());
			
			commandMapping.MapCommand(
				NetworkConnectionStates.Disconnected,
				ApplicationStates.Unknown,
				new TrackingServerDisconnectCommand());
		
			commandMapping.MapCommand(
				NetworkConnectionStates.Disconnected,
				ApplicationStates.Initialization,
				new TrackingServerDisconnectCommand());
			
			commandMapping.MapCommand(
				NetworkConnectionStates.Disconnected,
				ApplicationStates.Meta,
				new TrackingServerDisconnectCommand());
			
			commandMapping.MapCommand(
				NetworkConnectionStates.Connecting,
				ApplicationStates.Unknown,
				new TrackingServerConnectingCommand());
			
			commandMapping.MapCommand(
				NetworkConnectionStates.Connecting,
				ApplicationStates.Initialization,
				new TrackingServerConnectingCommand());
			
			commandMapping.MapCommand(
				NetworkConnectionStates.Connecting,
				ApplicationStates.Meta,
				new TrackingServerConnectingCommand());
		}
	}
}
