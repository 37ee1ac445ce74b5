/*
 * Integration tests that drive the client's battle flows (PvE, the daily dungeon, PvP matchmaking,
 * the playground and battle settings) the way scenes and the player would: they dispatch signals
 * from SignalRegistry, read state from ModelRegistry and ServiceRegistry, and pump frames with
 * ClientFixture.RunUntil until the awaited state appears. Results are checked on the models, on
 * the commands the client sent (client.Sent) and on the server's data. PlayBattle and Kill are
 * shared: PlayBattle walks a started battle's waves and uses Kill to end each fight. Each test
 * removes its listeners and restores the player data it changed in a finally block, because every
 * test in the class shares one client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Battle;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Assets;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.MetaLoop.TeamSelection;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.RiftWorldsClient;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Helpers.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Grid;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Waves;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Camera.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Playground.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using RiftWorlds.Server;
using UnityEngine;
using Xunit;

namespace RiftWorlds.Tests
{
	/// <summary>
	/// xUnit gives every test in the "client" collection the same ClientFixture instance and does
	/// not run them in parallel, so state left by one test is seen by the next.
	/// </summary>
	[Collection("client")]
	public class BattleTests
	{
		/// <summary>
		/// The shared client; its Sent list, Server, ServerPlayer and ReloadPlayer are used below
		/// to inspect sent commands and to change the player data.
		/// </summary>
		private readonly ClientFixture client;

		public BattleTests(ClientFixture client)
		{
			this.client = client;
		}

		private static BattleModel Battle
		{
			// Looked up in ModelRegistry on every access, so assertions always read the instance
			// the registry holds at that moment.
			get { return ModelRegistry.Get<BattleModel>(); }
		}

		/// <summary>
		/// Kills the team's heroes through the kill cheat; returns the winner the battle's end
		/// reports, or null while the battle goes on.
		/// </summary>
		private static Teams? Kill(Teams team)
		{
			// Stays null unless BattleEndSignal fires during the kills below.
			Teams? winner = null;
			Action<Teams> ended = t => winner = t;
			SignalRegistry<Teams>.Get<BattleEndSignal>().AddListener(ended);
			// ToList copies the heroes before any kill is dispatched, so the loop does not
			// enumerate the service's own collection while the kills are being handled.
			foreach (var hero in ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<HeroAdapter>(team).ToList())
			{
				SignalRegistry<int>.Get<KillBattleEntityCheatSignal>().Dispatch(hero.InGameId);
			}
			// The winner is read right after the dispatches, with no frames pumped, so only a
			// battle end raised during these calls is reported; removing the listener keeps it
			// from catching a later battle's end.
			SignalRegistry<Teams>.Get<BattleEndSignal>().RemoveListener(ended);
			return winner;
		}

		/// <summary>
		/// Plays the started battle's waves until the team loses all its heroes or all waves are won,
		/// the way the battle scene and the player do: the scene builds the grid and brings each wave,
		/// the player auto-drops the team and presses fight, the kill cheat ends the fight; at the end
		/// the scene confirms the battle's end.
		/// </summary>
		private static Teams PlayBattle(Teams loser)
		{
			// Starting a battle goes through the server, so frames are pumped until the drop phase
			// begins.
			ClientFixture.RunUntil(() => Battle.Phase == BattlePhases.Drop);
			// The grid is built once per battle, before the first wave.
			SignalRegistry.Get<BuildGridSignal>().Dispatch();
			// Has no exit condition; it ends only when a kill reports a winner.
			for (int wave = 1; ; wave++)
			{
				SignalRegistry.Get<PrepareForWaveSignal>().Dispatch();
				// The team is placed only in the first wave; the assertion checks that auto-drop
				// spawned one hero for each hero id of the player's current team.
				if (wave == 1)
				{
					SignalRegistry<Teams>.Get<AutoDropHeroesSignal>().Dispatch(Teams.Team1);
					Assert.Equal(ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(Battle.PlayerTeamId).HeroIds.Count, ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroesCount(Teams.Team1));
				}
				SignalRegistry.Get<BattleStartSuccessSignal>().Dispatch();
				// With loser Team1 the player's heroes all die and Team2 is returned in wave 1;
				// with loser Team2 a wave whose enemies die without ending the battle gives null,
				// and the loop waits for the next wave's drop phase.
				Teams? winner = Kill(loser);
				if (winner != null)
				{
					// Confirms the end as the battle scene would, with the winner Kill reported.
					SignalRegistry<Teams>.Get<BattleEndSuccessSignal>().Dispatch(winner.Value);
					return winner.Value;
				}
				ClientFixture.RunUntil(() => Battle.Phase == BattlePhases.Drop);
			}
		}

		[Fact]
		public void PvEBattleLostPaysNothingAndWonUnlocksTheNextAndPaysItsReward()
		{
			PvEProgressService progress = ServiceRegistry.Get<PvEProgressService>();
			// The third battle of the Forest Normal zone; its Next battle is checked for
			// unlocking.
			IPvEBattleEntity battle = ServiceRegistry.Get<PvEWorldsService>().GetWorld(Worlds.Forest).GetZone(PvEDifficulties.Normal).Battles[2];
			var results = new List<PvEResultScreenContext>();
			Action<SceneNames, TransitionContext> opened = (scene, context) =>
			{
				// Only scene openings that carry a result screen dialog are collected, one per
				// finished battle.
				if (context is GoToDialogContext { TransitionContext: PvEResultScreenContext result }) results.Add(result);
			};
			SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>().AddListener(opened);
			// Energy is filled first so the start is not refused, and the baselines below are read
			// after the fill.
			FillPvEEnergy();
			var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
			int soft = player.CurrencySoft, energy = player.PveEnergyVO.Amount;
			try
			{
				SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(battle);
				SignalRegistry<int>.Get<StartPvEBattleSignal>().Dispatch(1);
				Assert.Equal(Teams.Team2, PlayBattle(Teams.Team1));
				ClientFixture.RunUntil(() => results.Count == 1);
				Assert.False(results[0].HasPlayerWon);
				// The team was auto-dropped, and the battle log sent with the result says so.
				Assert.Equal(AutoPlaceTypes.Auto, FinishPvEBattleRequest.Deserialize(client.Sent.Last(c => c.CommandID == (int)GameCommands.FinishPvEBattle).Payload).BattleLog.AutoPlaceType);
				// A loss pays no soft currency, but the battle's RequiredEnergy, taken at start,
				// stays spent.
				Assert.Equal(soft, player.CurrencySoft);
				Assert.Equal(energy - battle.RequiredEnergy, player.PveEnergyVO.Amount);
				Assert.Equal(PvEBattleProgress.Locked, progress.GetBattleProgressByBattleId(battle.Next.Id));

				// Restarts the same battle; the win then pays 150 on top of the unchanged baseline
				// and unlocks the next battle.
				SignalRegistry.Get<RestartPvEBattleSignal>().Dispatch();
				Assert.Equal(Teams.Team1, PlayBattle(Teams.Team2));
				ClientFixture.RunUntil(() => results.Count == 2);
				Assert.True(results[1].HasPlayerWon);
				Assert.Equal(150, results[1].Reward.SoftCurrency);
				Assert.Equal(soft + 150, player.CurrencySoft);
				Assert.Equal(PvEBattleProgress.Won, progress.GetBattleProgressByBattleId(battle.Id));
				Assert.Equal(PvEBattleProgress.Unlocked, progress.GetBattleProgressByBattleId(battle.Next.Id));

				// The next battle of the zone opens its battle selection; started from there, it is quit.
				TransitionContext selection = null;
				// The listener is attached only around the dispatch, so the dialog must be opened
				// within that call.
				Action<DialogNames, TransitionContext> dialog = (name, context) => selection = context;
				SignalRegistry<DialogNames, TransitionContext>.Get<OpenDialogSignal>().AddListener(dialog);
				SignalRegistry.Get<StartNextPvEBattleSignal>().Dispatch();
				SignalRegistry<DialogNames, TransitionContext>.Get<OpenDialogSignal>().RemoveListener(dialog);
				Assert.Equal(battle.Next.Id, ((BattleSetupContext)selection).Battle.Id);
				// Starts the battle chosen in that selection; quitting in the drop phase must
				// clear the battle phase and return the application to Meta.
				SignalRegistry<int>.Get<StartPvEBattleSignal>().Dispatch(1);
				ClientFixture.RunUntil(() => Battle.Phase == BattlePhases.Drop);
				SignalRegistry.Get<QuitPvEBattleSignal>().Dispatch();
				Assert.Equal(BattlePhases.None, Battle.Phase);
				Assert.Equal(ApplicationStates.Meta, ModelRegistry.Get<ApplicationStateModel>().ApplicationState);
			}
			finally
			{
				// Runs even when an assertion fails, so the listener never leaks into later tests.
				SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>().RemoveListener(opened);
			}
		}

		/// <summary>
		/// Other tests start battles too: a test that needs energy starts with full energy.
		/// </summary>
		private void FillPvEEnergy()
		{
			// Sets the energy to its limit in the player data the client reloads.
			client.ReloadPlayer(data => data.Player.PveEnergy.Amount = data.Player.PveEnergy.Limit);
		}

		[Fact]
		public void PvEBattleStartedWithTooLittleEnergyEndsAtTheShopPromptAndSendsNothing()
		{
			// The zone's first battle; the energy is set one below its requirement.
			IPvEBattleEntity battle = ServiceRegistry.Get<PvEWorldsService>().GetWorld(Worlds.Forest).GetZone(PvEDifficulties.Normal).Battles[0];
			int amount = 0;
			ResourceTypes? missing = null;
			Action<ResourceTypes, ShopSources> prompted = (type, source) => missing = type;
			SignalRegistry<ResourceTypes, ShopSources>.Get<ShowNotEnoughCurrencySignal>().AddListener(prompted);
			client.ReloadPlayer(data =>
			{
				// The old amount is kept for the finally block; it stays 0 if this callback never
				// runs.
				amount = data.Player.PveEnergy.Amount;
				data.Player.PveEnergy.Amount = battle.RequiredEnergy - 1;
				// Puts the next regeneration 900 seconds after now, so no regeneration is due
				// while the test runs.
				data.Player.PveEnergy.TimestampNextRegen = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 900;
			});
			try
			{
				int sent = client.Sent.Count;
				SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(battle);
				SignalRegistry<int>.Get<StartPvEBattleSignal>().Dispatch(1);
				// Waits for whichever comes first, a sent command or the shop prompt, so the test
				// cannot hang; the assertions then require that it was the prompt and no
				// StartPvEBattle command went out.
				ClientFixture.RunUntil(() => client.Sent.Count > sent || missing != null);
				Assert.Equal(ResourceTypes.EnergyPvE, missing);
				Assert.Equal(BattlePhases.None, Battle.Phase);
				Assert.DoesNotContain(client.Sent.Skip(sent), command => command.CommandID == (int)GameCommands.StartPvEBattle);
			}
			finally
			{
				SignalRegistry<ResourceTypes, ShopSources>.Get<ShowNotEnoughCurrencySignal>().RemoveListener(prompted);
				// Restores the energy amount saved above.
				client.ReloadPlayer(data => data.Player.PveEnergy.Amount = amount);
			}
		}

		[Fact]
		public void DailyDungeonBattleRefusedAsExpiredReloadsTheDungeonAndThenIsWon()
		{
			DungeonProgressModel dungeon = ModelRegistry.Get<DungeonProgressModel>();
			IPvEBattleEntity battle = dungeon.CurrentZone.Battles[0];
			PopupDataVO popup = null;
			Action<PopupDataVO> shown = vo => popup = vo;
			bool reloaded = false;
			Action updated = () => reloaded = true;
			SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().AddListener(shown);
			SignalRegistry.Get<DungeonStateUpdatedSignal>().AddListener(updated);
			var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
			FillPvEEnergy();
			try
			{
				// Written under the lock on client.Server, so the change does not interleave with
				// other code holding that lock; an expiry one second in the past makes the server
				// refuse the dungeon battle.
				lock (client.Server)
				{
					client.ServerPlayer.DungeonExpires = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1;
				}
				SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(battle);
				SignalRegistry<int>.Get<StartPvEBattleSignal>().Dispatch(1);
				ClientFixture.RunUntil(() => popup != null);
				Assert.Equal("error_InvalidDailyDungeon", popup.Text);
				// Runs the popup's action, as pressing its button would; the test then waits for
				// DungeonStateUpdatedSignal.
				popup.Action();
				ClientFixture.RunUntil(() => reloaded);
				Assert.Equal(BattlePhases.None, Battle.Phase);
				// The refused battle never started, and the reloaded dungeon must be valid again.
				Assert.True(dungeon.IsValid());

				int soft = player.CurrencySoft;
				// The battle is read from the zone again after the reload, not reused from before
				// it.
				SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(dungeon.CurrentZone.Battles[0]);
				SignalRegistry<int>.Get<StartPvEBattleSignal>().Dispatch(1);
				Assert.Equal(Teams.Team1, PlayBattle(Teams.Team2));
				// The win's 300 soft currency may arrive over several frames, so frames are pumped
				// until the balance shows it.
				ClientFixture.RunUntil(() => player.CurrencySoft == soft + 300);
			}
			finally
			{
				SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().RemoveListener(shown);
				SignalRegistry.Get<DungeonStateUpdatedSignal>().RemoveListener(updated);
			}
		}

		[Fact]
		public void PvPMatchWonAgainstTheServersOpponentRaisesScoreLeagueShowsTheResultScreenAndOnTheLeaderboard()
		{
			PvPProgressVO progress = ModelRegistry.Get<PvPProgressModel>().Progress;
			PvPRuntimeModel runtime = ModelRegistry.Get<PvPRuntimeModel>();
			int score = progress.Rank.Amount;
			bool popup = false;
			// The |= keeps the flag true once the matchmaking popup has opened, even if other
			// popups open afterwards.
			Action<PopupNames, TransitionContext> opened = (name, context) => popup |= name == PopupNames.PvPMatchmakingStatus;
			SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().AddListener(opened);
			SceneStates? next = null;
			Action<SceneStates, TransitionContext> window = (id, context) => next = id;
			SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().AddListener(window);
			try
			{
				SignalRegistry.Get<StartPvPMatchmakingSignal>().Dispatch();
				// The popup must open within the dispatch itself, since no frames are pumped
				// before this check.
				Assert.True(popup);
				// The matchmaking status popup asks for the match.
				SignalRegistry.Get<PvPMatchmakingDataRequestSignal>().Dispatch();
				ClientFixture.RunUntil(() => ModelRegistry.Get<ApplicationStateModel>().ApplicationState == ApplicationStates.Fight);
				Assert.Equal(BattleNatures.PvP, Battle.BattleNature);
				Assert.Equal(Teams.Team1, PlayBattle(Teams.Team2));
				// Waits until both the stored battle result and the 30-point rank gain are
				// present; the rank read at the start is the baseline.
				ClientFixture.RunUntil(() => runtime.BattleResult != null && progress.Rank.Amount == score + 30);
				Assert.Equal(PvPLeagues.Bronze_3, progress.Rank.League);
				Assert.Equal(PvPLeagues.Bronze_2, runtime.BattleResult.PreviousPlayerRank.League);

				// The result screen opens over the PvP scene with the victory, the leader and the reward.
				ClientFixture.RunUntil(() => GameWindowManager.Instance.GetCurrentSceneState() == SceneStates.PvPResults);
				// FindObjectOfType returns the first active object carrying this dialog, so the
				// result screen must be open.
				var result = UnityEngine.Object.FindObjectOfType<PvPResultScreenDialog>();
				Assert.True(result.GetGameObject("UICanvas/WinBG").activeSelf);
				// The winner container holds a child named "Hero" plus the leader hero's config
				// id.
				Assert.NotNull(result.GetGameObject("HeroContainerWinner").transform.Find("Hero" + progress.Rank.LeaderHeroConfigId));
				var rewards = result.GetUIComponent<RewardListController>("UICanvas/Rewards/RewardsList/Controller").GetComponentsInChildren<ScrollListRewardCellView>();
				// Exactly one reward cell is shown, and its label is the server's PvP win reward
				// in soft currency.
				Assert.Equal(client.Server.Seed.PvPWinReward.SoftCurrency.ToString(), Assert.Single(rewards).AmountLabel.Text);
				// Invoking onClick runs the button's listeners directly; the window listener above
				// then records the home screen.
				result.GetUIComponent<UnityEngine.UI.Button>("UICanvas/NextButton").onClick.Invoke();
				Assert.Equal(SceneStates.PvPHomeScreen, next);

				PvPLeaderBoardType? loaded = null;
				Action<PvPLeaderBoardType> board = type => loaded = type;
				SignalRegistry<PvPLeaderBoardType>.Get<PvPLeaderboardDataLoadedSignal>().AddListener(board);
				// The global leaderboard is loaded first, then the opponent's record is requested
				// from it; each request is awaited through its own loaded or received signal.
				SignalRegistry<PvPLeaderBoardType>.Get<PvPGetLeaderboardDataSignal>().Dispatch(PvPLeaderBoardType.Global);
				ClientFixture.RunUntil(() => loaded != null);
				SignalRegistry<PvPLeaderBoardType>.Get<PvPLeaderboardDataLoadedSignal>().RemoveListener(board);

				PvPRecordVO record = null;
				Action<PvPLeaderBoardType, PvPRecordVO> recorded = (type, vo) => record = vo;
				SignalRegistry<PvPLeaderBoardType, PvPRecordVO>.Get<PvPRecordDataReceivedSignal>().AddListener(recorded);
				SignalRegistry<PvPLeaderBoardType, long>.Get<PvPGetRecordSignal>().Dispatch(PvPLeaderBoardType.Global, runtime.OpponentId);
				ClientFixture.RunUntil(() => record != null);
				SignalRegistry<PvPLeaderBoardType, PvPRecordVO>.Get<PvPRecordDataReceivedSignal>().RemoveListener(recorded);
				// The opponent's record must show at least one win.
				Assert.True(record.WinCount > 0);
			}
			finally
			{
				SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().RemoveListener(opened);
				SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().RemoveListener(window);
			}
		}

		[Fact]
		public void PvPMatchmakingWithNoNameSetAsksForTheNameAndSendsNothing()
		{
			string name = null;
			client.ReloadPlayer(data =>
			{
				name = data.Player.Name;
				// An empty name makes matchmaking ask for a name instead of starting.
				data.Player.Name = string.Empty;
			});
			MessageBoxContext prompt = null;
			Action<PopupNames, TransitionContext> opened = (popup, context) => prompt = context as MessageBoxContext;
			SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().AddListener(opened);
			try
			{
				int sent = client.Sent.Count;
				SignalRegistry.Get<StartPvPMatchmakingSignal>().Dispatch();
				// The prompt is opened within the dispatch and must be a text-input message box.
				Assert.Equal(MessageBoxTypes.TextInput, prompt.MessageBoxType);
				// One frame of 0.1 seconds gives any send made later in the frame a chance before
				// the sent commands are checked.
				EngineLoop.Frame(0.1f);
				Assert.DoesNotContain(client.Sent.Skip(sent), command => command.CommandID == (int)GameCommands.StartMatchMaking);
			}
			finally
			{
				SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().RemoveListener(opened);
				// Restores the name saved from the player data.
				client.ReloadPlayer(data => data.Player.Name = name);
			}
		}

		[Fact]
		public void PlaygroundBattleStartsFromASavedConfigurationAndRestartsAtItsEnd()
		{
			PlaygroundService playground = ServiceRegistry.Get<PlaygroundService>();
			PlaygroundModel model = ModelRegistry.Get<PlaygroundModel>();
			SceneNames? scene = null;
			Action<SceneNames, TransitionContext> opened = (name, context) => scene = name;
			SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>().AddListener(opened);
			try
			{
				SignalRegistry.Get<GoToPlaygroundSignal>().Dispatch();
				Assert.Equal(SceneNames.Playground, scene);
				// Entering the playground sets the model's flag that the finally block clears.
				SignalRegistry.Get<EnteredPlaygroundSignal>().Dispatch();
				Assert.True(model.IsInPlayground);

				// The playground screen places a hero on each side and saves the setup.
				playground.SetConfigurationName("duel");
				playground.SetLevelLayout(1);
				SignalRegistry.Get<StartPlaygroundBattleSignal>().Dispatch();
				SignalRegistry.Get<BuildGridSignal>().Dispatch();
				var grid = ServiceRegistry.Get<BattleFieldGridService>();
				foreach (Teams team in new[] { Teams.Team1, Teams.Team2 })
				{
					var spawned = new InternalList<SpawnZoneVO>();
					Action<InternalList<SpawnZoneVO>> added = zones => spawned = zones;
					SignalRegistry<InternalList<SpawnZoneVO>>.Get<HeroSpawnedSignal>().AddListener(added);
					// Team1's hero is placed at cell (1, 1) and Team2's at (5, 1);
					// HeroSpawnedSignal hands back the zones, which are added to the current
					// configuration.
					SignalRegistry<SpawnHeroFromDataVO>.Get<SpawnHeroFromDataSignal>().Dispatch(new SpawnHeroFromDataVO(grid.CreateZoneIfFree(new Cell(team == Teams.Team1 ? 1 : 5, 1), 1, 1, team), 1, 1, 1, team));
					SignalRegistry<InternalList<SpawnZoneVO>>.Get<HeroSpawnedSignal>().RemoveListener(added);
					playground.AddHeroes(spawned);
				}
				playground.SaveCurrent();
				// Rebuilding the level removes every spawned hero, so the heroes counted after the
				// load come from the saved configuration.
				SignalRegistry.Get<RebuildLevelSignal>().Dispatch();
				Assert.Empty(ServiceRegistry.Get<HeroSpawnService>().AllHeroAdapters);

				// A blank configuration ensures the two heroes can only come from the saved one.
				model.CurrentConfiguration = new PlaygroundConfigurationVO();
				Assert.Contains("duel", playground.GetSavedConfigurations());
				playground.LoadToCurrent("duel");
				Assert.Equal(2, model.CurrentConfiguration.Heroes.Count);
				SignalRegistry.Get<StartPlaygroundBattleSignal>().Dispatch();
				SignalRegistry.Get<BuildGridSignal>().Dispatch();
				SignalRegistry.Get<EnteredPlaygroundBattleSignal>().Dispatch();
				Assert.Equal(1, ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroesCount(Teams.Team2));
				SignalRegistry.Get<BattleStartSuccessSignal>().Dispatch();
				// Value throws if Kill reports no end; after the end the playground battle goes
				// back to the drop phase instead of leaving.
				SignalRegistry<Teams>.Get<BattleEndSuccessSignal>().Dispatch(Kill(Teams.Team2).Value);
				Assert.Equal(BattlePhases.Drop, Battle.Phase);

				SignalRegistry<int, int>.Get<UpdatePlaygroundLevelSettingsSignal>().Dispatch(3, 10);
				Assert.Equal(3, model.CurrentStars);
				Assert.Equal(10, model.CurrentLevel);
			}
			finally
			{
				SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>().RemoveListener(opened);
				// Stops the battle, leaves the playground and returns to Meta even when an
				// assertion failed.
				SignalRegistry.Get<StopBattleSignal>().Dispatch();
				model.IsInPlayground = false;
				SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>().Dispatch(ApplicationStates.Meta);
			}
		}

		[Fact]
		public void CameraModeFastModeAndAutomaticUltimatesGoIntoTheBattleLog()
		{
			IPvEBattleEntity battle = ServiceRegistry.Get<PvEWorldsService>().GetWorld(Worlds.Forest).GetZone(PvEDifficulties.Normal).Battles[0];
			BattleTimeService time = ServiceRegistry.Get<BattleTimeService>();
			CameraModel camera = ModelRegistry.Get<CameraModel>();
			float delta = 0f;
			// Scaled over unscaled delta is the effective time scale; for example a fast mode of 2
			// gives 2/30 over 1/30, which is 2.
			Action<float, float> frame = (scaled, unscaled) => delta = scaled / unscaled;
			FillPvEEnergy();
			try
			{
				SignalRegistry<CameraMode>.Get<ToggleCameraSignal>().Dispatch(CameraMode.Strategic);
				SignalRegistry.Get<ToggleAutomaticUltimateSkillUsageSignal>().Dispatch();
				// The settings are switched before the battle starts so the start request carries
				// them.
				time.ToggleTimeScaleMultiplier();
				Assert.Equal(CameraMode.Strategic, camera.ActiveMode);
				Assert.True(Battle.AutomaticUltimateSkills);

				int sent = client.Sent.Count;
				SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(battle);
				SignalRegistry<int>.Get<StartPvEBattleSignal>().Dispatch(1);
				ClientFixture.RunUntil(() => Battle.Phase == BattlePhases.Drop);
				StartPvEBattleRequest request = StartPvEBattleRequest.Deserialize(client.Sent.Skip(sent).Last(c => c.CommandID == (int)GameCommands.StartPvEBattle).Payload);
				Assert.Equal(CameraTypes.Strategic, request.CameraType);
				// Automatic ultimates with fast mode are reported as this control type.
				Assert.Equal(PlayerControlTypes.Autoplay_Timecontrol_2x, request.ControlType);

				// Fast mode and pause reach the engine's time scale and the delta the game updates with.
				SignalRegistry<float, float>.Get<GameDeltaUpdateSignal>().AddListener(frame);
				// Runs one frame of 1/30 second and returns the time scale the game's update saw.
				Func<float> scale = () => { EngineLoop.Frame(1f / 30f); return delta; };
				float fast = time.GetFastModeSpeedModifier();
				Assert.True(fast > 1f);
				Assert.Equal(fast, Time.timeScale);
				// Compared to three decimal places, since the ratio is a float division.
				Assert.Equal(fast, scale(), 3);
				time.ToggleTimeScaleMultiplier();
				Assert.Equal((1f, 1f), (Time.timeScale, scale()));
				ExternalDependenciesRegistry.Get<ITimeScaleProvider>().SetPaused(true);
				// Paused, the scaled delta is 0, so the ratio is 0 too.
				Assert.Equal((0f, 0f), (Time.timeScale, scale()));
			}
			finally
			{
				SignalRegistry<float, float>.Get<GameDeltaUpdateSignal>().RemoveListener(frame);
				// Stopping the battle unpauses.
				SignalRegistry.Get<QuitPvEBattleSignal>().Dispatch();
				SignalRegistry<CameraMode>.Get<ToggleCameraSignal>().Dispatch(CameraMode.Cinematic);
				SignalRegistry<bool>.Get<SetAutomaticUltimateSkillUsageSignal>().Dispatch(false);
				// The toggle flips fast mode, so it is called only if fast mode is still on, for
				// instance when an assertion failed before the second toggle.
				if (time.IsFastMode())
				{
					time.ToggleTimeScaleMultiplier();
				}
			}
		}
	}
}
