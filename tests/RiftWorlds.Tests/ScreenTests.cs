/*
 * Runs the started client's screens from xUnit tests that share the "client" collection fixture.
 * Windows are opened by dispatching the signals the game itself uses, and buttons are pressed by
 * their hierarchy paths on objects built from blank prefabs. Each test listens on signals to
 * record requests and opened windows, waits frame by frame with ClientFixture.RunUntil for server
 * answers, and asserts on labels, active objects and the window manager's current state. A finally
 * block then removes the listeners and puts the shared server player back. The constructor reopens
 * the main meta scene before every test, so no test depends on the window another one left.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Battle;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.Assets;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.UI.DropPhase;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Entity;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.HomerunPlot.UI;
using ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents;
using ElroRia.RiftWorlds.MetaLoop.HeroDetails;
using ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes;
using ElroRia.RiftWorlds.MetaLoop.HomeScreen;
using ElroRia.RiftWorlds.MetaLoop.Quest;
using ElroRia.RiftWorlds.MetaLoop.Runes;
using ElroRia.RiftWorlds.MetaLoop.TeamSelection;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.MetaLoop.Worldmap;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.UI;
using RiftWorlds.Server;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RiftWorlds.Tests
{
	/// <summary>
	/// The screens of 006 as the started program opens them: through the window manager on the
	/// start-up object, from the signals the code sends, over blank prefabs.
	/// </summary>
	[Collection("client")]
	public class ScreenTests
	{
		/// <summary>
		/// The shared fixture, used here to reach the in-process server's player data and the list
		/// of commands the client has sent.
		/// </summary>
		private readonly ClientFixture client;

		/// <summary>
		/// xUnit builds a new instance for each test, so this runs before every test in the class.
		/// </summary>
		public ScreenTests(ClientFixture client)
		{
			this.client = client;
			// A new scene closes what an earlier test left open.
			SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>().Dispatch(SceneNames.MainMetaLoop, new TransitionContext(false));
		}

		/// <summary>
		/// Checks the window manager's state before the lookup, so opening the wrong window fails
		/// here rather than as a null later; FindObjectOfType returns one active object of the
		/// type, so only one such dialog is expected to be active.
		/// </summary>
		private static T Top<T>(SceneStates window) where T : BaseDialog
		{
			Assert.Equal(window, GameWindowManager.Instance.GetCurrentSceneState());
			return Object.FindObjectOfType<T>();
		}

		/// <summary>
		/// Calls the button's onClick listeners directly, without any input event; the path is
		/// resolved under the given screen by GetUIComponent.
		/// </summary>
		private static void Press(BaseUI screen, string button)
		{
			screen.GetUIComponent<Button>(button).onClick.Invoke();
		}

		/// <summary>
		/// Opens a window the way game code does; windows that need no context get null.
		/// </summary>
		private static void OpenWindow(SceneStates window, TransitionContext context)
		{
			SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(window, context);
		}

		/// <summary>
		/// Sidebar to shop request to quest log to collect to reward popup and back; quest 3 is
		/// added to the client's model as completed so the log lists exactly one daily quest.
		/// </summary>
		[Fact]
		public void SidebarAsksForTheShopAndOpensTheQuestLogWhoseCollectShowsTheRewardInAPopupOverIt()
		{
			// The seed's completed daily quest, as the quest log reply would add it.
			ModelRegistry.Get<QuestModel>().AddOrUpdateQuest(new QuestProto { QuestId = 3, Type = QuestTypes.Daily, State = QuestStates.Completed, Progress = 3 });
			// Quest ids the collect button asks the server for.
			var requested = new List<int>();
			SignalRegistry<int>.Get<CollectQuestRewardRequestSignal>().AddListener(requested.Add);
			var windows = new List<SceneStates>();
			// Held in a variable so the same delegate can be removed in the finally block.
			System.Action<SceneStates, TransitionContext> opened = (window, context) => windows.Add(window);
			SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().AddListener(opened);
			// Built with no parent and registered by hand below, so its signal handling is live
			// only between Register and the UnRegister in finally.
			var sidebar = (SidebarController)BlankPrefab.Create("Sidebar", typeof(SidebarController), null);
			var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
			// Soft currency before collecting, so the payout can be checked as a difference of
			// 300.
			int soft = player.CurrencySoft;
			try
			{
				((IRegistryEntity)sidebar).Register();
				Press(sidebar, "SidebarOpenButton");
				// The shop window (none in this build) is asked for with the payment store's tracking.
				Press(sidebar, "Scroller/MaskedViewport/ButtonsGroup/ShopButton");
				// Only the shop request has been made at this point, so the recorded list holds
				// exactly that one window.
				Assert.Equal(new[] { SceneStates.ShopWindow }, windows);
				Press(sidebar, "Scroller/MaskedViewport/ButtonsGroup/QuestButton");

				QuestLogDialog questLog = Top<QuestLogDialog>(SceneStates.QuestLog);
				var dailies = questLog.GetUIComponent<QuestListController>("UICanvas/TabControl/TabPanel1/Quests");
				// The list fills its rows over frames, so frames run until the single daily
				// quest's row exists.
				ClientFixture.RunUntil(() => dailies.GetComponentsInChildren<QuestItemView>().Length == 1);
				QuestItemView row = dailies.GetComponentsInChildren<QuestItemView>()[0];
				// The label shows the quest's Progress of 3.
				Assert.Equal("3", row.ProgressLabel.Text);

				row.CollectButton.GetComponent<Button>().onClick.Invoke();
				// The request is recorded at once, before any frame runs; the popup below needs
				// the server's answer and so waits for frames.
				Assert.Equal(new[] { 3 }, requested);
				ClientFixture.RunUntil(() => GameWindowManager.Instance.GetCurrentSceneState() == SceneStates.RewardPopup);
				var rewardPopup = Object.FindObjectOfType<BaseRewardDialog>();
				Assert.Equal("quests_label_rewards", rewardPopup.GetUIComponent<BaseLabel>("UICanvas/Background/Title").Text);
				// The quest's configured reward is paid.
				Assert.Equal(soft + 300, player.CurrencySoft);

				Press(rewardPopup, "UICanvas/Background/CloseButton");
				// Closing the popup leaves the same quest log instance on top and the popup's
				// object inactive.
				Assert.Same(questLog, Top<QuestLogDialog>(SceneStates.QuestLog));
				Assert.False(rewardPopup.gameObject.activeSelf);
			}
			finally
			{
				SignalRegistry<int>.Get<CollectQuestRewardRequestSignal>().RemoveListener(requested.Add);
				SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().RemoveListener(opened);
				((IRegistryEntity)sidebar).UnRegister();
				// Collecting changed quest 3 on the server; setting it back to Completed lets
				// later tests collect it again. Find returns null if the quest is gone, and then
				// this line throws.
				client.ServerPlayer.Quests.Find(quest => quest.QuestId == 3).State = QuestStates.Completed;
			}
		}

		/// <summary>
		/// Hero 5's details, its favorite toggle with the server round trip, the story popup, and
		/// the runes window with its equipped slots and rune info.
		/// </summary>
		[Fact]
		public void HeroDetailsOfAHeroWithRunesShowItTheirButtonsOpenTheStoryAndTheRunesWithTheEquippedRunes()
		{
			// The seed's hero 5 has runes in its square and triangle slots.
			HeroVO hero = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(5);
			// Favorite values the button asks for; the hero starts as not favorite, so one press
			// should ask for true.
			var favorites = new List<bool>();
			System.Action<long, bool> favoriteRequested = (heroId, favorite) => favorites.Add(favorite);
			SignalRegistry<long, bool>.Get<HeroSetFavoriteRequestSignal>().AddListener(favoriteRequested);
			// Set when the server's answer to the favorite request arrives.
			bool favoriteAnswered = false;
			System.Action answered = () => favoriteAnswered = true;
			SignalRegistry.Get<HeroSetFavoriteReceivedSignal>().AddListener(answered);
			var runeInfos = new List<RuneInfoContext>();
			// Every opened window's context, cast to RuneInfoContext; contexts of other types are
			// recorded as null.
			System.Action<SceneStates, TransitionContext> opened = (window, context) => runeInfos.Add(context as RuneInfoContext);
			SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().AddListener(opened);
			try
			{
				// The dialog is opened by name with hero 5, while Top checks the resulting window
				// state HeroDetails.
				SignalRegistry<DialogNames, TransitionContext>.Get<OpenDialogSignal>().Dispatch(DialogNames.HeroDetails, new HeroContext(5));
				HeroDetailsDialog details = Top<HeroDetailsDialog>(SceneStates.HeroDetails);
				// The label reads "level/max", with max taken from the hero's star value; a level
				// 10 hero whose stars allow 30 shows "10/30".
				int maxLevel = ServiceRegistry.Get<HeroProgressionDataService>().GetMaxLevelForStarValue(hero.StarValue);
				Assert.Equal(hero.Level + "/" + maxLevel, details.GetUIComponent<HeroStatsController>("UICanvas/HeroDetailsTabSelection/TabPanel1/StatsGroup").LevelLabel.Text);
				var overview = details.GetUIComponent<HeroOverviewController>("UICanvas/OverviewPanel");
				int manaCost = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(hero.ConfigId).Balancing.BaseManaValue;
				// The name label holds the localisation key "hero_name_" plus the config id; the
				// mana label holds the configured base mana value.
				Assert.Equal(new[] { "hero_name_" + hero.ConfigId, manaCost.ToString() }, new[] { overview.NameLabel.Text, overview.ManacostLabel.Text });
				// With the prefab's five star images in place, the details opened again show the hero's stars.
				overview.Stars = Enumerable.Range(0, 5).Select(star => new GameObject("Star" + star)).ToArray();
				SignalRegistry.Get<CloseWindowSignal>().Dispatch();
				SignalRegistry<DialogNames, TransitionContext>.Get<OpenDialogSignal>().Dispatch(DialogNames.HeroDetails, new HeroContext(5));
				Assert.Equal(hero.StarValue, overview.Stars.Count(star => star.activeSelf));

				Press(details, "UICanvas/BottomBar/FavoriteButton");
				Assert.Equal(new[] { true }, favorites);
				ClientFixture.RunUntil(() => favoriteAnswered);
				// After the answer the selected image mirrors the hero's Favorite flag.
				Assert.Equal(hero.Favorite, details.GetGameObject("UICanvas/BottomBar/FavoriteButton/SelectedImage").activeSelf);

				// The story popup opens with no context; pressing its background closes it and the
				// same details instance is back on top.
				OpenWindow(SceneStates.HeroStoryPopup, null);
				Press(Top<StoryInfoPopupDialog>(SceneStates.HeroStoryPopup), "UICanvas/Background");
				Assert.Same(details, Top<HeroDetailsDialog>(SceneStates.HeroDetails));

				Press(details, "UICanvas/BottomBar/RunesButton");
				RunesDialog runes = Top<RunesDialog>(SceneStates.Runes);
				Assert.Equal("hero_name_" + hero.ConfigId, runes.GetUIComponent<BaseLabel>("UICanvas/HeroName").Text);
				var slots = runes.GetUIComponent<HeroEquipedRunesController>("UICanvas/EquippedRunesPanel");
				// Slot 0 shows the hero's first equipped rune and slot 1 shows its empty image.
				EquipRuneButton square = slots.GetUIComponent<EquipRuneButton>("EquipRuneButton0");
				Assert.Equal(hero.EquippedRunes[0].RuneId, square.EquipedRune.RuneId);
				Assert.True(slots.GetUIComponent<EquipRuneButton>("EquipRuneButton1").EmptyImage.activeSelf);

				// Drops contexts recorded by earlier windows, so Assert.Single checks only the
				// rune info opened by this press.
				runeInfos.Clear();
				square.GetComponent<Button>().onClick.Invoke();
				Assert.True(square.SelectedImage.activeSelf);
				Assert.Equal(hero.EquippedRunes[0].RuneId, Assert.Single(runeInfos).RuneId);

				// Powering up an equipped rune flashes its slot and then hands the screen back.
				SignalRegistry<bool, RuneVO>.Get<RunePowerupResponseSignal>().Dispatch(true, hero.EquippedRunes[0]);
				// After handling a successful powerup response, the runes screen's canvas group
				// accepts input again.
				Assert.True(runes.GetComponent<CanvasGroup>().interactable);
			}
			finally
			{
				SignalRegistry<long, bool>.Get<HeroSetFavoriteRequestSignal>().RemoveListener(favoriteRequested);
				SignalRegistry.Get<HeroSetFavoriteReceivedSignal>().RemoveListener(answered);
				SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().RemoveListener(opened);
				// Only undone if the press left the hero a favorite, waiting until the hero model
				// shows it off so later tests see the seed state.
				if (hero.Favorite)
				{
					SignalRegistry<long, bool>.Get<HeroSetFavoriteRequestSignal>().Dispatch(5, false);
					ClientFixture.RunUntil(() => !hero.Favorite);
				}
			}
		}

		/// <summary>
		/// The forest level list's difficulty buttons and rows, then the battle its play button
		/// starts, read back from the command sent to the server.
		/// </summary>
		[Fact]
		public void WorldMapLevelListShowsTheZonesBattlesAndItsPlayButtonStartsTheFurthestReached()
		{
			// Kept with its amount so the energy the battle takes can be given back.
			PlayEnergyProto energy = client.ServerPlayer.Player.PveEnergy;
			int amount = energy.Amount;
			// Commands sent so far; only later ones are searched for the battle start.
			int sent = client.Sent.Count;
			try
			{
				OpenWindow(SceneStates.WorldMapLevelsListPopup, new WorldmapLevelSelectContext(Worlds.Forest, () => { }));
				var levels = Top<WorldMapLevelsListPopupDialog>(SceneStates.WorldMapLevelsListPopup);
				// It opens on the difficulty a first run starts on, the one the seed's progress unlocks.
				Assert.Equal(PvEDifficulties.Normal, ServiceRegistry.Get<PvEProgressService>().GetCurrentDifficulty());
				// Only the Normal button is enabled; Easy is not.
				Assert.True(levels.GetUIComponent<CheckButton>("UICanvas/Background/DifficultyContainer/NormalButton").enabled);
				Assert.False(levels.GetUIComponent<CheckButton>("UICanvas/Background/DifficultyContainer/EasyButton").enabled);
				var zone = ServiceRegistry.Get<PvEWorldsService>().GetWorld(Worlds.Forest).GetZone(PvEDifficulties.Normal);
				// Rows are sorted by dataIndex so row i lines up with zone.Battles[i].
				LevelListItemView[] rows = levels.GetUIComponent<LevelListController>("UICanvas/Background/LevelsScroll/ScrollRect/Controller").GetComponentsInChildren<LevelListItemView>().OrderBy(row => row.dataIndex).ToArray();
				Assert.Equal(zone.Battles.Count, rows.Length);
				int furthest = 0;
				for (int i = 0; i < rows.Length; i++)
				{
					IPvEBattleEntity battle = zone.Battles[i];
					// Ends as the id of the last battle in list order that is not locked: with the
					// first three unlocked and the fourth locked, it is the third battle's id.
					furthest = battle.ProgressState != PvEBattleProgress.Locked ? battle.Id : furthest;
					Assert.Equal(battle.Name.LocaKeys[0], rows[i].LevelNameText.Text);
					// Locked rows show their disabled image; the others hide it.
					Assert.Equal(battle.ProgressState == PvEBattleProgress.Locked, rows[i].DisabledImage.gameObject.activeSelf);
					// The sprite name is "Rewards/" plus the type of the first primary reward;
					// First throws if a battle has no primary reward.
					Assert.Equal("Rewards/" + battle.Reward.PossibleRewards.First(reward => reward.IsPrimary).RewardType, rows[i].RewardImage.sprite.name);
				}

				// Play starts the last battle reached, as the PvE flow does.
				Press(levels, "UICanvas/Background/PlayButton");
				// The Drop phase is reached only once the start request has gone out and been
				// answered.
				ClientFixture.RunUntil(() => ModelRegistry.Get<BattleModel>().Phase == BattlePhases.Drop);
				// Skip(sent) limits the search to this test's commands; Last takes the latest
				// StartPvEBattle, whose payload is decoded to read its battle id.
				StartPvEBattleRequest request = StartPvEBattleRequest.Deserialize(client.Sent.Skip(sent).Last(command => command.CommandID == (int)GameCommands.StartPvEBattle).Payload);
				Assert.Equal(furthest, request.PveBattleId);
			}
			finally
			{
				// Leaves the battle so later tests do not start inside it.
				SignalRegistry.Get<QuitPvEBattleSignal>().Dispatch();
				// The energy the battle took goes back.
				client.ReloadPlayer(data => energy.Amount = amount);
			}
		}

		/// <summary>
		/// The home screen crowd shows the player's first two heroes on its walkers, and the drop
		/// phase hero button shows the first hero's level and favorite flag.
		/// </summary>
		[Fact]
		public void HomeScreenPathWalkAndDropPhaseHeroButtonsShowThePlayersHeroes()
		{
			InternalList<HeroVO> heroes = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroCollection();
			// Kept inactive so, as Unity does for inactive objects, the crowd's Awake and OnEnable
			// run only once the walkers field is set below.
			var crowdObject = new GameObject("PathWalkCrowd", typeof(RectTransform));
			crowdObject.SetActive(false);
			PathWalkCrowd crowd = crowdObject.AddComponent<PathWalkCrowd>();
			var walkers = new PathWalkController[2];
			for (int i = 0; i < walkers.Length; i++)
			{
				// Two walkers built as children of the crowd object.
				walkers[i] = (PathWalkController)BlankPrefab.Create("Walker", typeof(PathWalkController), crowdObject.transform);
			}
			// The walkers the home screen gives its crowd.
			typeof(PathWalkCrowd).GetField("walkers", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(crowd, walkers);
			crowdObject.SetActive(true);
			try
			{
				// After the start, walker 0 holds a child named "Hero" plus the first hero's
				// config id.
				crowd.StartWalking();
				Assert.NotNull(walkers[0].transform.Find("Hero" + heroes[0].ConfigId));
				// Presenting walker 0 makes walker 1 active with the second hero, which frames run
				// to wait for.
				walkers[0].PresentHeroInTheCenter(0f);
				ClientFixture.RunUntil(() => walkers[1].gameObject.activeSelf);
				Assert.NotNull(walkers[1].transform.Find("Hero" + heroes[1].ConfigId));
			}
			finally
			{
				// The crowd stops walking before its object is destroyed; Unity's Destroy takes
				// effect at the end of the frame.
				crowd.StopWalking();
				Object.Destroy(crowdObject);
			}

			// Built with no parent and filled from the first hero by UpdateView.
			var heroButton = (HeroButton)BlankPrefab.Create("HeroButton", typeof(HeroButton), null);
			heroButton.UpdateView(heroes[0]);
			Assert.Equal(heroes[0].Level.ToString(), heroButton.transform.Find("levelText").GetComponent<BaseLabel>().Text);
			Assert.Equal(heroes[0].Favorite, heroButton.transform.Find("favoriteImage").gameObject.activeSelf);
			Object.Destroy(heroButton.gameObject);
		}
	}
}
