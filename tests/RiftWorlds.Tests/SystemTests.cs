/*
 * Tests the started client's non-screen systems by dispatching the signals its screens or start-up
 * send, calling services, and running server cheats through ClientFixture, then waiting frames
 * with RunUntil for server answers. A handler registered once in the static constructor queues
 * every info message, so tests can look for tracking and reconnect lines; the queue is never
 * cleared, so tests compare counts taken before and after. Helpers start and leave a battle,
 * capture the next popup, and take the server away and bring it back until the client has logged
 * in again. All tests share one client and server, so each puts storage keys, the server player
 * and its listeners back in a finally block.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using Elroria.Core.Tracking;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Internal;
using ElroRia.RiftWorlds.RiftWorldsClient.Console.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Facebook.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.LocalNotifications.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Migration.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals.Cheat;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Rating.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Settings.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Settings.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Settings.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Social.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using RiftWorlds.Server;
using UnityEngine;
using Xunit;

namespace RiftWorlds.Tests
{
	/// <summary>
	/// The system jobs (tutorial, content gates, badges, settings, local notifications, rating,
	/// Facebook, tracking, content stages, connection loss, cheats, start-up data) in the started
	/// client, each from the signal its screen or the program sends.
	/// </summary>
	[Collection("client")]
	public class SystemTests
	{
		/// <summary>
		/// What the client logs, among it the tracking events it hands to the providers.
		/// </summary>
		private static readonly ConcurrentQueue<string> logged = new ConcurrentQueue<string>();

		/// <summary>
		/// The shared fixture, giving access to the in-process server, its seed data and the cheat
		/// and reload helpers.
		/// </summary>
		private readonly ClientFixture client;

		/// <summary>
		/// A static constructor runs once per process, before the class is first used, so the
		/// handler is registered only once; messages are queued whatever their category or level.
		/// </summary>
		static SystemTests()
		{
			Log.RegisterInfoHandler((LogCategory category, int level, string message) => logged.Enqueue(message));
		}

		/// <summary>
		/// xUnit builds one instance per test and passes in the shared fixture.
		/// </summary>
		public SystemTests(ClientFixture client)
		{
			this.client = client;
		}

		/// <summary>
		/// True once any logged message equals the tracking line for that funnel step; since the
		/// queue covers the whole run, a step logged by an earlier test also counts.
		/// </summary>
		private static bool Funnel(string step)
		{
			return logged.Contains("Tracking ClientFunnel event: " + step);
		}

		/// <summary>
		/// Read afresh from the model on every access, so lambdas passed to RunUntil see each new
		/// state.
		/// </summary>
		private static ApplicationStates State
		{
			get { return ModelRegistry.Get<ApplicationStateModel>().ApplicationState; }
		}

		/// <summary>
		/// Runs frames until the client is logged in again and back in the state, connected and
		/// done loading.
		/// </summary>
		private static void RunUntilBackIn(ApplicationStates state, Func<int> logins)
		{
			// All four must hold in the same check: at least one login since the caller's counter
			// was reset, the given state, initialization no longer running, and a connected
			// network state.
			ClientFixture.RunUntil(() => logins() > 0 && State == state && !ModelRegistry.Get<InitializationStateModel>().IsInitializationRunning
				&& ModelRegistry.Get<NetworkConnectionStateModel>().ConnectionState == NetworkConnectionStates.Connected);
		}

		/// <summary>
		/// Runs the action and frames until a popup is shown.
		/// </summary>
		private static PopupDataVO RunUntilPopup(Action action)
		{
			// The listener is added before the action runs, so a popup shown while the action is
			// still running is caught too; if several are shown before the check, the last one is
			// returned.
			PopupDataVO popup = null;
			Action<PopupDataVO> shown = vo => popup = vo;
			SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().AddListener(shown);
			try
			{
				action();
				ClientFixture.RunUntil(() => popup != null);
			}
			finally
			{
				SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().RemoveListener(shown);
			}
			return popup;
		}

		/// <summary>
		/// Starts battle 1 with team 1 and full energy the way the battle selection does, and runs
		/// frames until the fight.
		/// </summary>
		private static void StartBattle()
		{
			// Energy is set to 30 first so the battle's cost can be paid.
			ClientFixture.Cheat(CheatCommands.SetEnergy, "PvE 30");
			IBattleEntity battle = ServiceRegistry.Get<BattleEntityService>().GetBattle(1);
			// Battle 1 is set before the start for team 1 is dispatched; the fight state follows
			// only after frames.
			SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(new SinglePvEBattleEntity(battle));
			SignalRegistry<int>.Get<StartPvEBattleSignal>().Dispatch(1);
			ClientFixture.RunUntil(() => State == ApplicationStates.Fight);
		}

		private static void LeaveBattle()
		{
			// The meta state is reached only after frames.
			SignalRegistry.Get<QuitPvEBattleSignal>().Dispatch();
			ClientFixture.RunUntil(() => State == ApplicationStates.Meta);
		}

		[Fact]
		public void StartUpKeepsDeviceVersionAndSessionAndMigratesOlderLocalData()
		{
			var storage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
			var settings = ServiceRegistry.Get<SettingsService>();
			// The test client reports product model "PC" and version "0.0.1-dev", and start-up has
			// left the local data at version 6.
			Assert.Equal("PC", ModelRegistry.Get<DeviceInfoModel>().ProductModel);
			// The model's account hash matches the one in local storage.
			Assert.Equal(storage.GetString(DeviceInfoModel.AccountHashPreferenceKey), ModelRegistry.Get<DeviceInfoModel>().AccountHash);
			Assert.Equal("0.0.1-dev", ModelRegistry.Get<VersionInfoModel>().VersionName);
			Assert.Equal(6, storage.GetInt("localDataVersion"));

			// The next start counts one session more.
			int sessions = ModelRegistry.Get<SessionModel>().SessionCount;
			SignalRegistry.Get<UpdateSessionInfoSignal>().Dispatch();
			// Each session update writes the incremented count under the "SessionCount" key.
			Assert.Equal(sessions + 1, storage.GetInt("SessionCount"));
			// The stored version date is this build's, so the start is a standard one.
			Assert.Equal(SessionType.Standard, ModelRegistry.Get<SessionModel>().SessionType);

			try
			{
				// Data of version 4 under the old plain key moves to the branch's key.
				storage.SetInt("localDataVersion", 4);
				// Direct key mode writes the key exactly as given; switching it off again makes
				// later calls use the normal keys, so the migration has to find and move this
				// value.
				storage.SetDirectKeyMode(true);
				storage.SetInt("graphicsQualitySetting", (int)GraphicsQualitySettings.Low);
				storage.SetDirectKeyMode(false);
				SignalRegistry.Get<MigrateLocalDataSignal>().Dispatch();
				// After migration the setting reads Low through the normal key, and the version is
				// 6 again.
				Assert.Equal(GraphicsQualitySettings.Low, settings.GetGraphicsQualitySetting());
				Assert.Equal(6, storage.GetInt("localDataVersion"));

				// Data newer than the client knows stays as it is; the version is set back.
				storage.SetInt("localDataVersion", 7);
				SignalRegistry.Get<MigrateLocalDataSignal>().Dispatch();
				Assert.Equal(6, storage.GetInt("localDataVersion"));
				Assert.Equal(GraphicsQualitySettings.Low, settings.GetGraphicsQualitySetting());
			}
			finally
			{
				// Only the graphics key needs removing, since the migration left the version at 6.
				storage.DeleteKey("graphicsQualitySetting");
			}
		}

		[Fact]
		public void SettingsAreKeptInLocalStorageAndAnUnknownLanguageFallsBackToEnglish()
		{
			var storage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
			var settings = ServiceRegistry.Get<SettingsService>();
			int updates = 0;
			// Counts SettingsUpdatedSignal dispatches; each of the four setters below must add
			// exactly one.
			Action updated = () => updates++;
			SignalRegistry.Get<SettingsUpdatedSignal>().AddListener(updated);
			try
			{
				settings.SetSoundEffectsSetting(false);
				settings.SetMusicSetting(false);
				settings.SetGraphicsQualitySetting(GraphicsQualitySettings.Low);
				settings.SetLanguageSetting("de_DE");

				Assert.Equal(4, updates);
				Assert.False(settings.GetSoundEffectsSetting());
				Assert.False(settings.GetMusicSetting());
				Assert.Equal(GraphicsQualitySettings.Low, settings.GetGraphicsQualitySetting());
				Assert.Equal("de_DE", settings.GetLanguageSetting());
				// Music off is stored as 0; the default of 1 makes a missing key fail this check.
				Assert.Equal(0, storage.GetInt("musicSetting", 1));
				Assert.Equal("de_DE", storage.GetString("languageSetting"));

				settings.SetLanguageSetting("xx_XX");
				Assert.Equal("en_US", settings.GetLanguageSetting());
			}
			finally
			{
				SignalRegistry.Get<SettingsUpdatedSignal>().RemoveListener(updated);
				// All four keys are deleted so later tests see the default settings.
				foreach (string key in new[] { "soundEffectsSetting", "musicSetting", "graphicsQualitySetting", "languageSetting" })
				{
					storage.DeleteKey(key);
				}
			}
		}

		[Fact]
		public void AFeatureIsLockedBelowItsPlayerLevelShowsItsLevelAndUnlocksAtIt()
		{
			var gates = ServiceRegistry.Get<ContentGateService>();
			// At the seed level Runes and Events are open and PvP is not.
			Assert.True(gates.IsContentUnlocked(ContentGateTypes.Runes));
			Assert.True(gates.IsContentUnlocked(ContentGateTypes.Events));
			Assert.False(gates.IsContentUnlocked(ContentGateTypes.PvP));

			MessageBoxContext shown = null;
			Action<PopupNames, TransitionContext> opened = (popup, context) => shown = context as MessageBoxContext;
			SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().AddListener(opened);
			// The popup is opened during the dispatch, so the listener can be removed right after.
			SignalRegistry<ContentGateTypes>.Get<ContentGateBlockedSignal>().Dispatch(ContentGateTypes.PvP);
			SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().RemoveListener(opened);
			Assert.Equal("contentgate_pvp_locked", shown.MessageLoca.LocaKeys[0]);
			// The message takes one argument, the level 5 that PvP needs.
			Assert.Equal(new object[] { 5 }, shown.MessageLoca.LocaArgs[0]);

			try
			{
				// ReloadPlayer changes the server data and has the client load it again; at level
				// 5 the PvP gate is open.
				client.ReloadPlayer(data => data.Player.Level = 5);
				Assert.True(gates.IsContentUnlocked(ContentGateTypes.PvP));
			}
			finally
			{
				// Back to the seed level 3.
				client.ReloadPlayer(data => data.Player.Level = 3);
			}
		}

		[Fact]
		public void ANewHeroRaisesItsBadgeClosingTheCollectionResetsItAndNoBadgeGoesBelowZero()
		{
			var tags = ServiceRegistry.Get<NotificationTagService>();
			var heroBadges = new List<int>();
			// Records only updates of the heroes badge.
			Action<Tags, int> updated = (tag, value) => { if (tag == Tags.Heroes) heroBadges.Add(value); };
			SignalRegistry<Tags, int>.Get<TagValueUpdatedSignal>().AddListener(updated);
			int before = tags.GetValueForTag((int)Tags.Heroes);
			var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
			var seedHeroes = client.Server.Seed.Player.Heroes;
			try
			{
				// The cheat returns null on success; one new hero raises the badge once, to the
				// old value plus one.
				Assert.Null(ClientFixture.Cheat(CheatCommands.AddHero, "2"));
				Assert.Equal(new[] { before + 1 }, heroBadges);
				Assert.Equal(seedHeroes.Count + 1, player.HeroIds.Count);

				// Closing the hero collection dialog sets the heroes badge to 0.
				SignalRegistry<DialogNames>.Get<WillCloseDialogSignal>().Dispatch(DialogNames.WaifuCollection);
				Assert.Equal(0, tags.GetValueForTag((int)Tags.Heroes));

				SignalRegistry.Get<ResetRuneNotificationCountSignal>().Dispatch();
				// The runes badge is reset to 0 before -1 is added, so the check shows it does not
				// go below zero.
				SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.Runes, -1);
				Assert.Equal(0, tags.GetValueForTag((int)Tags.Runes));
			}
			finally
			{
				SignalRegistry<Tags, int>.Get<TagValueUpdatedSignal>().RemoveListener(updated);
				// The added hero is removed, which the last assertion checks against the seed's
				// count.
				client.RemoveHeroesBeyondSeed();
			}
			Assert.Equal(seedHeroes.Count, player.HeroIds.Count);
		}

		[Fact]
		public void NotificationsFollowEnergyAndChestsAndTurningThemOffCancelsAll()
		{
			var cancelled = new List<LocalNotificationTypes>();
			Action<LocalNotificationTypes> cancel = cancelled.Add;
			int energyScheduled = 0, allCancelled = 0;
			// Counters of energy schedules and of cancel-all dispatches.
			Action scheduled = () => energyScheduled++, cancelAll = () => allCancelled++;
			SignalRegistry<LocalNotificationTypes>.Get<CancelLocalNotificationSignal>().AddListener(cancel);
			SignalRegistry.Get<SchedulePvEEnergyLocalNotificationSignal>().AddListener(scheduled);
			SignalRegistry.Get<CancelAllLocalNotificationsSignal>().AddListener(cancelAll);
			try
			{
				// At 10 energy the full-energy notification is scheduled once and not cancelled;
				// at 30 it is cancelled.
				ClientFixture.Cheat(CheatCommands.SetEnergy, "PvE 10");
				Assert.Equal(1, energyScheduled);
				Assert.DoesNotContain(LocalNotificationTypes.PvEEnergyFull, cancelled);
				ClientFixture.Cheat(CheatCommands.SetEnergy, "PvE 30");
				Assert.Contains(LocalNotificationTypes.PvEEnergyFull, cancelled);

				// No chest is unlocking: its reminder is cancelled.
				bool chestsUpdated = false;
				Action chests = () => chestsUpdated = true;
				SignalRegistry.Get<OnChestModelUpdatedSignal>().AddListener(chests);
				// Asks for the chest inventory; once the chest model is updated, the chest
				// reminder has been cancelled.
				SignalRegistry.Get<GetChestInventoryDataSignal>().Dispatch();
				ClientFixture.RunUntil(() => chestsUpdated);
				SignalRegistry.Get<OnChestModelUpdatedSignal>().RemoveListener(chests);
				Assert.Contains(LocalNotificationTypes.CurrentChest, cancelled);

				ServiceRegistry.Get<SettingsService>().SetNotificationsSetting(false);
				Assert.Equal(1, allCancelled);
			}
			finally
			{
				SignalRegistry<LocalNotificationTypes>.Get<CancelLocalNotificationSignal>().RemoveListener(cancel);
				SignalRegistry.Get<SchedulePvEEnergyLocalNotificationSignal>().RemoveListener(scheduled);
				SignalRegistry.Get<CancelAllLocalNotificationsSignal>().RemoveListener(cancelAll);
				// The stored notification setting is deleted and energy set back to full.
				ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>().DeleteKey("notificationsSetting");
				ClientFixture.Cheat(CheatCommands.SetEnergy, "PvE 30");
			}
		}

		[Fact]
		public void RatingShowsWhenAllowedAndDailyQuestsAreCollectedIsPostponedAndEndsWhenRated()
		{
			var rating = ServiceRegistry.Get<RatingConditionsService>();
			var quests = ModelRegistry.Get<QuestModel>();
			var storage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
			// A daily quest used only by this test, removed from the model in finally.
			var openQuest = new QuestProto { QuestId = 9001, Type = QuestTypes.Daily, State = QuestStates.Started, Progress = 0 };
			try
			{
				client.ReloadPlayer(data => data.IsRatingEnabled = true);
				// As the quest log reply sets it: the daily quests refresh in half a day.
				quests.DailyQuestRefreshTimestamp = DateTimeOffset.UtcNow.AddHours(12).ToUnixTimeSeconds();

				quests.AddOrUpdateQuest(openQuest);
				// While the daily quest is only started, rating is not allowed; once it is
				// collected, it is.
				Assert.False(rating.CanShowRating());
				openQuest.State = QuestStates.Collected;
				quests.AddOrUpdateQuest(openQuest);
				Assert.True(rating.CanShowRating());

				// The postpone stores "nextRatingTimeStamp"; deleting that key allows rating
				// again.
				SignalRegistry.Get<UpdateLastRatingPostponeSignal>().Dispatch();
				Assert.False(rating.CanShowRating());
				storage.DeleteKey("nextRatingTimeStamp");
				Assert.True(rating.CanShowRating());

				bool rated = false;
				Action answered = () => rated = true;
				SignalRegistry.Get<GameRatedResponseSignal>().AddListener(answered);
				SignalRegistry.Get<SetGameRatedRequestSignal>().Dispatch();
				ClientFixture.RunUntil(() => rated);
				SignalRegistry.Get<GameRatedResponseSignal>().RemoveListener(answered);
				// After the server's answer the client no longer allows rating and the server
				// player's flag is off.
				Assert.False(rating.CanShowRating());
				Assert.False(client.ServerPlayer.IsRatingEnabled);
			}
			finally
			{
				quests.Remove(openQuest);
				// The quest and the postpone key are removed so later tests start without them.
				storage.DeleteKey("nextRatingTimeStamp");
			}
		}

		[Fact]
		public void FacebookConnectSwitchesTheAccountToFacebookAndLogOutBackToEMail()
		{
			var facebook = ExternalDependenciesRegistry.Get<IFacebookProvider>();
			// The seed gives the player at least eight friends.
			Assert.True(ServiceRegistry.Get<FriendService>().AllFriends().Count >= 8);

			// Connecting before the Facebook log-in: the sign-in server refuses, the player is told.
			PopupDataVO popup = RunUntilPopup(() => SignalRegistry.Get<FacebookConnectSignal>().Dispatch());
			Assert.Equal("error_facebook_connect_failed", popup.Text);
			Assert.Equal(AuthServiceTypes.EmailPassword, ModelRegistry.Get<AccountModel>().AccountVO.AuthServiceType);

			int logins = 0;
			Action loggedIn = () => logins++;
			PopupDataVO error = null;
			Action<PopupDataVO> shown = vo => error = vo;
			SignalRegistry.Get<LoginSuccessfulSignal>().AddListener(loggedIn);
			try
			{
				// After the provider log-in, connecting logs the client in again; frames run until
				// it is back on the home screen.
				SignalRegistry.Get<FacebookLoginSignal>().Dispatch();
				Assert.True(facebook.IsLoggedIn);
				SignalRegistry.Get<FacebookConnectSignal>().Dispatch();
				RunUntilBackIn(ApplicationStates.Meta, () => logins);
				Assert.Equal(AuthServiceTypes.Facebook, ModelRegistry.Get<AccountModel>().AccountVO.AuthServiceType);
				// The server account, found by the account's e-mail, stores the provider's access
				// token.
				Assert.Equal(facebook.GetAccessToken(), client.Server.FindByEmail(ModelRegistry.Get<AccountModel>().AccountVO.Email).FacebookToken);
			}
			finally
			{
				// A request still waiting when the player logs out ends with the old connection.
				logins = 0;
				// Any popup during log-out is caught, and none may appear.
				SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().AddListener(shown);
				// Sent just before log-out so it is still waiting when the connection changes.
				SignalRegistry.Get<PlayerDataRequestSignal>().Dispatch();
				SignalRegistry.Get<FacebookLogoutSignal>().Dispatch();
				RunUntilBackIn(ApplicationStates.Meta, () => logins);
				SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().RemoveListener(shown);
				SignalRegistry.Get<LoginSuccessfulSignal>().RemoveListener(loggedIn);
			}
			Assert.Null(error);
			Assert.False(facebook.IsLoggedIn);
			Assert.Equal(AuthServiceTypes.EmailPassword, ModelRegistry.Get<AccountModel>().AccountVO.AuthServiceType);
		}

		[Fact]
		public void TrackingKeepsLoginRoundTripAndFrameStatisticsAndHandsOnTheFunnel()
		{
			// Start-up has recorded a login time above zero and a non-empty round trip time.
			Assert.True(ModelRegistry.Get<LoginStatsModel>().LoginTimeInMs > 0);
			Assert.NotEqual("", ModelRegistry.Get<RoundTripStatsModel>().GetRoundTime());

			// Pausing and resuming logs the background and foreground funnel steps; frames run
			// until the foreground one is there.
			EngineLoop.Pause(true);
			EngineLoop.Pause(false);
			ClientFixture.RunUntil(() => Funnel("APP_GOES_FOREGROUND"));
			Assert.True(Funnel("APP_GOES_BACKGROUND"));

			// The frames of a state the engine tracks are reported from ten seconds on.
			var performance = ServiceRegistry.Get<PerformanceTrackingService>();
			// Counts logged performance reports.
			Func<int> reports = () => logged.Count(message => message.StartsWith("Tracked performance"));
			int before = reports();
			// A 1 second tracking gives no report; 8 frames of 2.5 seconds make 20 seconds, which
			// gives exactly one.
			performance.StartTracking("Short");
			EngineLoop.Frame(1f);
			performance.StopTracking("Short");
			Assert.Equal(before, reports());
			performance.StartTracking("Long");
			for (int i = 0; i < 8; i++)
			{
				EngineLoop.Frame(2.5f);
			}
			performance.StopTracking("Long");
			Assert.Equal(before + 1, reports());
		}

		[Fact]
		public void ARequiredStageAboveTheLoadedOneIsFetchedStageByStageAndToldToTheServer()
		{
			var content = ModelRegistry.Get<ContentModel>();
			var downloads = new List<string>();
			// Records each tracked download as the stage name plus " start" or " end".
			Action<ContentStage, bool> tracked = (stage, finished) => downloads.Add(stage + (finished ? " end" : " start"));
			SignalRegistry<ContentStage, bool>.Get<TrackClientFunnelDownloadSignal>().AddListener(tracked);
			// The seed's tutorial bundle, raised to version 2 below so that it has to be fetched,
			// and set back to 1 in finally.
			Bundle tutorialBundle = client.Server.Seed.Bundles.Single(bundle => bundle.Name == "tutorial");
			try
			{
				// A device with the initial content only, a new version of an early bundle on the
				// content server, and a player who reaches the early stage.
				content.LoadedContentStage = content.LastDownloadedStage = ContentStage.INITIAL;
				ModelRegistry.Get<InitializationStateModel>().ContentUpdateIsRequired = true;
				tutorialBundle.Version = 2;
				// The required stage is sent to the server; frames run until the server player
				// stores it.
				SignalRegistry<ContentStage>.Get<SetRequiredContentStageSignal>().Dispatch(ContentStage.EARLY);
				ClientFixture.RunUntil(() => client.ServerPlayer.Player.StageInfo == StageInfos.EarlyStage);

				SignalRegistry.Get<PrepareAllContentSignal>().Dispatch();
				// A second start while the download runs is ignored.
				SignalRegistry.Get<UpdateContentStartSignal>().Dispatch();
				// Done once everything is loaded and no pre-download is running.
				ClientFixture.RunUntil(() => content.LoadedContentStage == ContentStage.EVERYTHING && !content.IsPreDownloading);

				// Each stage is started and finished before the next one starts.
				Assert.Equal(new[] { "EarlyGame start", "EarlyGame end", "MidGame start", "MidGame end", "Everything start", "Everything end" }, downloads);
				string contentPath = ExternalDependenciesRegistry.Get<IPathProvider>().ContentPath;
				// The local ready content holds the tutorial bundle at version 2.
				Assert.Contains(ContentDownloader.GetLocalReadyContent(contentPath), bundle => bundle.Name == "tutorial" && bundle.Version == 2);
			}
			finally
			{
				SignalRegistry<ContentStage, bool>.Get<TrackClientFunnelDownloadSignal>().RemoveListener(tracked);
				tutorialBundle.Version = 1;
				// The server is set back to requiring all content.
				SignalRegistry<ContentStage>.Get<SetRequiredContentStageSignal>().Dispatch(ContentStage.EVERYTHING);
				ClientFixture.RunUntil(() => client.ServerPlayer.Player.StageInfo == StageInfos.Everything);
			}
		}

		[Fact]
		public void ANewPlayerRunsTheTutorialFromTheHomeScreenThroughABattleToTheServerAndTheCheatFinishesIt()
		{
			var tutorial = ModelRegistry.Get<TutorialModel>();
			var storage = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
			var tutorialBattles = ServiceRegistry.Get<TutorialConfigurationService>();
			// Reads the current step of the initial tutorial.
			Func<int> step = () => tutorial.GetTutorialStepData(TutorialGroups.InitialTutorial).CurrentStep;
			try
			{
				// A new player: not finished in the server's data, at the first step on the device.
				client.ReloadPlayer(data => data.Player.TutorialFinished = false);
				// The step is stored under "tutorial_InitialTutorial_step"; the default of -1
				// makes a missing key fail.
				SignalRegistry<TutorialGroups, int>.Get<SetTutorialStepSignal>().Dispatch(TutorialGroups.InitialTutorial, 0);
				Assert.False(tutorial.IsTutorialFinished(TutorialGroups.InitialTutorial));
				Assert.Equal(0, storage.GetInt("tutorial_InitialTutorial_step", -1));

				// No tutorial battle is left: the battle start from the home screen stops there.
				while (tutorialBattles.HasNextTutorialBattle())
				{
					tutorialBattles.FinishTutorialBattle();
				}
				IPvEBattleEntity battleBefore = ModelRegistry.Get<PvEBattleModel>().CurrentBattle;
				// Opening the scene moves the tutorial to step 1 without changing the current PvE
				// battle, and logs the tutorial start funnel step.
				SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>().Dispatch(SceneNames.GiantsKeep, new TransitionContext(false));
				ClientFixture.RunUntil(() => step() == 1);
				Assert.Same(battleBefore, ModelRegistry.Get<PvEBattleModel>().CurrentBattle);
				Assert.True(Funnel("TUTORIAL_START"));

				StartBattle();
				// The battle moves it to step 2; leaving the battle finishes it on both sides,
				// with step 3 stored on the device.
				ClientFixture.RunUntil(() => step() == 2);
				LeaveBattle();
				ClientFixture.RunUntil(() => client.ServerPlayer.Player.TutorialFinished && tutorial.IsTutorialFinished(TutorialGroups.InitialTutorial));
				Assert.Equal(3, storage.GetInt("tutorial_InitialTutorial_step"));
				ClientFixture.RunUntil(() => ServiceRegistry.Get<PlayerService>().GetCurrentPlayer().TutorialFinished);

				// The cheat finishes it on both sides and keeps all content required.
				lock (client.Server)
				{
					// Changed while holding the same lock as any code that locks on the server
					// object.
					client.ServerPlayer.Player.TutorialFinished = false;
				}
				// Back to step 1, then the cheat: the device counts the tutorial as finished at
				// once, the server after frames, and the required stage stays Everything.
				SignalRegistry<TutorialGroups, int>.Get<SetTutorialStepSignal>().Dispatch(TutorialGroups.InitialTutorial, 1);
				SignalRegistry<TutorialGroups>.Get<FinishTutorialCheatSignal>().Dispatch(TutorialGroups.InitialTutorial);
				Assert.True(tutorial.IsTutorialFinished(TutorialGroups.InitialTutorial));
				ClientFixture.RunUntil(() => client.ServerPlayer.Player.TutorialFinished);
				Assert.Equal(StageInfos.Everything, client.ServerPlayer.Player.StageInfo);
			}
			finally
			{
				// The seed player again has the tutorial finished.
				client.ReloadPlayer(data => data.Player.TutorialFinished = true);
			}
		}

		[Fact]
		public void ServerCheatsChangeThePlayerAndRefusedParametersShowTheError()
		{
			var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
			var hero = ServiceRegistry.Get<HeroService>();
			int hard = player.CurrencyHard;
			try
			{
				ClientFixture.Cheat(CheatCommands.AddCurrency, "Hard 100");
				Assert.Equal(hard + 100, player.CurrencyHard);
				Assert.Equal(hard + 100, client.ServerPlayer.Player.CurrencyHard);
				ClientFixture.Cheat(CheatCommands.SetEnergy, "PvP 2");
				Assert.Equal(2, player.PvpEnergyVO.Amount);
				// Sets hero 3 to level 4.
				ClientFixture.Cheat(CheatCommands.SetHeroLevel, "3 4");
				Assert.Equal(4, hero.GetPlayerHeroes(player.Id)[3].Level);

				// An unknown currency name and an unknown hero each return their error text.
				Assert.Equal("InvalidParameters", ClientFixture.Cheat(CheatCommands.AddCurrency, "Gold 5"));
				Assert.Equal("NoHero", ClientFixture.Cheat(CheatCommands.SetHeroLevel, "99 4"));

				// The client's own cheats: an application state, and network state changes ignored.
				SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateCheatSignal>().Dispatch(ApplicationStates.Test);
				Assert.Equal(ApplicationStates.Test, State);
				SignalRegistry.Get<DisableNetworkConnectionStatusCheckCheatSignal>().Dispatch();
				Assert.True(ModelRegistry.Get<NetworkConnectionStateCommandMappingModel>().IgnoreNetworkConnectionStateUpdates);
			}
			finally
			{
				// The client cheats are undone first, then hard currency, PvP energy and hero 3's
				// level are set back to their starting values.
				ModelRegistry.Get<NetworkConnectionStateCommandMappingModel>().IgnoreNetworkConnectionStateUpdates = false;
				SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateCheatSignal>().Dispatch(ApplicationStates.Meta);
				ClientFixture.Cheat(CheatCommands.SetCurrency, "Hard " + hard);
				ClientFixture.Cheat(CheatCommands.SetEnergy, "PvP 5");
				ClientFixture.Cheat(CheatCommands.SetHeroLevel, "3 1");
			}
		}

		/// <summary>
		/// Takes the game server away until the client shows its connection popup, brings it back,
		/// answers the popup as the player does and runs frames until the client is logged in again
		/// and back in the state; the popup's text.
		/// </summary>
		private string LoseTheServerAndAnswer(ApplicationStates backIn)
		{
			// Counts logins from zero, so RunUntilBackIn waits for a new one.
			int logins = 0;
			Action loggedIn = () => logins++;
			SignalRegistry.Get<LoginSuccessfulSignal>().AddListener(loggedIn);
			try
			{
				PopupDataVO popup;
				// The inner finally brings the server back even if the assertions fail.
				try
				{
					popup = RunUntilPopup(() => client.SetServerGone(true));
					Assert.Equal(NetworkConnectionStates.Disconnected, ModelRegistry.Get<NetworkConnectionStateModel>().ConnectionState);
					// No login takes place while the server is away.
					Assert.Equal(0, logins);
				}
				finally
				{
					client.SetServerGone(false);
				}

				// The popup's action is run as the player's answer only after the server is back.
				popup.Action();
				RunUntilBackIn(backIn, () => logins);
				return popup.Text;
			}
			finally
			{
				SignalRegistry.Get<LoginSuccessfulSignal>().RemoveListener(loggedIn);
			}
		}

		[Fact]
		public void ServerGoneDuringStartUpIsRetriedOnceThenThePopupsAnswerStartsAgain()
		{
			// The client still loading, as at its first start.
			var appState = ModelRegistry.Get<ApplicationStateModel>();
			// State and previous state as at a first start.
			appState.ApplicationState = ApplicationStates.Initialization;
			appState.PrevApplicationState = ApplicationStates.Unknown;
			// Counts logged messages ending in " Server Reconnect Failed"; exactly one more must
			// appear.
			Func<int> failedRetries = () => logged.Count(message => message.EndsWith(" Server Reconnect Failed"));
			int before = failedRetries();

			Assert.Equal("error_serverconnection_message", LoseTheServerAndAnswer(ApplicationStates.Meta));
			Assert.Equal(before + 1, failedRetries());
		}

		[Fact]
		public void ServerGoneOnTheHomeScreenShowsThePopupAndItsAnswerReconnects()
		{
			// On the home screen the popup's answer reconnects and the client returns to the meta
			// state.
			Assert.Equal("error_serverconnection_message", LoseTheServerAndAnswer(ApplicationStates.Meta));
		}

		[Fact]
		public void ServerGoneInABattleShowsThePopupAndItsAnswerReturnsToTheFight()
		{
			// The server is lost during a fight, and the client must return to the fight; finally
			// leaves the battle.
			StartBattle();
			try
			{
				Assert.Equal("error_serverconnection_message", LoseTheServerAndAnswer(ApplicationStates.Fight));
			}
			finally
			{
				LeaveBattle();
			}
		}
	}
}
