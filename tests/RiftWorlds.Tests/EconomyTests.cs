/*
 * Exercises the client's economy features end to end. Each test dispatches a request signal
 * through SignalRegistry, waits with ClientFixture.RunUntil until a listener flag or model value
 * changes, then asserts on the current player's currencies, the models and the popups captured by
 * listeners. Server-side state is changed either with ClientFixture.Cheat or by editing
 * client.ServerPlayer while holding the lock on client.Server. All tests share one started client
 * through the "client" collection, so changes carry over between tests. That is why several tests
 * undo what they changed in a finally block: the chest timer, extra heroes, AnswerPaid and
 * PrimeTimeEnd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
using Core;
using Core.Payment;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.MetaLoop.Quest;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Console.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Gacha.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.News.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RewardInbox.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.ToastPopup.VOs;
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
	/// The economy jobs (chests, gacha, shop, in-game store, payments, reward inbox, quests, news,
	/// point events, prime offers), each from the signal or screen that starts it, on the started
	/// client against the stand-in server.
	/// </summary>
	[Collection("client")]
	public class EconomyTests
	{
		/// <summary>
		/// The shared fixture; the tests use it for the lock object client.Server, for ServerPlayer
		/// and for RemoveHeroesBeyondSeed.
		/// </summary>
		private readonly ClientFixture client;

		public EconomyTests(ClientFixture client)
		{
			this.client = client;
		}

		/// <summary>
		/// Re-read from PlayerService on every access, so a value read after a dispatch shows the
		/// update; tests copy the ints they need before acting and compare them afterwards.
		/// </summary>
		private static PlayerVO Player
		{
			get { return ServiceRegistry.Get<PlayerService>().GetCurrentPlayer(); }
		}

		/// <summary>The popups opened from now on, as the window manager receives them.</summary>
		private static List<KeyValuePair<PopupNames, TransitionContext>> OpenedPopups()
		{
			var popups = new List<KeyValuePair<PopupNames, TransitionContext>>();
			// The listener adds each (name, context) pair to the list it returns, so assertions
			// read that list after the dispatch; popups.Single() in a test therefore asserts that
			// exactly one popup opened after this call.
			SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().AddListener((name, context) => popups.Add(new KeyValuePair<PopupNames, TransitionContext>(name, context)));
			return popups;
		}

		/// <summary>The error popups shown from now on.</summary>
		private static List<PopupDataVO> ShownPopups()
		{
			var popups = new List<PopupDataVO>();
			// The list's Add method is the listener itself, so each shown PopupDataVO is kept in
			// arrival order and errors[0] is the first one.
			SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>().AddListener(popups.Add);
			return popups;
		}

		[Fact]
		public void UnlockingASecondChestOffersToFinishTheFirstForHardCurrencyThenUnlocksTheSecond()
		{
			ChestInventory chests = ModelRegistry.Get<ChestModel>().ChestInventory;
			var popups = OpenedPopups();
			int hardCurrency = Player.CurrencyHard;

			try
			{
				// Starts unlocking chest 1 and waits for the model, so that chest 1 is the one
				// still unlocking when chest 4 is requested.
				SignalRegistry<int>.Get<UnlockChestSignal>().Dispatch(1);
				ClientFixture.RunUntil(() => chests.IsUnlockingChest);
				Assert.Equal(1, chests.UnlockingChest.Id);

				// A second unlock while chest 1 is still running does not start chest 4; it opens
				// a confirmation popup instead, and the cast expects a MessageBoxContext from it.
				SignalRegistry<int>.Get<UnlockChestSignal>().Dispatch(4);
				var confirmation = (MessageBoxContext)popups.Single(popup => popup.Key == PopupNames.ConfirmationPopup).Value;
				// The price is read from chest 1, the chest still unlocking, because finishing
				// that chest is what the confirmation charges for.
				int price = chests.UnlockingChest.HardCurrencyUnlockPrice;
				Assert.Equal(20, price);

				// Answers the popup as the player would with a positive result; only after this
				// does chest 4 become the unlocking chest.
				confirmation.OnResultAction(new MessageBoxResultContext(MessageBoxResultActionTypes.Positive));
				ClientFixture.RunUntil(() => chests.IsUnlockingChest && chests.UnlockingChest.Id == 4);

				// Finishing chest 1 removes it from the inventory, costs exactly the 20 hard
				// currency read above and opens a reward popup.
				Assert.DoesNotContain(chests.GetItems(), chest => chest.Id == 1);
				Assert.Equal(hardCurrency - price, Player.CurrencyHard);
				Assert.Contains(popups, popup => popup.Key == PopupNames.Reward);
			}
			finally
			{
				// No chest stays unlocking for the other tests.
				ClientFixture.Cheat(CheatCommands.SetChestTimer, "4 0");
			}
		}

		[Fact]
		public void UnlockedFreeAndCrownChestsAreCollectedForTheirRewards()
		{
			ChestModel chests = ModelRegistry.Get<ChestModel>();
			var rewards = new List<RewardVO>();
			SignalRegistry<RewardVO>.Get<ChestCollectedSignal>().AddListener(rewards.Add);
			int softCurrency = Player.CurrencySoft;

			// The "5 0" cheat leaves chest 5 Unlocked, as the assert on the next line checks, so
			// the collect below is valid.
			ClientFixture.Cheat(CheatCommands.SetChestTimer, "5 0");
			Assert.Equal(ChestStates.Unlocked, chests.ChestInventory.GetItems().Single(chest => chest.Id == 5).State);
			SignalRegistry<int>.Get<CollectChestSignal>().Dispatch(5);
			// Free and crown chests take no id, so each of these collects the single chest of its
			// kind.
			SignalRegistry.Get<CollectFreeChestSignal>().Dispatch();
			SignalRegistry.Get<CollectCrownChestSignal>().Dispatch();
			// Each ChestCollectedSignal adds one reward; waiting for three covers all three
			// collects.
			ClientFixture.RunUntil(() => rewards.Count == 3);

			// Rewards come in dispatch order: chest 5 gives 200 soft, the free chest 50 soft, and
			// the crown chest 0 soft but 10 hard. That gives 200 + 50 = 250 soft in total.
			Assert.Equal(new[] { 200, 50, 0 }, rewards.Select(reward => reward.SoftCurrency));
			Assert.Equal(10, rewards[2].HardCurrency);
			Assert.Equal(softCurrency + 250, Player.CurrencySoft);
			Assert.DoesNotContain(chests.ChestInventory.GetItems(), chest => chest.Id == 5);
			Assert.False(chests.CrownChestInventory.IsCrownChestAvailable);
			// Collecting the crown chest makes it unavailable and puts it on cooldown.
			Assert.True(chests.CrownChestInventory.IsCrownChestOnCooldown);
		}

		[Fact]
		public void RedeemingAHeroTicketGivesAHeroAndTooLittleSoftCurrencyOffersTheShop()
		{
			HeroVO hero = null;
			SignalRegistry<HeroVO>.Get<RedeemHeroTicketSuccessSignal>().AddListener(redeemed => hero = redeemed);
			var popups = OpenedPopups();
			// Tickets[1] and Tickets[2] are list positions, not config ids; the amounts are
			// captured before redeeming.
			int tickets = Player.Tickets[1].Amount, softCurrency = Player.CurrencySoft;

			// Dispatched before the try block, so the cleanup in finally only runs once a redeem
			// has been requested.
			SignalRegistry<TicketVO>.Get<RedeemHeroTicketSignal>().Dispatch(Player.Tickets[1]);
			try
			{
				ClientFixture.RunUntil(() => hero != null);

				// The hero service must return the very instance that the success signal carried,
				// not an equal copy.
				Assert.Same(hero, ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(hero.Id));
				Assert.Contains(hero.Id, Player.HeroIds);
				Assert.Equal(tickets - 1, Player.Tickets[1].Amount);
				// Redeeming this ticket costs 1000 soft currency and uses up one ticket.
				Assert.Equal(softCurrency - 1000, Player.CurrencySoft);
			}
			finally
			{
				// Removes the hero just added, so later tests see only the seeded heroes, even if
				// an assert above fails.
				client.RemoveHeroesBeyondSeed();
			}

			// No RunUntil follows: with too little soft currency the refusal opens a MessageBox at
			// once. It is the only popup in this test because the successful redeem opened none.
			SignalRegistry<TicketVO>.Get<RedeemHeroTicketSignal>().Dispatch(Player.Tickets[2]);
			Assert.Equal(PopupNames.MessageBox, popups.Single().Key);
			// The refused ticket keeps its amount of 1.
			Assert.Equal(1, Player.Tickets[2].Amount);
		}

		[Fact]
		public void BuyingAShopPackageSpendsHardCurrencyForItsRewardAndTooLittleOffersTheShop()
		{
			// Nullable so that RunUntil can tell "no purchase yet" apart from package id 0.
			int? bought = null;
			SignalRegistry<int, RewardConfigurationVO>.Get<ShopPackagePurchasedSignal>().AddListener((package, reward) => bought = package);
			var popups = OpenedPopups();
			int hardCurrency = Player.CurrencyHard, softCurrency = Player.CurrencySoft;

			SignalRegistry<int>.Get<BuyShopPackageSignal>().Dispatch(1);
			ClientFixture.RunUntil(() => bought != null);
			Assert.Equal(1, bought);
			// Package 1 costs 50 hard currency and grants 1000 soft currency.
			Assert.Equal(hardCurrency - 50, Player.CurrencyHard);
			Assert.Equal(softCurrency + 1000, Player.CurrencySoft);

			// Package 3 is refused at once for lack of hard currency: a MessageBox opens and the
			// balance stays at the value left after package 1.
			SignalRegistry<int>.Get<BuyShopPackageSignal>().Dispatch(3);
			Assert.Equal(PopupNames.MessageBox, popups.Single().Key);
			Assert.Equal(hardCurrency - 50, Player.CurrencyHard);
		}

		[Fact]
		public void InGameStoreIsFetchedRefreshedBoughtFromAndASlotUnlocked()
		{
			InGameStoreService store = ServiceRegistry.Get<InGameStoreService>();
			bool received = false, refreshed = false;
			int? bought = null, unlocked = null;
			SignalRegistry.Get<InGameStoreDataReceivedSignal>().AddListener(() => received = true);
			SignalRegistry.Get<RefreshInGameStoreCompleteSignal>().AddListener(() => refreshed = true);
			SignalRegistry<int, RewardVO>.Get<BuyInGameStoreItemCompleteSignal>().AddListener((slot, reward) => bought = slot);
			SignalRegistry<int>.Get<UnlockInGameStoreSlotCompleteSignal>().AddListener(slot => unlocked = slot);
			var errors = ShownPopups();

			SignalRegistry.Get<InGameStoreDataRequestSignal>().Dispatch();
			ClientFixture.RunUntil(() => received);
			// After the first fetch, only the first two of the four slots are unlocked.
			Assert.Equal(new[] { true, true, false, false }, store.GetStoreItems().Select(item => item.Unlocked));

			int hardCurrency = Player.CurrencyHard;
			SignalRegistry.Get<RefreshInGameStoreRequestSignal>().Dispatch();
			ClientFixture.RunUntil(() => refreshed);
			// A refresh costs 10 hard currency and starts a positive countdown to the next
			// refresh.
			Assert.Equal(hardCurrency - 10, Player.CurrencyHard);
			Assert.True(store.SecondsTillNextRefresh > 0);

			// Slot numbers start at 1 while GetStoreItems() indexes from 0, so buying slot 1 marks
			// item [0] sold and unlocking slot 3 unlocks item [2].
			SignalRegistry<int>.Get<BuyInGameStoreItemRequestSignal>().Dispatch(1);
			ClientFixture.RunUntil(() => bought == 1);
			Assert.True(store.GetStoreItems()[0].Sold);

			// Buying the same slot a second time is rejected, and the rejection reaches the player
			// only as an error popup with this text.
			SignalRegistry<int>.Get<BuyInGameStoreItemRequestSignal>().Dispatch(1);
			ClientFixture.RunUntil(() => errors.Count == 1);
			Assert.Equal("error_AlreadyBought", errors[0].Text);

			SignalRegistry<int>.Get<UnlockInGameStoreSlotRequestSignal>().Dispatch(3);
			ClientFixture.RunUntil(() => unlocked == 3);
			Assert.True(store.GetStoreItems()[2].Unlocked);
		}

		[Fact]
		public void PaymentsListThePackagesAndAPurchaseIsUnpaidUnlessTheStoreAnswersPaid()
		{
			// Cast to the concrete PaymentService to reach AnswerPaid, which decides whether a
			// purchase is answered as paid.
			var billing = (PaymentService)Modularity.GetService<IPaymentService>();
			bool initialized = false;
			var purchases = new List<KeyValuePair<bool, string>>();
			SignalRegistry.Get<PaymentsInitializedSignal>().AddListener(() => initialized = true);
			SignalRegistry<bool, string>.Get<PurchasePaymentPackageCompleteSignal>().AddListener((paid, id) => purchases.Add(new KeyValuePair<bool, string>(paid, id)));
			var errors = ShownPopups();

			SignalRegistry.Get<InitializePaymentsSignal>().Dispatch();
			ClientFixture.RunUntil(() => initialized);
			// The package list keeps this order, and the medium package grants 550 hard currency.
			Assert.Equal(new[] { "riftworlds.hc.small", "riftworlds.hc.medium" }, ServiceRegistry.Get<PaymentsService>().GetPaymentsList().Select(package => package.ProductIdentifier));
			Assert.Equal(550, ServiceRegistry.Get<PaymentsService>().GetStorePackage("riftworlds.hc.medium").HardCurrency);

			// With AnswerPaid off, the purchase completes unpaid (false) and shows the
			// payment-failed error.
			SignalRegistry<string>.Get<PurchasePaymentPackageSignal>().Dispatch("riftworlds.hc.small");
			ClientFixture.RunUntil(() => errors.Count == 1);
			Assert.Equal("error_paymentfailed_message", errors[0].Text);

			billing.AnswerPaid = true;
			try
			{
				// There is no wait here: the paid completion has already arrived when the dispatch
				// returns, because the asserts below run right after the finally block.
				SignalRegistry<string>.Get<PurchasePaymentPackageSignal>().Dispatch("riftworlds.hc.small");
			}
			finally
			{
				billing.AnswerPaid = false;
			}
			// Completions come in order, first unpaid and then paid, and the paid one carries the
			// product id. The single error shows that the paid purchase raised no popup.
			Assert.Equal(new[] { false, true }, purchases.Select(purchase => purchase.Key));
			Assert.Equal("riftworlds.hc.small", purchases[1].Value);
			Assert.Single(errors);

			int hardCurrency = Player.CurrencyHard;
			// The Payment cheat with "100" adds exactly 100 hard currency at once, with no wait
			// needed.
			ClientFixture.Cheat(CheatCommands.Payment, "100");
			Assert.Equal(hardCurrency + 100, Player.CurrencyHard);
		}

		[Fact]
		public void InboxEntriesAreCollectedOneOrAllOfATypeAndAnExpiredOneIsGone()
		{
			RewardInboxModel inbox = ModelRegistry.Get<RewardInboxModel>();
			var collected = new List<RewardVO>();
			SignalRegistry<RewardVO>.Get<InboxRewardCollectedSignal>().AddListener(collected.Add);
			var errors = ShownPopups();

			bool updated = false;
			SignalRegistry.Get<RewardInboxUpdatedSignal>().AddListener(() => updated = true);
			// Loads the inbox into the model before entries are looked up by type.
			SignalRegistry.Get<GetRewardInboxDataSignal>().Dispatch();
			ClientFixture.RunUntil(() => updated);

			ClientFixture.Cheat(CheatCommands.AddRewardToInbox, "SoftCurrency 100");
			// The newest entry has the highest id, so Max picks the entry the cheat just added.
			int entry = inbox.GetInboxEntries(RewardTypes.SoftCurrency).Max(e => e.Id);
			int softCurrency = Player.CurrencySoft;
			SignalRegistry<int>.Get<CollectInboxRewardSignal>().Dispatch(entry);
			ClientFixture.RunUntil(() => collected.Count == 1);
			Assert.Equal(100, collected[0].SoftCurrency);
			Assert.Equal(softCurrency + 100, Player.CurrencySoft);

			ClientFixture.Cheat(CheatCommands.AddRewardToInbox, "HardCurrency 5");
			int hardEntries = inbox.GetInboxEntryCount(RewardTypes.HardCurrency);
			int hardCurrency = Player.CurrencyHard;
			// One collect-all request gives a single combined reward, so the collected count rises
			// by one even though at least two hard-currency entries were pending.
			SignalRegistry<RewardTypes>.Get<CollectAllInboxRewardsOfTypeSignal>().Dispatch(RewardTypes.HardCurrency);
			ClientFixture.RunUntil(() => collected.Count == 2);
			Assert.True(hardEntries >= 2);
			Assert.Equal(0, inbox.GetInboxEntryCount(RewardTypes.HardCurrency));
			// The combined reward's HardCurrency is exactly what the balance gains.
			Assert.Equal(hardCurrency + collected[1].HardCurrency, Player.CurrencyHard);

			ClientFixture.Cheat(CheatCommands.AddRewardToInbox, "SoftCurrency 50");
			entry = inbox.GetInboxEntries(RewardTypes.SoftCurrency).Max(e => e.Id);
			// The argument is the entry id followed by -1, e.g. "17 -1" for entry 17; the entry
			// drops out of the model at once, with no wait.
			ClientFixture.Cheat(CheatCommands.SetInboxTimer, entry + " -1");
			Assert.DoesNotContain(inbox.GetInboxEntries(RewardTypes.SoftCurrency), e => e.Id == entry);

			// Collecting an entry that has gone is answered with an error popup, not a reward.
			SignalRegistry<int>.Get<CollectInboxRewardSignal>().Dispatch(entry);
			ClientFixture.RunUntil(() => errors.Count == 1);
			Assert.Equal("error_InvalidReward", errors[0].Text);
		}

		[Fact]
		public void QuestLogsTheQuestUpdatePushAndGuideMe()
		{
			QuestModel quests = ModelRegistry.Get<QuestModel>();
			bool logUpdated = false;
			var toasts = new List<ToastPopupDataVO>();
			SignalRegistry.Get<QuestLogUpdatedSignal>().AddListener(() => logUpdated = true);
			SignalRegistry<ToastPopupDataVO>.Get<ShowToastPopupSignal>().AddListener(toasts.Add);

			// Asks only for the weekly log; quest 4 in it starts out as Started.
			SignalRegistry<IList<QuestTypes>>.Get<GetQuestLogRequestSignal>().Dispatch(new[] { QuestTypes.Weekly });
			ClientFixture.RunUntil(() => logUpdated);
			Assert.Equal(QuestStates.Started, quests.GetQuestsOfType(QuestTypes.Weekly).Single(quest => quest.Key == 4).Value.State);

			// The flag is cleared so the next assert proves that the cheat itself raised a log
			// update, synchronously.
			logUpdated = false;
			ClientFixture.Cheat(CheatCommands.SetQuest, "4 Completed 2");
			Assert.True(logUpdated);
			Assert.Equal(QuestStates.Completed, quests.GetQuestsOfType(QuestTypes.Weekly).Single(quest => quest.Key == 4).Value.State);
			Assert.Equal(1, quests.NumberOfCompletedWeeklyQuests);
			// Completing the quest shows exactly one toast, of the quest-completed type.
			Assert.Equal(ToastPopupTypes.QuestCompleted, toasts.Single().Type);

			var dialogs = new List<DialogNames>();
			SignalRegistry<DialogNames, TransitionContext>.Get<OpenDialogSignal>().AddListener((name, context) => dialogs.Add(name));
			var row = new GameObject("GuideQuest", typeof(RectTransform));
			// The row stays inactive while its parts are attached. Unity only runs Awake/OnEnable
			// of GuideQuestItemView on activation, after CollectButton is assigned.
			row.SetActive(false);
			var button = new GameObject("StartButton", typeof(RectTransform));
			button.transform.SetParent(row.transform, false);
			button.AddComponent<Button>();
			// The button needs a child label carrying BaseLabel.
			new GameObject("Label", typeof(RectTransform), typeof(BaseLabel)).transform.SetParent(button.transform, false);
			GuideQuestItemView view = row.AddComponent<GuideQuestItemView>();
			view.CollectButton = button.AddComponent<BaseButton>();
			row.SetActive(true);

			// Binds the view to guide quest 2; clicking its Button then opens the Gacha dialog.
			view.UpdateView(quests.GetQuestsOfType(QuestTypes.Guide).Single(quest => quest.Key == 2));
			button.GetComponent<Button>().onClick.Invoke();
			ClientFixture.RunUntil(() => dialogs.Count > 0);
			Assert.Equal(DialogNames.Gacha, dialogs.Single());
		}

		[Fact]
		public void CollectingAQuestNotYetCompletedIsRefused()
		{
			var errors = ShownPopups();

			// Quest 2 is not completed, so the collect request is refused with an error popup and
			// grants no reward.
			SignalRegistry<int>.Get<CollectQuestRewardRequestSignal>().Dispatch(2);
			ClientFixture.RunUntil(() => errors.Count == 1);

			Assert.Equal("error_QuestNotCompleted", errors[0].Text);
		}

		[Fact]
		public void NewsComeWithThePlayerDataAndOpenTheNewsPopup()
		{
			bool updated = false;
			SignalRegistry.Get<NewsUpdatedSignal>().AddListener(() => updated = true);
			var popups = OpenedPopups();
			// ServerPlayer is edited only while holding the lock on client.Server, as every edit
			// of it in these tests is.
			lock (client.Server)
			{
				// Of the two news ids sent, the model counts one, as the NewsCount assert shows.
				client.ServerPlayer.News = new List<int> { 1, 99 };
			}

			SignalRegistry.Get<PlayerDataRequestSignal>().Dispatch();
			ClientFixture.RunUntil(() => updated);
			Assert.Equal(1, ModelRegistry.Get<NewsModel>().NewsCount);

			// The popup opens synchronously; its context lists the news, and the first entry has a
			// title id and a guide.
			SignalRegistry.Get<ShowNewsSignal>().Dispatch();
			var news = (NewsContext)popups.Single(popup => popup.Key == PopupNames.NewsPopup).Value;
			Assert.Equal("news_title_1", news.News[0].TitleTextId);
			Assert.True(news.News[0].HasGuide);
		}

		[Fact]
		public void PointEventsAreFetchedAndThePointPushShowsTheGain()
		{
			bool updated = false;
			var gains = new List<int>();
			SignalRegistry<GameEventTypes>.Get<EventsUpdatedSignal>().AddListener(type => updated = true);
			SignalRegistry<GameEventTypes, int, int>.Get<EventPointsUpdatedSignal>().AddListener((type, id, points) => gains.Add(points));
			EventService events = ServiceRegistry.Get<EventService>();

			SignalRegistry<GameEventTypes>.Get<GetEventsSignal>().Dispatch(GameEventTypes.PointEvent);
			ClientFixture.RunUntil(() => updated);
			// The baseline is the progress of the single point event, read before points are
			// added.
			int points = events.GetEvents(GameEventTypes.PointEvent).Single().CurrentProgress;

			updated = false;
			// The cheat raises the points push synchronously: one gain of 130, an events update,
			// progress up by 130 on event 1 and rank 1.
			ClientFixture.Cheat(CheatCommands.AddEventPoint, "130");
			Assert.Equal(new[] { 130 }, gains);
			Assert.True(updated);
			Assert.Equal(points + 130, events.GetEvent(GameEventTypes.PointEvent, 1).CurrentProgress);
			Assert.Equal(1, events.GetLeaderboardInfo(GameEventTypes.PointEvent, 1).MyRank.Rank);
		}

		[Fact]
		public void PrimeDayActivatesRewardsPaymentsAndExpiresAndPrimeTimeActivatesWithThePackages()
		{
			var activated = new List<PrimeTypes>();
			var deactivated = new List<PrimeTypes>();
			SignalRegistry<PrimeTypes>.Get<PrimeActivatedSignal>().AddListener(activated.Add);
			SignalRegistry<PrimeTypes>.Get<PrimeDeactivatedSignal>().AddListener(deactivated.Add);
			var popups = OpenedPopups();
			PrimeDayModel primeDay = ModelRegistry.Get<PrimeDayModel>();

			// This cheat activates only the global prime day, and its state becomes Active.
			ClientFixture.Cheat(CheatCommands.ResetPrimeday, "1 3600");
			Assert.Equal(new[] { PrimeTypes.GlobalPrimeDay }, activated);
			Assert.Equal(TimestampStates.Active, primeDay.State);

			// A payment during prime day counts once, opens a MessageBox and puts a hard-currency
			// reward from "PrimeDay" in the inbox.
			ClientFixture.Cheat(CheatCommands.Payment, "100");
			Assert.Equal(1, primeDay.PrimeDayInfo.ReceivedCount);
			Assert.Contains(popups, popup => popup.Key == PopupNames.MessageBox);
			Assert.Contains(ModelRegistry.Get<RewardInboxModel>().GetInboxEntries(RewardTypes.HardCurrency), entry => entry.Sender == "PrimeDay");

			// Cleared so the wait below counts only deactivations caused by this second reset; it
			// waits for two of them.
			deactivated.Clear();
			ClientFixture.Cheat(CheatCommands.ResetPrimeday, "1 1");
			ClientFixture.RunUntil(() => deactivated.Count == 2);
			Assert.Equal(TimestampStates.Expired, primeDay.State);

			lock (client.Server)
			{
				// Prime time is set to end 600 seconds from now with a bonus of 20.
				client.ServerPlayer.PrimeTimeEnd = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 600;
				client.ServerPlayer.PrimeTimeBonus = 20;
			}
			try
			{
				// Payment initialization fetches the prime time state, which raises
				// GlobalPrimeTime activation.
				SignalRegistry.Get<InitializePaymentsSignal>().Dispatch();
				ClientFixture.RunUntil(() => activated.Contains(PrimeTypes.GlobalPrimeTime));
			}
			finally
			{
				lock (client.Server)
				{
					// Only the end time is cleared; the bonus asserted below stays in the client
					// model from the fetch.
					client.ServerPlayer.PrimeTimeEnd = 0;
				}
			}
			Assert.Equal(20, ModelRegistry.Get<PrimeTimeModel>().PrimeTimeInfo.Bonus);
		}
	}
}
