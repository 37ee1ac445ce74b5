// Stand-in for the game server (not the real one): the economy requests (chests, gacha, shop, in-game
// store, reward inbox, quest logs, payment packages, point events) and the pushes that go with them,
// answered from the request, the player's data, the client's balancing assets (chests, gacha, shop,
// in-game store, rewards) and what of the economy has no place in them (seed.json's "Economy").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Com.Elroria.Riftworlds.Data.Rewards;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Async;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Offers;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using Com.Elroria.Riftworlds.Protobuf.Gameevent;
using Com.Quabeto.Core.Protocol.Player;
using Core.Net;
using SilentOrbit.ProtocolBuffers;

namespace RiftWorlds.Server
{
	public partial class GameServer
	{
		private const string ChestConfiguration = "Chest/ChestConfiguration";
		private const string InGameStoreConfiguration = "InGameStore/InGameStoreConfiguration";


		/// <summary>
		/// The point events run from the server's start.
		/// </summary>
		private readonly int eventsStart = Now();

		private EconomyBalancing Economy
		{
			get { return state.Seed.Economy; }
		}

		/// <summary>
		/// Sends a message the client did not ask for on the session's connection; it arrives before
		/// the reply of the request being answered.
		/// </summary>
		private static void Push(Session session, GameCommands command, IProtoBuf message)
		{
			session.Connection.Send(new BinaryServerCommand((int)command, message.ToBytes()));
			Console.WriteLine("game: " + command + " pushed");
		}

		/// <summary>
		/// A player delta with the player's currencies; the client overwrites TutorialFinished with
		/// every delta, so it goes along.
		/// </summary>
		private static PlayerProto PlayerDelta(PlayerProto player)
		{
			return new PlayerProto
			{
				PlayerId = player.PlayerId,
				TutorialFinished = player.TutorialFinished,
				CurrencyHard = player.CurrencyHard,
				CurrencySoft = player.CurrencySoft,
				HeroIdsAdded = new List<long>(),
				TicketsAdded = new List<TicketProto>(),
				TicketsModified = new List<TicketProto>()
			};
		}

		/// <summary>
		/// Gives the reward's currencies and tickets to the player and writes them into the delta (a
		/// new one when none is given), which it returns.
		/// </summary>
		private static PlayerProto Grant(PlayerProto player, RewardProto reward, PlayerProto delta = null)
		{
			delta = delta ?? PlayerDelta(player);
			player.CurrencySoft += reward.SoftCurrency ?? 0;
			player.CurrencyHard += reward.HardCurrency ?? 0;
			delta.CurrencySoft = player.CurrencySoft;
			delta.CurrencyHard = player.CurrencyHard;
			foreach (TicketProto ticket in reward.Tickets ?? new List<TicketProto>())
			{
				OwnedTicket(player, ticket.ConfigId, delta).Amount += ticket.Amount;
			}
			return delta;
		}

		/// <summary>
		/// The player's ticket of the kind, added at 0 when there is none; the delta carries it as
		/// added or modified.
		/// </summary>
		private static TicketProto OwnedTicket(PlayerProto player, int configId, PlayerProto delta)
		{
			TicketProto owned = player.Tickets.FirstOrDefault(t => t.ConfigId == configId);
			if (owned == null)
			{
				owned = new TicketProto { ConfigId = configId };
				player.Tickets.Add(owned);
				delta.TicketsAdded.Add(owned);
			}
			else
			{
				delta.TicketsModified.Add(owned);
			}
			return owned;
		}

		/// <summary>
		/// Takes the price from the player; false when the player has too little of that currency.
		/// </summary>
		private static bool Pay(PlayerProto player, CurrencyTypes currency, int price)
		{
			if (currency == CurrencyTypes.HardCurrency)
			{
				if (player.CurrencyHard < price)
				{
					return false;
				}
				player.CurrencyHard -= price;
			}
			else
			{
				if (player.CurrencySoft < price)
				{
					return false;
				}
				player.CurrencySoft -= price;
			}
			return true;
		}

		private static ErrorCodes NotEnough(CurrencyTypes currency)
		{
			return currency == CurrencyTypes.HardCurrency ? ErrorCodes.NotEnoughHardCurrency : ErrorCodes.NotEnoughSoftCurrency;
		}

		#region Chests

		/// <summary>
		/// The chest inventory's delta: the crown chest and the next free chest as they are now, and
		/// the chests changed or removed.
		/// </summary>
		private static PlayerChestsProto ChestDelta(PlayerChestsProto chests, List<ChestProto> modified, List<ChestProto> removed)
		{
			return new PlayerChestsProto
			{
				CrownChest = chests.CrownChest,
				NextFreeChestTimeStamp = chests.NextFreeChestTimeStamp,
				ChestsModified = modified,
				ChestsRemoved = removed
			};
		}

		/// <summary>
		/// Free chests come one per interval while a free slot is empty; the crown chest comes once
		/// its cooldown is over and the player has the crown points for it.
		/// </summary>
		private void UpdateChestTimers(PlayerChestsProto chests)
		{
			int slots = ChestSetting("FreeChestSlotAmount");
			while (chests.NextFreeChestTimeStamp <= Now() && chests.FreeChests.Count < slots)
			{
				chests.FreeChests.Add(new ChestProto { ChestId = NextChestId(chests), ConfigId = ChestOfRarity("Free") });
				chests.NextFreeChestTimeStamp = chests.FreeChests.Count < slots ? chests.NextFreeChestTimeStamp + ChestSetting("FreeChestInterval") : null;
			}
			CrownChestProto crown = chests.CrownChest;
			if (crown.Chest == null && !(crown.CooldownEndTimestamp > Now()) && crown.Points >= ChestSetting("RequiredCrownChestPoints"))
			{
				chests.CrownChest = new CrownChestProto { Points = crown.Points, Chest = new ChestProto { ChestId = NextChestId(chests), ConfigId = ChestOfRarity("Crown") } };
			}
		}

		private static int ChestSetting(string name)
		{
			return (int)BalancingAsset(ChestConfiguration)["ChestSystem"][name];
		}

		/// <summary>
		/// The configuration id of the free or the crown chest.
		/// </summary>
		private static int ChestOfRarity(string rarity)
		{
			return (int)BalancingRow(ChestConfiguration, "Chests", chest => (string)chest["Rarity"] == rarity)["Id"];
		}

		private static int NextChestId(PlayerChestsProto chests)
		{
			return chests.Chests.Concat(chests.FreeChests).Select(c => c.ChestId).Concat(new[] { chests.CrownChest.Chest == null ? 0 : chests.CrownChest.Chest.ChestId }).Max() + 1;
		}

		/// <summary>
		/// One chest unlocks at a time, for its configured duration.
		/// </summary>
		private IProtoBuf UnlockChest(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new UnlockChestResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			int chestId = UnlockChestRequest.Deserialize(payload).EntryId;
			PlayerChestsProto chests = session.Account.Data.Chests;
			ChestProto chest = chests.Chests.FirstOrDefault(c => c.ChestId == chestId);
			JsonNode config = chest == null ? null : BalancingRow(ChestConfiguration, "Chests", chest.ConfigId);
			if (config == null)
			{
				return new UnlockChestResponse { Error = Error(ErrorCodes.InvalidChest) };
			}
			if (chest.UnlockTimeStamp != null)
			{
				return new UnlockChestResponse { Error = Error(chest.UnlockTimeStamp <= Now() ? ErrorCodes.ChestAlreadyUnlocked : ErrorCodes.ChestAlreadyUnlocking) };
			}
			if (chests.Chests.Any(c => c.UnlockTimeStamp > Now()))
			{
				return new UnlockChestResponse { Error = Error(ErrorCodes.OtherChestUnlockingInProgress) };
			}
			chest.UnlockTimeStamp = Now() + (int)config["UnlockDuration"];
			return new UnlockChestResponse { Deltas = new DeltaUpdateProto { Chests = ChestDelta(chests, new List<ChestProto> { chest }, null) } };
		}

		/// <summary>
		/// A normal chest is collected once unlocked, or earlier for hard currency: at least the
		/// share of its start price that the time left is of its duration. A free chest waits in the
		/// free slots, the crown chest until its cooldown is over.
		/// </summary>
		private IProtoBuf CollectChest(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new CollectChestResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			CollectChestRequest request = CollectChestRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			PlayerChestsProto chests = data.Chests;
			UpdateChestTimers(chests);
			List<ChestProto> removed = new List<ChestProto>();
			ChestProto chest;

			switch (request.ChestType)
			{
				case ChestTypes.FreeChest:
					chest = chests.FreeChests.FirstOrDefault();
					if (chest == null)
					{
						return new CollectChestResponse { Error = Error(ErrorCodes.CannotCollectYet) };
					}
					chests.FreeChests.Remove(chest);
					chests.NextFreeChestTimeStamp = chests.NextFreeChestTimeStamp ?? Now() + ChestSetting("FreeChestInterval");
					break;
				case ChestTypes.CrownChest:
					chest = chests.CrownChest == null ? null : chests.CrownChest.Chest;
					if (chest == null)
					{
						return new CollectChestResponse { Error = Error(ErrorCodes.CannotCollectYet) };
					}
					chests.CrownChest = new CrownChestProto { Points = 0, CooldownEndTimestamp = Now() + Economy.CrownChestCooldown };
					break;
				default:
					chest = chests.Chests.FirstOrDefault(c => c.ChestId == request.EntryId);
					if (chest == null)
					{
						return new CollectChestResponse { Error = Error(ErrorCodes.InvalidChest) };
					}
					if (request.UseHardCurrency)
					{
						if (request.HardCurrencyAmount < UnlockPrice(chest))
						{
							return new CollectChestResponse { Error = Error(ErrorCodes.ChestCollectHCMismatch) };
						}
						if (!Pay(data.Player, CurrencyTypes.HardCurrency, request.HardCurrencyAmount))
						{
							return new CollectChestResponse { Error = Error(ErrorCodes.NotEnoughHardCurrency) };
						}
					}
					else if (!(chest.UnlockTimeStamp <= Now()))
					{
						return new CollectChestResponse { Error = Error(ErrorCodes.CannotCollectYet) };
					}
					chests.Chests.Remove(chest);
					removed.Add(chest);
					break;
			}

			RewardProto reward = BalancingReward((int)BalancingRow(ChestConfiguration, "Chests", chest.ConfigId)["RewardId"]);
			PlayerProto player = Grant(data.Player, reward);
			return new CollectChestResponse
			{
				Reward = reward,
				Deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { player }, Chests = ChestDelta(chests, null, removed) }
			};
		}

		/// <summary>
		/// The start price for a locked chest, else its share for the time left, rounded up.
		/// </summary>
		private int UnlockPrice(ChestProto chest)
		{
			JsonNode config = BalancingRow(ChestConfiguration, "Chests", chest.ConfigId);
			int price = (int)config["StartHardCurrencyUnlockPrice"];
			if (chest.UnlockTimeStamp == null)
			{
				return price;
			}
			int left = Math.Max(0, chest.UnlockTimeStamp.Value - Now());
			return (int)Math.Ceiling(price * left / (double)config["UnlockDuration"]);
		}

		#endregion

		#region Gacha and shop

		/// <summary>
		/// One ticket and its soft currency price give a new hero of one of the ticket's hero
		/// configurations.
		/// </summary>
		private IProtoBuf RedeemHeroGachaTicket(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new RedeemHeroGachaTicketResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			TicketProto wanted = RedeemHeroGachaTicketRequest.Deserialize(payload).Tickets;
			PlayerData data = session.Account.Data;
			PlayerProto player = data.Player;
			GachaTicketBalancing config = Economy.GachaTickets.FirstOrDefault(t => t.ConfigId == wanted.ConfigId);
			JsonNode ticket = BalancingRow("Gacha/GachaConfiguration", "Tickets", wanted.ConfigId);
			TicketProto owned = player.Tickets.FirstOrDefault(t => t.ConfigId == wanted.ConfigId);
			if (config == null || ticket == null || wanted.Amount != 1)
			{
				return new RedeemHeroGachaTicketResponse { Error = Error(ErrorCodes.InvalidTicketAmount) };
			}
			if (owned == null || owned.Amount < 1)
			{
				return new RedeemHeroGachaTicketResponse { Error = Error(ErrorCodes.NotEnoughTickets) };
			}
			if (data.Heroes.Count >= player.HeroCollectionLimit)
			{
				return new RedeemHeroGachaTicketResponse { Error = Error(ErrorCodes.ReachedHeroLimit) };
			}
			if (!Pay(player, CurrencyTypes.SoftCurrency, (int)ticket["SoftCurrencyCost"]))
			{
				return new RedeemHeroGachaTicketResponse { Error = Error(ErrorCodes.NotEnoughSoftCurrency) };
			}

			owned.Amount--;
			HeroProto hero = AddHero(data, config.HeroConfigIds[Random.Shared.Next(config.HeroConfigIds.Count)], (int)ticket["MinStars"]);

			PlayerProto delta = PlayerDelta(player);
			delta.HeroIdsAdded.Add(hero.HeroId);
			delta.TicketsModified.Add(owned);
			return new RedeemHeroGachaTicketResponse
			{
				NewHeroId = hero.HeroId,
				Deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { delta }, Heroes = new HeroesDeltaProto { HeroesAdded = new List<HeroProto> { hero } } }
			};
		}

		private IProtoBuf BuyIngameShopPackage(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new BuyIngameShopPackageResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			int packageId = BuyIngameShopPackageRequest.Deserialize(payload).PackageId;
			PlayerProto player = session.Account.Data.Player;
			JsonNode package = BalancingRow("Shop/ShopConfiguration", "Packages", packageId);
			if (package == null)
			{
				return new BuyIngameShopPackageResponse { Error = Error(ErrorCodes.InvalidShopPackage) };
			}
			int hard = (int)package["HardCurrencyCost"], soft = (int)package["SoftCurrencyCost"];
			if (player.CurrencyHard < hard || player.CurrencySoft < soft)
			{
				return new BuyIngameShopPackageResponse { Error = Error(NotEnough(player.CurrencyHard < hard ? CurrencyTypes.HardCurrency : CurrencyTypes.SoftCurrency)) };
			}
			Pay(player, CurrencyTypes.HardCurrency, hard);
			Pay(player, CurrencyTypes.SoftCurrency, soft);
			PlayerProto delta = Grant(player, BalancingReward((int)package["RewardId"]));
			return new BuyIngameShopPackageResponse { PackageId = packageId, Deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { delta } } };
		}

		#endregion

		#region In-game store

		/// <summary>
		/// A fresh offer from the pool for the slot.
		/// </summary>
		private IngameStoreItemProto StoreItem(int slot)
		{
			IngameStoreItemProto offer = Economy.StoreOffers[Random.Shared.Next(Economy.StoreOffers.Count)];
			return new IngameStoreItemProto { SlotNo = slot, Price = offer.Price, CurrencyType = offer.CurrencyType, Sold = false, Reward = offer.Reward };
		}

		/// <summary>
		/// The slot's unlock rule; null for no such slot.
		/// </summary>
		private static JsonNode StoreSlot(int slot)
		{
			return BalancingRow(InGameStoreConfiguration, "Slots", s => (int)s["Slot"] == slot);
		}

		private static int StoreSetting(string name)
		{
			return (int)BalancingAsset(InGameStoreConfiguration)["Store"][name];
		}

		/// <summary>
		/// The store's state without its items, with the given item changes.
		/// </summary>
		private static IngameStoreProto StoreDelta(IngameStoreProto store, List<IngameStoreItemProto> added, List<IngameStoreItemProto> modified)
		{
			return new IngameStoreProto { UnlockedSlotAmount = store.UnlockedSlotAmount, NextRefreshTimestamp = store.NextRefreshTimestamp, ItemsAdded = added, ItemsModified = modified };
		}

		/// <summary>
		/// Once the refresh time has passed, the unlocked slots get new offers.
		/// </summary>
		private IProtoBuf GetIngameStore(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetIngameStoreResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			IngameStoreProto store = session.Account.Data.IngameStore;
			if (store.NextRefreshTimestamp <= Now())
			{
				store.Items = store.Items.Select(item => StoreItem(item.SlotNo)).ToList();
				store.NextRefreshTimestamp = Now() + StoreSetting("RefreshInterval");
			}
			return new GetIngameStoreResponse { Store = store };
		}

		private IProtoBuf BuyIngameStoreItem(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new BuyIngameStoreItemResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			int slot = BuyIngameStoreItemRequest.Deserialize(payload).Slot;
			PlayerData data = session.Account.Data;
			IngameStoreItemProto item = data.IngameStore.Items.FirstOrDefault(i => i.SlotNo == slot);
			if (item == null)
			{
				return new BuyIngameStoreItemResponse { Error = Error(StoreSlot(slot) != null ? ErrorCodes.LockedIngameStoreSlot : ErrorCodes.InvalidIngameStoreSlot) };
			}
			if (item.Sold)
			{
				return new BuyIngameStoreItemResponse { Error = Error(ErrorCodes.AlreadyBought) };
			}
			if (!Pay(data.Player, item.CurrencyType, item.Price))
			{
				return new BuyIngameStoreItemResponse { Error = Error(NotEnough(item.CurrencyType)) };
			}
			item.Sold = true;
			PlayerProto delta = Grant(data.Player, item.Reward);
			return new BuyIngameStoreItemResponse
			{
				Slot = slot,
				Deltas = new DeltaUpdateProto
				{
					Players = new List<PlayerProto> { delta },
					IngameStore = StoreDelta(data.IngameStore, null, new List<IngameStoreItemProto> { item })
				}
			};
		}

		/// <summary>
		/// Slots unlock in order, from their player level on, for their price; an unlocked slot gets
		/// an offer.
		/// </summary>
		private IProtoBuf UnlockIngameStoreSlot(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new UnlockIngameStoreSlotResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			int slot = UnlockIngameStoreSlotRequest.Deserialize(payload).Slot;
			PlayerData data = session.Account.Data;
			IngameStoreProto store = data.IngameStore;
			JsonNode config = StoreSlot(slot);
			ErrorCodes? refusal = null;
			if (config == null)
			{
				refusal = ErrorCodes.InvalidIngameStoreSlot;
			}
			else if (store.Items.Any(i => i.SlotNo == slot))
			{
				refusal = ErrorCodes.IngameStoreAlreadyUnlocked;
			}
			else if (BalancingAsset(InGameStoreConfiguration)["Slots"].AsArray().Any(s => (int)s["Slot"] < slot && store.Items.All(i => i.SlotNo != (int)s["Slot"])))
			{
				refusal = ErrorCodes.UnlockPreviousSlotsFirst;
			}
			else if (data.Player.Level < (int)config["RequiredPlayerLevel"])
			{
				refusal = ErrorCodes.LevelIsTooLow;
			}
			else if (!Pay(data.Player, Enum.Parse<CurrencyTypes>((string)config["UnlockCurrencyType"]), (int)config["UnlockAmount"]))
			{
				refusal = NotEnough(Enum.Parse<CurrencyTypes>((string)config["UnlockCurrencyType"]));
			}
			if (refusal != null)
			{
				return new UnlockIngameStoreSlotResponse { Error = Error(refusal.Value) };
			}

			IngameStoreItemProto item = StoreItem(slot);
			store.Items.Add(item);
			store.UnlockedSlotAmount++;
			return new UnlockIngameStoreSlotResponse
			{
				Slot = slot,
				Deltas = new DeltaUpdateProto
				{
					Players = new List<PlayerProto> { PlayerDelta(data.Player) },
					IngameStore = StoreDelta(store, new List<IngameStoreItemProto> { item }, null)
				}
			};
		}

		/// <summary>
		/// New offers in every unlocked slot before the refresh time, for hard currency.
		/// </summary>
		private IProtoBuf RefreshIngameStore(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new RefreshIngameStoreResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			PlayerData data = session.Account.Data;
			IngameStoreProto store = data.IngameStore;
			if (!Pay(data.Player, CurrencyTypes.HardCurrency, StoreSetting("RefreshHcCost")))
			{
				return new RefreshIngameStoreResponse { Error = Error(ErrorCodes.NotEnoughHardCurrency) };
			}
			store.Items = store.Items.Select(item => StoreItem(item.SlotNo)).ToList();
			store.NextRefreshTimestamp = Now() + StoreSetting("RefreshInterval");
			return new RefreshIngameStoreResponse
			{
				Deltas = new DeltaUpdateProto
				{
					Players = new List<PlayerProto> { PlayerDelta(data.Player) },
					IngameStore = StoreDelta(store, null, store.Items)
				}
			};
		}

		#endregion

		#region Reward inbox and quest logs

		/// <summary>
		/// Entries past their expiry are gone.
		/// </summary>
		private static void DropExpiredInboxEntries(PlayerData data)
		{
			data.Inbox.RemoveAll(entry => entry.ExpireTimeStamp <= Now());
		}

		/// <summary>
		/// All the named entries or none: a missing or expired one refuses the request.
		/// </summary>
		private IProtoBuf CollectReward(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new CollectRewardResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			List<int> ids = CollectRewardRequest.Deserialize(payload).EntryIds;
			PlayerData data = session.Account.Data;
			DropExpiredInboxEntries(data);
			List<RewardInboxEntryProto> entries = data.Inbox.Where(entry => ids.Contains(entry.EntryId.Value)).ToList();
			if (ids.Count == 0 || entries.Count != ids.Distinct().Count())
			{
				return new CollectRewardResponse { Error = Error(ErrorCodes.InvalidReward) };
			}

			PlayerProto delta = PlayerDelta(data.Player);
			foreach (RewardInboxEntryProto entry in entries)
			{
				data.Inbox.Remove(entry);
				Grant(data.Player, entry.Reward, delta);
			}
			return new CollectRewardResponse
			{
				Rewards = entries,
				Deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { delta }, Rewards = new RewardInboxProto { RewardsRemoved = entries } }
			};
		}

		/// <summary>
		/// A new inbox entry, of the type of what the reward gives.
		/// </summary>
		private static RewardInboxEntryProto AddInboxEntry(PlayerData data, RewardProto reward, string sender)
		{
			RewardInboxEntryProto entry = new RewardInboxEntryProto
			{
				EntryId = data.Inbox.Select(e => e.EntryId.Value).DefaultIfEmpty(0).Max() + 1,
				RewardType = reward.HardCurrency != null ? RewardTypes.HardCurrency : reward.SoftCurrency != null ? RewardTypes.SoftCurrency : RewardTypes.Ticket,
				Sender = sender,
				Reward = reward
			};
			data.Inbox.Add(entry);
			return entry;
		}

		/// <summary>
		/// The quests of the asked types, with the completed quests per type and the next daily
		/// refresh (midnight UTC).
		/// </summary>
		private IProtoBuf GetQuestLogs(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetQuestLogsResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			List<QuestTypes> types = GetQuestLogsRequest.Deserialize(payload).Type;
			List<QuestProto> quests = session.Account.Data.Quests;
			return new GetQuestLogsResponse
			{
				Quests = quests.Where(q => types.Contains(q.Type)).ToList(),
				BriefDaily = Completed(quests, QuestTypes.Daily),
				BriefWeekly = Completed(quests, QuestTypes.Weekly),
				BriefMonthly = Completed(quests, QuestTypes.Monthly),
				BriefEpic = Completed(quests, QuestTypes.Epic),
				BriefGuide = Completed(quests, QuestTypes.Guide),
				DailyQuestRefreshTimestamp = NextMidnight()
			};
		}

		private static int Completed(List<QuestProto> quests, QuestTypes type)
		{
			return quests.Count(q => q.Type == type && q.State == QuestStates.Completed);
		}

		#endregion

		#region News, payments, point events

		/// <summary>
		/// The player's news, sent with the player data.
		/// </summary>
		private static void PushNews(Session session)
		{
			List<NewsPopupData> news = session.Account.Data.News.Select(id => new NewsPopupData { NewsId = id }).ToList();
			Push(session, GameCommands.AsyncNewsPopup, new NotifyNewsPopupResponse { NewsPopups = news });
		}

		/// <summary>
		/// The real-money packages of every store; during the player's prime time the prime offer
		/// follows them.
		/// </summary>
		private IProtoBuf PaymentPackageList(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				// The payment protocol's reply holds a code, not an error message; NoPlayer is 0, as
				// is success, so the refusal shows as the missing package list.
				return new PaymentPackageListResponseMsg { ErrorCode = (uint)ErrorCodes.NoPlayer };
			}
			PlayerData data = session.Account.Data;
			if (data.PrimeTimeEnd > Now())
			{
				Push(session, GameCommands.Core_PrimeOffer, new PrimeOfferResponseMsg { RemainingTime = (int)(data.PrimeTimeEnd - Now()), BonusPremium = data.PrimeTimeBonus });
			}
			return new PaymentPackageListResponseMsg { ErrorCode = 0, PackageListJson = Economy.PaymentPackages.GetRawText() };
		}

		/// <summary>
		/// The event with the player on its leaderboard, ranked by points; no end time once over.
		/// </summary>
		private GameEventDetailProto EventDetail(PointEventBalancing pointEvent, PlayerData data)
		{
			int points;
			data.EventPoints.TryGetValue(pointEvent.EventId, out points);
			EventRankDetailProto me = new EventRankDetailProto { PlayerId = data.Player.PlayerId, Name = data.Player.Name, Point = points, LeaderHeroConfigId = data.PvPRank.LeaderHeroConfigId };
			List<EventRankDetailProto> ranks = pointEvent.Ranks
				.Select(r => new EventRankDetailProto { PlayerId = r.PlayerId, Name = r.Name, Point = r.Point, LeaderHeroConfigId = r.LeaderHeroConfigId })
				.Concat(new[] { me })
				.OrderByDescending(r => r.Point)
				.ToList();
			for (int i = 0; i < ranks.Count; i++)
			{
				ranks[i].Rank = i + 1;
			}
			int left = eventsStart + pointEvent.Seconds - Now();
			return new GameEventDetailProto
			{
				EventId = pointEvent.EventId,
				EventConfigId = pointEvent.EventConfigId,
				Type = GameEventTypes.PointEvent,
				SecondsUntilEnd = left > 0 ? left : (int?)null,
				LeaderBoard = new EventLeaderBoardProto { MyRank = me, Ranks = ranks }
			};
		}

		private IProtoBuf GetGameEvents(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetGameEventsResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			GameEventTypes type = GetGameEventsRequest.Deserialize(payload).Type;
			List<GameEventDetailProto> events = type == GameEventTypes.PointEvent
				? Economy.PointEvents.Select(e => EventDetail(e, session.Account.Data)).ToList()
				: new List<GameEventDetailProto>();
			return new GetGameEventsResponse { Events = events };
		}

		#endregion
	}
}
