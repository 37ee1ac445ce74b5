/*
 * Drives the client's collection jobs (renaming, energy, favourites, hero upgrades, teams and
 * runes) against the shared server and checks that the client's models and the server's player
 * data agree afterwards. Each test dispatches the signal a screen would send, runs frames through
 * Await until NetworkRequestSucceededSignal reports that command's reply, and answers message
 * boxes as their Ok button would. WithPopups records the message boxes and popups opened
 * meanwhile, so error replies are checked by their text. Every test restores the server data and
 * client state it changed in a finally block, because later tests use the same player.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.MetaLoop.TeamSelection;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.UI;
using RiftWorlds.Server;
using Xunit;

namespace RiftWorlds.Tests
{
	/// <summary>
	/// The player's collection jobs, each started by the signal its screen sends, with message boxes
	/// answered the way the player's button does.
	/// </summary>
	[Collection("client")]
	public class CollectionTests
	{
		private readonly ClientFixture client;
		/// <summary>
		/// xUnit makes a new instance of the class per test, so these lists start empty in each
		/// test; the tests answer the last box recorded.
		/// </summary>
		private readonly List<MessageBoxContext> messageBoxes = new List<MessageBoxContext>();
		/// <summary>
		/// Filled by ShowPopupSignal; AwaitErrorPopup compares the count before and after and reads
		/// the last entry.
		/// </summary>
		private readonly List<PopupDataVO> popups = new List<PopupDataVO>();

		public CollectionTests(ClientFixture client)
		{
			this.client = client;
		}

		/// <summary>
		/// Looked up anew on each access, so each assertion reads what the service returns at that
		/// moment.
		/// </summary>
		private static PlayerVO Player => ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();

		/// <summary>
		/// Null once the hero has left the current player's collection, which the upgrade test
		/// checks for the food heroes.
		/// </summary>
		private static HeroVO Hero(long id) => ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(id);

		/// <summary>
		/// Only openings that carry a MessageBoxContext are kept; other contexts sent through
		/// OpenPopupSignal are ignored.
		/// </summary>
		private void OnMessageBox(PopupNames name, TransitionContext context)
		{
			if (context is MessageBoxContext box)
			{
				messageBoxes.Add(box);
			}
		}

		/// <summary>
		/// Runs the job with the message boxes and popups it opens recorded; stops listening after.
		/// </summary>
		private void WithPopups(Action job)
		{
			// Both listeners are removed in finally even when an assertion throws, since the
			// registries are static and a listener left behind would keep filling this instance's
			// lists.
			SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().AddListener(OnMessageBox);
			SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().AddListener(popups.Add);
			try
			{
				job();
			}
			finally
			{
				SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().RemoveListener(OnMessageBox);
				SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().RemoveListener(popups.Add);
			}
		}

		/// <summary>
		/// Dispatches and runs frames until the client has handled the server's reply to the command.
		/// </summary>
		private static void Await(GameCommands command, Action dispatch)
		{
			bool done = false;
			// The |= keeps done true once the awaited command has succeeded, even if replies to
			// other commands are reported in the same or later frames.
			Action<int> onReply = id => done |= id == (int)command;
			var succeeded = SignalRegistry<int>.Get<NetworkRequestSucceededSignal>();
			succeeded.AddListener(onReply);
			try
			{
				// Listening starts before the dispatch, so a reply handled in any frame after it
				// is counted.
				dispatch();
				ClientFixture.RunUntil(() => done);
			}
			finally
			{
				succeeded.RemoveListener(onReply);
			}
		}

		private void AwaitErrorPopup(string error, Action dispatch)
		{
			// Counting first means only a popup shown after the dispatch ends the wait: with 2
			// popups recorded, the wait ends at the third.
			int shown = popups.Count;
			dispatch();
			ClientFixture.RunUntil(() => popups.Count > shown);
			// The popup text is the server's error name after error_, e.g. error_InvalidHero.
			Assert.Equal("error_" + error, popups.Last().Text);
		}

		private static void Answer(MessageBoxContext box, string input = null)
		{
			// Calls the box's result action with Ok and the typed input, as its Ok button would;
			// the null default serves boxes that only ask for confirmation.
			box.OnResultAction(new MessageBoxResultContext(MessageBoxResultActionTypes.Ok, input));
		}

		private void SetName(string name, Signal nameSet)
		{
			// Opens the name box, which the next line answers through messageBoxes.Last(), so the
			// order of these two calls matters.
			ServiceRegistry.Get<PlayerService>().StartSetPlayerNameFlow(nameSet, false);
			// Awaiting SetPlayerName means the reply, with any player change it carries, is
			// handled before the caller asserts.
			Await(GameCommands.SetPlayerName, () => Answer(messageBoxes.Last(), name));
		}

		[Fact]
		public void NameSetThroughItsFlowReachesClientAndServerWithTheLevelItsXpReachedShownInItsPopupAndATakenNameEndsInTheErrorSignal()
		{
			// This is the server's own player object, so changing it stages server-side values
			// without a request.
			PlayerData data = client.ServerPlayer;
			string name = Player.Name;
			// Another account must hold the name Taken so the last rename is refused; it is
			// registered only if absent, as the server outlives a single test.
			if (client.Server.FindByName("Taken") == null)
			{
				client.Server.Register("taken@example.org", "secret", "Taken");
			}
			var levelUps = new List<int>();
			Action<int, RewardVO> onLevelUp = (level, reward) => levelUps.Add(level);
			bool refused = false;
			Action onRefused = () => refused = true;
			SignalRegistry<int, RewardVO>.Get<PlayerLevelUpSignal>().AddListener(onLevelUp);
			SignalRegistry.Get<SetPlayerNameErrorSignal>().AddListener(onRefused);
			var nameSet = new Signal();
			// Level, XP and both currencies are saved so finally can put the server player back
			// after two level-ups and their rewards.
			var (savedLevel, savedXp, hard, soft) = (data.Player.Level, data.Player.Xp, data.Player.CurrencyHard.Value, data.Player.CurrencySoft.Value);
			// XP gained elsewhere (a battle) reaches level 4; the next player delta takes it.
			data.Player.Xp = 200;

			WithPopups(() =>
			{
				try
				{
					SetName("Renamed", nameSet);
					// XP reads 0 after the level-up and hard currency rises by 10, the reward the
					// popup shows for level 4.
					Assert.Equal(("Renamed", 4, 0, hard + 10), (Player.Name, Player.Level, Player.Xp, Player.CurrencyHard));
					// The level-up popup opens over the screen with the level and its reward.
					Assert.Equal(SceneStates.PlayerLevelUpPopup, GameWindowManager.Instance.GetCurrentSceneState());
					// Found by type, so one such dialog is expected in the scene; the second
					// level-up checks it is the same object.
					var levelUp = UnityEngine.Object.FindObjectOfType<PlayerLevelUpDialog>();
					Assert.Equal("powerup_level 4", levelUp.GetUIComponent<BaseLabel>("UICanvas/LevelBackground/TitleText").Text);
					Assert.Equal("10", Assert.Single(levelUp.GetUIComponent<RewardListController>("UICanvas/Background/RewardsList/Controller").GetComponentsInChildren<ScrollListRewardCellView>()).AmountLabel.Text);
					// Invoking onClick runs its listeners as a press would; the dialog must then
					// be inactive.
					levelUp.GetUIComponent<UnityEngine.UI.Button>("UICanvas/Background/CloseButton").onClick.Invoke();
					Assert.False(levelUp.gameObject.activeSelf);
					Assert.Equal(("Renamed", 4), (data.Player.Name, data.Player.Level.Value));

					// The next level-up reuses the popup, which shows that level's own reward.
					data.Player.Xp = 300;
					// Setting the same name again serves to fetch a player change carrying XP 300,
					// which takes the player to level 5.
					SetName("Renamed", nameSet);
					Assert.Same(levelUp, UnityEngine.Object.FindObjectOfType<PlayerLevelUpDialog>());
					Assert.Equal("500", Assert.Single(levelUp.GetUIComponent<RewardListController>("UICanvas/Background/RewardsList/Controller").GetComponentsInChildren<ScrollListRewardCellView>()).AmountLabel.Text);
					levelUp.GetUIComponent<UnityEngine.UI.Button>("UICanvas/Background/CloseButton").onClick.Invoke();
					// Each listener call recorded one level, so this also checks that no level was
					// reported twice.
					Assert.Equal(new[] { 4, 5 }, levelUps);

					// This time the name belongs to the other account, so the server answers with
					// an error popup and no success.
					ServiceRegistry.Get<PlayerService>().StartSetPlayerNameFlow(nameSet, false);
					AwaitErrorPopup("NotAllowedName", () => Answer(messageBoxes.Last(), "Taken"));
					// Pressing the error popup's button is what must raise
					// SetPlayerNameErrorSignal, checked next.
					popups.Last().Action();
					Assert.True(refused);
					Assert.Equal("Renamed", data.Player.Name);
				}
				finally
				{
					SignalRegistry<int, RewardVO>.Get<PlayerLevelUpSignal>().RemoveListener(onLevelUp);
					SignalRegistry.Get<SetPlayerNameErrorSignal>().RemoveListener(onRefused);
					(data.Player.Level, data.Player.Xp, data.Player.CurrencyHard, data.Player.CurrencySoft) = (savedLevel, savedXp, hard, soft);
					// Puts the start name back through the same flow; its reply carries the
					// restored server values to the client as the XP change above did.
					SetName(name, nameSet);
				}
			});
		}

		[Fact]
		public void PvEEnergyBelowItsLimitRegeneratesOnTheSystemUpdatesAndTheServerCountsTheSamePoints()
		{
			PlayerData data = client.ServerPlayer;
			PlayEnergyProto full = data.Player.PveEnergy;
			IPvEBattleEntity battle = ServiceRegistry.Get<PvEWorldsService>().GetWorld(Worlds.Forest).GetZone(PvEDifficulties.Normal).Battles[0];
			// The next regeneration is due 3 seconds from now in Unix seconds, so the wait below
			// is short.
			int next = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3;
			// One point below the battle's cost, so the battle is only allowed once a point
			// regenerates.
			var energy = new PlayEnergyProto { Type = EnergyTypes.PvEEnergy, Amount = battle.RequiredEnergy - 1, Limit = 30, TimestampNextRegen = next };
			try
			{
				// Changes the server's player, then reloads the client from it; energy stays the
				// server's object, so its later values are read directly.
				client.ReloadPlayer(player => player.Player.PveEnergy = energy);
				Assert.Equal(battle.RequiredEnergy - 1, Player.PveEnergyVO.Amount);
				// One point every 900 seconds: the point due in 3 seconds is added.
				ClientFixture.RunUntil(() => Player.PveEnergyVO.Amount == battle.RequiredEnergy);
				Assert.Equal(next + 900, Player.PveEnergyVO.TimestampNextRegen);

				// The server counts the same point, so it takes the battle the client allows.
				SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(battle);
				SignalRegistry<int>.Get<StartPvEBattleSignal>().Dispatch(1);
				// Waiting for the Drop phase lets the server's reply to the battle start be
				// handled before energy is compared.
				ClientFixture.RunUntil(() => ModelRegistry.Get<BattleModel>().Phase == BattlePhases.Drop);
				// energy is the server's object, so its Amount of 0 shows the server spent the
				// same points the client counted, and both sides agree on the next regeneration.
				Assert.Equal((0, 0, next + 900), (Player.PveEnergyVO.Amount, energy.Amount, energy.TimestampNextRegen));
			}
			finally
			{
				// Leaves the battle before the original energy is put back and reloaded.
				SignalRegistry.Get<QuitPvEBattleSignal>().Dispatch();
				client.ReloadPlayer(player => player.Player.PveEnergy = full);
			}
		}

		[Fact]
		public void FavouriteSentAsTheHeroDetailsSendItIsSetOnBothSidesAndStatsAddRunesAndTheirSetBonus()
		{
			// The server's hero 3, read after the request to see the server side change.
			HeroProto serverHero = client.ServerPlayer.Heroes.Single(h => h.HeroId == 3);
			var setFavourite = SignalRegistry<long, bool>.Get<HeroSetFavoriteRequestSignal>();
			WithPopups(() =>
			{
				try
				{
					// Toggles from the current value; the assertions below expect it to start
					// false, and finally sets it false again.
					Await(GameCommands.SetHeroAsFavorite, () => setFavourite.Dispatch(3, !Hero(3).Favorite));
					Assert.True(Hero(3).Favorite);
					Assert.True(serverHero.Favorite);
					// Hero 99 is not the player's, so the server refuses with InvalidHero shown in
					// an error popup.
					AwaitErrorPopup("InvalidHero", () => setFavourite.Dispatch(99, true));
				}
				finally
				{
					Await(GameCommands.SetHeroAsFavorite, () => setFavourite.Dispatch(3, false));
				}
			});

			// Hero 5: an archer of 1 star and level 2 (modifier 1.1) with two runes of the attack set.
			HeroStatsVO stats = ServiceRegistry.Get<HeroStatsService>().GetHeroStats(5);
			// 60 * 1.1 = 66, plus the flat 15, plus 66 * 0.2 = 13.2 gives 94.2, compared to three
			// decimals; the 15 and the 20% are what the runes and their set bonus add.
			Assert.Equal(60 * 1.1f + 15 + 60 * 1.1f * 0.2f, stats.AttackDamage, 3);
			// 500 * 1.1 = 550, plus 40 gives 590.
			Assert.Equal(500 * 1.1f + 40, stats.HitPoints, 3);
			Assert.Equal(0.15f, stats.CriticalChance, 3);
			InternalList<HeroVO> heroes = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroCollection();
			// Sorting by equipped runes must put hero 5, which holds the two runes, first; sorting
			// by strength must put a 2-star hero first.
			Assert.Equal(5, ServiceRegistry.Get<HeroSortService>().SortHeroes(SortModes.EquippedRunes, heroes, true)[0].Id);
			Assert.Equal(2, ServiceRegistry.Get<HeroSortService>().SortHeroes(SortModes.Strength, heroes, true)[0].StarValue);
		}

		[Fact]
		public void PowerUpAndEvolutionTakeTheForecastLevelAndCostAndUseUpTheFoodHeroes()
		{
			PlayerData data = client.ServerPlayer;
			long playerId = Player.Id;
			// Two food heroes of 1 star in no team: an ice healer and a forest knight.
			data.Heroes.Add(new HeroProto { HeroId = 6, PlayerId = playerId, ConfigId = 3, Level = 1, StarValue = 1, Xp = 0, Favorite = false });
			data.Heroes.Add(new HeroProto { HeroId = 7, PlayerId = playerId, ConfigId = 1, Level = 1, StarValue = 1, Xp = 0, Favorite = false });
			data.Player.HeroIds.AddRange(new long[] { 6, 7 });
			// This request loads only the two new heroes into the client.
			Await(GameCommands.GetHeroData, () => SignalRegistry<InternalList<long>>.Get<HeroDataRequestSignal>().Dispatch(new InternalList<long> { 6, 7 }));
			// Heroes 2 and 3 are upgraded below; each object is kept with its level, XP and stars
			// so finally can put them back.
			var saved = data.Heroes.Where(h => h.HeroId == 2 || h.HeroId == 3).Select(h => (h, h.Level, h.Xp, h.StarValue)).ToList();
			HeroProgressionModel upgrade = ModelRegistry.Get<HeroProgressionModel>();
			HeroProgressionService progression = ServiceRegistry.Get<HeroProgressionService>();
			// perform reads upgradeCommand when it runs, so changing it before the evolution makes
			// the same lambda await EvolveHero.
			GameCommands upgradeCommand = GameCommands.PowerUpHero;
			Action perform = () => Await(upgradeCommand, () =>
			{
				SignalRegistry.Get<PerformHeroUpgradeSignal>().Dispatch();
				// The upgrade opens a confirmation box; answering it Ok sends the request.
				Answer(messageBoxes.Last());
			});

			WithPopups(() =>
			{
				try
				{
					SignalRegistry<long>.Get<SetUpgradeHeroSignal>().Dispatch(3);
					// Hero 1 is in a team, so it is refused with the herointeam message and left
					// out of the food slots.
					SignalRegistry<long, int>.Get<AddFoodHeroSignal>().Dispatch(1, -1);
					Assert.Equal("heroupgrade_herointeam", messageBoxes.Last().MessageLoca.LocaKeys[0]);
					SignalRegistry<long, int>.Get<AddFoodHeroSignal>().Dispatch(6, -1);
					// Five food slots, the empty ones holding -1; hero 6 took the first.
					Assert.Equal(new long[] { 6, -1, -1, -1, -1 }, upgrade.FoodHeroes);

					// The ice healer gives 30 XP and half again from the same world: 45, 20 of them
					// for level 2.
					var forecast = progression.GetCurrentPowerUpForecast();
					int soft = Player.CurrencySoft;
					// Of the 45 XP, 20 reach level 2, leaving 25 into level 2, at a cost of 100
					// soft currency.
					Assert.Equal((2, 25, 100), (forecast.Level, forecast.CurrentXp, progression.GetCurrentPowerupCost().Currency.SoftCurrencyAmount));
					perform();
					// The same values are checked on the client here and on the server next, so
					// both applied the forecast.
					Assert.Equal((2, 25, soft - 100), (Hero(3).Level, Hero(3).Xp, Player.CurrencySoft));
					Assert.Equal((2, 25, soft - 100), (data.Heroes.Single(h => h.HeroId == 3).Level.Value, data.Heroes.Single(h => h.HeroId == 3).Xp.Value, data.Player.CurrencySoft.Value));
					// The food hero is used up and gone from the client's collection.
					Assert.Null(Hero(6));

					// Hero 2 is at level 3, the highest of 1 star: it evolves with one food hero of 1 star.
					SignalRegistry<long>.Get<SetUpgradeHeroSignal>().Dispatch(2);
					upgradeCommand = GameCommands.EvolveHero;
					SignalRegistry<long, int>.Get<AddFoodHeroSignal>().Dispatch(7, -1);
					// With hero 2 at its star's highest level the upgrade counts as an evolution,
					// which is why upgradeCommand was switched above.
					Assert.True(progression.IsCurrentUpgradeAnEvolution());
					Assert.Equal(500, progression.GetCurrentEvolutionCost().Currency.SoftCurrencyAmount);
					perform();
					// Stars go from 1 to 2, level back to 1, and soft currency is down by 100 +
					// 500 = 600 in all.
					Assert.Equal((2, 1, soft - 600), (Hero(2).StarValue, Hero(2).Level, Player.CurrencySoft));
					Assert.Equal(2, data.Heroes.Single(h => h.HeroId == 2).StarValue);
					Assert.Null(Hero(7));
					// Both food heroes are gone from the server's data as well.
					Assert.DoesNotContain(data.Heroes, h => h.HeroId == 6 || h.HeroId == 7);
				}
				finally
				{
					// The server's heroes as they were, handed to the client by the favourite replies.
					foreach (var (hero, level, xp, star) in saved)
					{
						(hero.Level, hero.Xp, hero.StarValue) = (level, xp, star);
						// Awaited one at a time, so each reply is handled before the next hero's
						// request.
						Await(GameCommands.SetHeroAsFavorite, () => SignalRegistry<long, bool>.Get<HeroSetFavoriteRequestSignal>().Dispatch(hero.HeroId, false));
					}
				}
			});
		}

		[Fact]
		public void TeamChangesAreCommittedAsOneSetupAndATeamWithTwoHeroesOfOneKindIsRefused()
		{
			// Team 2 as the server holds it, read after each commit to compare with the client.
			TeamProto serverTeam = client.ServerPlayer.Teams.Single(t => t.TeamId == 2);
			TeamPendingChangesService pending = ServiceRegistry.Get<TeamPendingChangesService>();
			var assign = SignalRegistry<int, long>.Get<AssignHeroToTeamSignal>();
			var remove = SignalRegistry<int, long>.Get<RemoveHeroFromTeamSignal>();
			// Team changes stay pending in TeamPendingChangesService until CommitTeamChangesSignal
			// sends them as one ChangeTeamSetup request.
			Action commit = () => Await(GameCommands.ChangeTeamSetup, SignalRegistry.Get<CommitTeamChangesSignal>().Dispatch);
			HeroSortService sort = ServiceRegistry.Get<HeroSortService>();
			// The sort direction is saved because the test may switch it, and finally switches it
			// back.
			bool ascending = sort.IsAscending;
			WithPopups(() =>
			{
				try
				{
					// Team 2 is heroes 2 and 1, led by 2; without 2 the strongest left (1) leads,
					// whatever the hero list's sort direction.
					if (!sort.IsAscending)
					{
						sort.SwitchSortingDirection();
					}
					// Adds hero 3 and takes out hero 2; neither change reaches the server until
					// the commit.
					assign.Dispatch(2, 3);
					remove.Dispatch(2, 2);
					commit();
					var team = ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(2);
					Assert.Equal(new long[] { 1, 3 }, team.HeroIds.OrderBy(id => id));
					Assert.Equal(new long[] { 1, 3 }, serverTeam.HeroIds.OrderBy(id => id));
					// Hero 1 leads on both sides after the commit.
					Assert.Equal((1L, 1L), (team.LeaderId, serverTeam.LeaderId.Value));

					// Hero 4 is a healer like hero 3.
					Assert.False(pending.CheckIfHeroCanBeAddedToTeam(2, 4));
					assign.Dispatch(2, 4);
					// The server refuses the setup, and its team stays as committed before,
					// checked next.
					AwaitErrorPopup("InvalidTeamComposition", SignalRegistry.Get<CommitTeamChangesSignal>().Dispatch);
					Assert.Equal(new long[] { 1, 3 }, serverTeam.HeroIds.OrderBy(id => id));
					// Takes hero 4 out of the pending changes again so finally starts from the
					// committed team.
					remove.Dispatch(2, 4);
				}
				finally
				{
					if (sort.IsAscending != ascending)
					{
						sort.SwitchSortingDirection();
					}
					// Restores team 2 to heroes 1 and 2 led by 2: hero 2 back in and made leader,
					// hero 3 out, then one commit.
					assign.Dispatch(2, 2);
					pending.AssignLeaderForTeam(2, 2);
					remove.Dispatch(2, 3);
					commit();
				}
			});
		}

		[Fact]
		public void RuneIsEquippedPoweredUpUnequippedAndSoldAtTheCostsTheClientShowsAndAnOccupiedSlotIsRefused()
		{
			PlayerData data = client.ServerPlayer;
			// The seed's rune 2, copied back into the server's inventory in finally after it has
			// been sold.
			RuneProto seedRune = client.Server.Seed.Player.Runes.Single(r => r.RuneId == 2);
			RuneService runes = ServiceRegistry.Get<RuneService>();
			RunesConfigurationService costs = ServiceRegistry.Get<RunesConfigurationService>();
			int soft = Player.CurrencySoft;
			WithPopups(() =>
			{
				try
				{
					// Rune 2, a cross rune of the life set, goes into hero 5's empty cross slot.
					Await(GameCommands.EquipRune, () => SignalRegistry<long, int>.Get<RuneEquipSignal>().Dispatch(5, 2));
					// Index 1 of EquippedRunes is the cross slot, matching RuneCross on the
					// server.
					Assert.Equal(2, Hero(5).EquippedRunes[1].RuneId);
					// An equipped rune leaves the rune model's inventory, so GetRune returns null.
					Assert.Null(ModelRegistry.Get<RuneModel>().GetRune(2));
					Assert.Equal(2, data.Heroes.Single(h => h.HeroId == 5).RuneSlot.RuneCross.RuneId);
					Assert.Equal(1, ServiceRegistry.Get<HeroRuneService>().GetActiveEquipedRunesSets(Hero(5)).Count);
					// Rune 1 is sent to a slot that already holds rune 3 on the server, so it
					// refuses with InvalidParameters and the slot keeps rune 3.
					AwaitErrorPopup("InvalidParameters", () => SignalRegistry<long, int>.Get<RuneEquipSignal>().Dispatch(5, 1));
					Assert.Equal(3, data.Heroes.Single(h => h.HeroId == 5).RuneSlot.RuneSqure.RuneId);

					// The forecast and cost are read before the request, so the result is compared
					// with what the client showed.
					RuneVO rune = runes.GetRuneFromId(2);
					RuneVO forecast = runes.GetRunePowerUpForecast(rune).Rune;
					int powerUp = costs.GetRunePowerUpCost(rune).Currency.SoftCurrencyAmount;
					Await(GameCommands.PowerUpRune, () => SignalRegistry<int, long, bool>.Get<RunePowerupRequestSignal>().Dispatch(2, 5, false));
					rune = runes.GetRuneFromId(2);
					Assert.Equal((forecast.Level, forecast.PrimaryEffect.EffectValue, soft - powerUp), (rune.Level, rune.PrimaryEffect.EffectValue, Player.CurrencySoft));

					// The unequip cost depends on the rune's stars and is paid in soft currency.
					int unequip = costs.GetRuneUnequipCost(rune.Stars).Currency.SoftCurrencyAmount;
					Await(GameCommands.UnequipRune, () => SignalRegistry<long, int>.Get<RuneUnequipSignal>().Dispatch(5, 2));
					Assert.Null(Hero(5).EquippedRunes[1]);
					Assert.Equal(soft - powerUp - unequip, Player.CurrencySoft);

					// After unequipping, rune 2 is back in the rune model, so its sell price is
					// read from there.
					int price = costs.GetRuneSellCost(ModelRegistry.Get<RuneModel>().GetRune(2)).Currency.SoftCurrencyAmount;
					Await(GameCommands.SellRune, () => SignalRegistry<int, int>.Get<RuneSellSignal>().Dispatch(2, -1));
					Assert.Null(ModelRegistry.Get<RuneModel>().GetRune(2));
					// Start minus the power-up and unequip costs plus the sale price, the same on
					// client and server.
					Assert.Equal((soft - powerUp - unequip + price, soft - powerUp - unequip + price), (Player.CurrencySoft, data.Player.CurrencySoft.Value));
					Assert.DoesNotContain(data.Runes, r => r.RuneId == 2);
				}
				finally
				{
					// The rune back in the server's inventory and the client's rune list reloaded.
					data.Runes.RemoveAll(r => r.RuneId == 2);
					// Serialising and deserialising puts a new rune object with the seed's values
					// on the server instead of the seed's own object.
					data.Runes.Add(RuneProto.Deserialize(seedRune.ToBytes()));
					// Reloads the client's rune inventory so it lists rune 2 again.
					Await(GameCommands.GetRuneInventoryData, SignalRegistry.Get<RuneDataRequestSignal>().Dispatch);
				}
			});
		}
	}
}
