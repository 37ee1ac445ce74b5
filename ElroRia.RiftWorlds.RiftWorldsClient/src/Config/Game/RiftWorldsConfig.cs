/*
 * Builds the client's game setup by filling three lists inherited from GameConfig: the external
 * helper-provider types, the feature config entries and the init entries. The helper list records
 * only interface types through typeof and supplies no implementations. The config list holds one
 * new instance per feature entry; as SocialConfigEntry below shows, each entry adds its own model
 * and service bindings through overrides. The init list holds a single server-connect command. All
 * three are filled in the parameterless constructor, so every new RiftWorldsConfig gets its own
 * fresh set of entry instances. A feature is part of this configuration only if its entry is
 * listed here.
 */
using System.Collections.Generic;
using Core.Net;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Config.Common.Entries;
using ElroRia.RiftWorlds.RiftWorldsClient.Console.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.External;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External;
using ElroRia.RiftWorlds.RiftWorldsClient.FileIO.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.FileIO.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers.External;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Settings.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Social.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.External;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Config;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Config.Game 
{
	/// <summary>
	/// RiftWorldsConfig declares no members of its own; everything it carries goes into the three
	/// inherited lists assigned in its constructor. [Preserve] marks the type, and the constructor
	/// carries the attribute again because, in C#, an attribute on a class is attached to the class
	/// only and not to its members. Removing either attribute changes what is marked. It does not
	/// change what the lists contain. Anything added here, such as another constructor that should
	/// be treated the same way, needs its own [Preserve].
	/// </summary>
	[Preserve]
	public class RiftWorldsConfig : GameConfig
	{
        /// <summary>
        /// Does all of the setup in one pass, in this order: helper types, then config entries,
        /// then init entries. Each assignment builds a brand-new List and hands it to the inherited
        /// property. It does not add to a list that may already exist, so the contents after
        /// construction are exactly the items written below. The constructor reads no earlier state
        /// and takes no arguments. Two instances of this class therefore hold equal lists, but the
        /// entry objects in them are separate instances, because every entry is created with new
        /// inside this body.
        /// </summary>
        [Preserve]
		public RiftWorldsConfig()
		{
		    // Holds 62 entries, each wrapping only a Type, with no instance. No interface type
		    // appears twice. The three IAssetPathProvider entries close the same generic over
		    // DialogNames, PopupNames and SceneNames, so they are three distinct Type values and
		    // not a duplicate. Because typeof needs a resolvable type, renaming or removing one of
		    // these interfaces breaks the build here instead of failing later. The list keeps its
		    // written order. Any code that relies on that order lives outside this class, so check
		    // that code before you move entries.
		    ExternalHelperProviderEntries = new List<GameHelperProviderEntry>
            { 
                new GameHelperProviderEntry(typeof(IReachabilityStatusProvider)), 
                new GameHelperProviderEntry(typeof(IPathProvider)),
                new GameHelperProviderEntry(typeof(IPlatformProvider)),
                new GameHelperProviderEntry(typeof(IServerEndpointProvider)),
                new GameHelperProviderEntry(typeof(ILocalKeyValueStorageProvider)),
                new GameHelperProviderEntry(typeof(IAssetBundleProcessor)),
                new GameHelperProviderEntry(typeof(IMoveSpeedConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IHeroConfigurationProvider)),
                new GameHelperProviderEntry(typeof(ISkillConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IPvPConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IBattleLocationConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IBattleLayoutConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IRewardConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IPaymentsProvider)),
                new GameHelperProviderEntry(typeof(IHeroProgressionConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IGachaConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IBattleSystemConfigurationProvider)),
                new GameHelperProviderEntry(typeof(ITimeScaleProvider)),
                new GameHelperProviderEntry(typeof(ILayerProvider)),
                new GameHelperProviderEntry(typeof(ICameraProvider)),
                new GameHelperProviderEntry(typeof(IRuneDropConfigConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IRuneSetConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IRuneUnequipCostsConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IRuneSellCostsSetConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IRuneSellCostsPositionFactorConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IRuneSellCostsStarGradeFactorConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IRuneSellCostsStatusFactorConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IRuneUpgradeConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IDeviceInformationProvider)),
                new GameHelperProviderEntry(typeof(ILocalizationProvider)),
                new GameHelperProviderEntry(typeof(IVersionInformationProvider)),
                new GameHelperProviderEntry(typeof(INanigansProvider)),
                new GameHelperProviderEntry(typeof(ITuneTrackingProvider)),
                new GameHelperProviderEntry(typeof(ITrackingProvider)),
                new GameHelperProviderEntry(typeof(IFileProvider)),
                new GameHelperProviderEntry(typeof(IShopConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IPaymentConfigurationProvider)),
                new GameHelperProviderEntry(typeof(ITutorialConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IContentGateConfigurationProvider)),
                new GameHelperProviderEntry(typeof(ITutorialStepsProvider)),
                new GameHelperProviderEntry(typeof(IExternalNavigationProvider)),
                new GameHelperProviderEntry(typeof(IPlayerProgressionConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IGridConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IEnergyConfigurationProvider)),
                new GameHelperProviderEntry(typeof(ICameraConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IQuestConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IQuestGuideResolverProvider)),
                new GameHelperProviderEntry(typeof(IBalancingVersionProvider)),
                new GameHelperProviderEntry(typeof(IAssetPathProvider<DialogNames>)),
                new GameHelperProviderEntry(typeof(IAssetPathProvider<PopupNames>)),
                new GameHelperProviderEntry(typeof(IAssetPathProvider<SceneNames>)),
                new GameHelperProviderEntry(typeof(IChestConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IPrimeDayConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IFacebookProvider)),
                new GameHelperProviderEntry(typeof(IInGameStoreConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IWorldConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IZoneConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IPvEWorldConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IBattleConfigurationProvider)),
                new GameHelperProviderEntry(typeof(IPointEventConfigurationProvider)),
                new GameHelperProviderEntry(typeof(INewsConfigurationProvider)),
				new GameHelperProviderEntry(typeof(ILocalNotificationProvider))
			};
			
			// Holds 57 entries, each a GameConfigEntry subclass built with its parameterless
			// constructor. Entries take part through overrides such as SetupModelBindings and
			// SetupServicesBindings, as SocialConfigEntry shows. TimeConfigEntry is written with
			// its full namespace because no using directive above imports Time.Config.
			// QuestConfigEntry and EventConfigEntry are also written out in full. The list starts
			// with the time, network, network-reliability and version-check entries and ends with
			// news and local notifications. Any reliance on that sequence lives in whatever code
			// walks the list, so check that code before you reorder entries.
			ConfigEntries = new List<GameConfigEntry>
			{
                new ElroRia.RiftWorlds.RiftWorldsClient.Time.Config.TimeConfigEntry(),
                new NetworkConfigEntry(),
				new NetworkReliabilityConfigEntry(),
				new VersionCheckConfigEntry(),
                new FacebookConfigEntry(),
                new AccountConfigEntry(),
                new InitializationConfigEntry(),
                new LocalizationConfigEntry(),
                new UICommunicationConfigEntry(),
				new EntitiesUpdateConfigEntry(),
				new ContentConfigEntry(),
				new WindowManagerConfigEntry(),
				new ResourceConfigEntry(),
				new SocialConfigEntry(),
				new WavesConfigEntry(),
				new PlayerConfigEntry(),
				new SkillConfigEntry(),
				new HeroConfigEntry(),
				new RewardConfigEntry(),
				new BattleResultsConfigEntry(),
				new BattleBalancingConfigEntry(),
				new GameModeBalancingConfigEntry(),
				new PvEBalancingConfigEntry(),
				new PvEConfigEntry(),
				new ApplicationConfigEntry(),
				new BattleConfigEntry(),
				new BattlefieldConfigEntry(),
				new BattleLogConfigEntry(),
				new CameraConfigEntry(),
				new SettingsConfigEntry(),
				new PaymentsConfigEntry(),
				new TeamConfigEntry(),
				new HeroProgressionConfigEntry(),
				new RewardInboxConfigEntry(),
				new GachaConfigEntry(),
				new ConsoleConfigEntry(),
				new RuneSystemConfigEntry(),
				new PlaygroundConfigEntry(),
				new FileConfigEntry(),
				new ShopConfigEntry(),
				new DeviceConfigEntry(),
				new TrackingConfigEntry(),
				new VersionConfigEntry(),
				new SessionConfigEntry(),
                new TutorialConfigEntry(),
				new ElroRia.RiftWorlds.RiftWorldsClient.Quest.Config.QuestConfigEntry(),
                new PvPConfigEntry(),
                new DungeonConfigEntry(),
                new PrimeConfigEntry(),
                new ChestSystemConfigEntry(),
				new InGameStoreConfigEntry(),
                new RatingConfigEntry(),
                new ContentGateConfigEntry(),
				new NotificationTagsConfigEntry(),
                new ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Config.EventConfigEntry(),
                new NewsConfigEntry(),
				new LocalNotificationsConfigEntry()
			};

			// Holds exactly one init entry, a ConnectToServerCommand from Network.Commands, which
			// the list type requires to be a GameInitEntry. It is built without constructor
			// arguments, so this config passes it no endpoint or connection settings directly.
			// IServerEndpointProvider and IReachabilityStatusProvider appear only as types in the
			// helper list above. To run more startup work through this config, add further
			// GameInitEntry instances to this list.
			InitEntries = new List<GameInitEntry>
			{
				new ConnectToServerCommand()
			};
        }
	}
}
