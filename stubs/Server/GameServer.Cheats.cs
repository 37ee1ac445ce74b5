// Stand-in for the game server (not the real one): the developer cheats (SendCheat), one method per
// CheatCommands value, each answering with the deltas of what it changed and sending the pushes the real
// server sends after such a change.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using Com.Elroria.Riftworlds.Protobuf.Battle;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Offers;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using Com.Elroria.Riftworlds.Protobuf.Data.Rewarddata;
using Com.Elroria.Riftworlds.Protobuf.Gameevent;
using Com.Elroria.Riftworlds.Protobuf.Async;
using SilentOrbit.ProtocolBuffers;

namespace RiftWorlds.Server
{
	public partial class GameServer
	{
		private const string PrimeDayConfiguration = "PrimeDay/PrimeDayConfiguration";

		#region Cheats

		/// <summary>
		/// The parameters of every cheat, these and the system cheats, are separated by spaces or
		/// commas; a cheat that cannot read them, or an unknown cheat, is refused.
		/// </summary>
		private IProtoBuf SendCheat(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			SendCheatRequest request = SendCheatRequest.Deserialize(payload);
			string[] args = (request.Parameters ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
			SendCheatResponse response;
			try
			{
				switch (request.Cheat)
				{
					case CheatCommands.AddRewardToInbox: response = AddRewardToInbox(session, args); break;
					case CheatCommands.SetInboxTimer: response = SetInboxTimer(session, args); break;
					case CheatCommands.SetQuest: response = SetQuest(session, args); break;
					case CheatCommands.SetChestTimer: response = SetChestTimer(session, args); break;
					case CheatCommands.Payment: response = Payment(session, args); break;
					case CheatCommands.ResetPrimeday: response = ResetPrimeday(session, args); break;
					case CheatCommands.AddEventPoint: response = AddEventPoint(session, args); break;
					default: return SendSystemCheat(session, request.Cheat, args);
				}
			}
			catch (Exception e) when (e is FormatException || e is OverflowException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.InvalidParameters) };
			}
			response.CurrentServerTime = Now();
			return response;
		}

		/// <summary>
		/// "type amount": an inbox entry of that reward type (SoftCurrency, HardCurrency or Ticket of
		/// the first ticket configuration) and amount.
		/// </summary>
		private SendCheatResponse AddRewardToInbox(Session session, string[] args)
		{
			RewardTypes type = Enum.Parse<RewardTypes>(args[0]);
			int amount = int.Parse(args[1]);
			RewardProto reward;
			switch (type)
			{
				case RewardTypes.SoftCurrency: reward = new RewardProto { SoftCurrency = amount }; break;
				case RewardTypes.HardCurrency: reward = new RewardProto { HardCurrency = amount }; break;
				case RewardTypes.Ticket: reward = new RewardProto { Tickets = new List<TicketProto> { new TicketProto { ConfigId = Economy.GachaTickets[0].ConfigId, Amount = amount } } }; break;
				default: throw new ArgumentException("no inbox reward of type " + type);
			}
			RewardInboxEntryProto entry = AddInboxEntry(session.Account.Data, reward, "Cheat");
			return new SendCheatResponse { Deltas = new DeltaUpdateProto { Rewards = new RewardInboxProto { RewardsAdded = new List<RewardInboxEntryProto> { entry } } } };
		}

		/// <summary>
		/// "entryId seconds": the inbox entry expires that many seconds from now.
		/// </summary>
		private SendCheatResponse SetInboxTimer(Session session, string[] args)
		{
			int entryId = int.Parse(args[0]);
			RewardInboxEntryProto entry = session.Account.Data.Inbox.FirstOrDefault(e => e.EntryId == entryId);
			if (entry == null)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.InvalidReward) };
			}
			entry.ExpireTimeStamp = Now() + int.Parse(args[1]);
			return new SendCheatResponse { Deltas = new DeltaUpdateProto { Rewards = new RewardInboxProto { RewardsModified = new List<RewardInboxEntryProto> { entry } } } };
		}

		/// <summary>
		/// "questId state [progress]": the quest's new state, told to the client by the quest update
		/// push.
		/// </summary>
		private SendCheatResponse SetQuest(Session session, string[] args)
		{
			int questId = int.Parse(args[0]);
			List<QuestProto> quests = session.Account.Data.Quests;
			QuestProto quest = quests.FirstOrDefault(q => q.QuestId == questId);
			if (quest == null)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.InvalidQuest) };
			}
			quest.State = Enum.Parse<QuestStates>(args[1]);
			quest.Progress = args.Length > 2 ? int.Parse(args[2]) : quest.Progress;
			Push(session, GameCommands.NotifyQuestUpdate, new NotifyQuestUpdateResponse
			{
				Quest = new List<QuestProto> { quest },
				BriefDaily = Completed(quests, QuestTypes.Daily),
				BriefWeekly = Completed(quests, QuestTypes.Weekly),
				BriefMonthly = Completed(quests, QuestTypes.Monthly),
				BriefEpic = Completed(quests, QuestTypes.Epic),
				BriefGuide = Completed(quests, QuestTypes.Guide)
			});
			return new SendCheatResponse();
		}

		/// <summary>
		/// "chestId seconds": the chest unlocks that many seconds from now.
		/// </summary>
		private SendCheatResponse SetChestTimer(Session session, string[] args)
		{
			int chestId = int.Parse(args[0]);
			PlayerChestsProto chests = session.Account.Data.Chests;
			ChestProto chest = chests.Chests.FirstOrDefault(c => c.ChestId == chestId);
			if (chest == null)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.InvalidChest) };
			}
			chest.UnlockTimeStamp = Now() + int.Parse(args[1]);
			return new SendCheatResponse { Deltas = new DeltaUpdateProto { Chests = ChestDelta(chests, new List<ChestProto> { chest }, null) } };
		}

		/// <summary>
		/// "hardCurrency": a payment of that much hard currency, told by the payment push. During a
		/// prime day, each of its required amounts bought gives its reward into the inbox, up to its
		/// maximum buy amount, told by the prime day reward push.
		/// </summary>
		private SendCheatResponse Payment(Session session, string[] args)
		{
			int amount = int.Parse(args[0]);
			PlayerData data = session.Account.Data;
			DeltaUpdateProto deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { Grant(data.Player, new RewardProto { HardCurrency = amount }) } };
			List<RewardInboxEntryProto> rewards = new List<RewardInboxEntryProto>();

			PrimeDayState day = data.PrimeDay;
			JsonNode config = day == null || day.End <= Now() ? null : BalancingRow(PrimeDayConfiguration, "PrimeDays", day.ConfigId);
			RewardProto reward = config == null ? null : BalancingReward((int)config["RewardId"]);
			if (config != null)
			{
				day.BoughtHC += amount;
				while (day.ReceivedCount < (int)config["MaximalBuyAmount"] && day.BoughtHC >= (int)config["RequiredHardCurrencyAmount"] * (day.ReceivedCount + 1))
				{
					day.ReceivedCount++;
					rewards.Add(AddInboxEntry(data, reward, "PrimeDay"));
				}
			}
			if (rewards.Count > 0)
			{
				deltas.Rewards = new RewardInboxProto { RewardsAdded = rewards };
			}

			Push(session, GameCommands.PaymentReceived, new PaymentReceivedResponse { Deltas = deltas });
			for (int i = 0; i < rewards.Count; i++)
			{
				Push(session, GameCommands.AsyncPrimeDayRewards, new AsyncPrimeDayRewardsResponse
				{
					ConfigId = day.ConfigId,
					RemainingTime = (int)(day.End - Now()),
					ReceivedCount = day.ReceivedCount,
					BoughtHC = day.BoughtHC,
					Reward = reward
				});
			}
			return new SendCheatResponse();
		}

		/// <summary>
		/// "[configId [seconds]]": a new prime day of that configuration (else the first) for that
		/// long (else a day's length), told by the prime day push.
		/// </summary>
		private SendCheatResponse ResetPrimeday(Session session, string[] args)
		{
			int configId = args.Length > 0 ? int.Parse(args[0]) : (int)BalancingAsset(PrimeDayConfiguration)["PrimeDays"][0]["Id"];
			int seconds = args.Length > 1 ? int.Parse(args[1]) : Economy.PrimeDaySeconds;
			if (BalancingRow(PrimeDayConfiguration, "PrimeDays", configId) == null)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.InvalidParameters) };
			}
			PrimeDayState day = new PrimeDayState { ConfigId = configId, End = Now() + seconds };
			session.Account.Data.PrimeDay = day;
			Push(session, GameCommands.AsyncPrimeDay, new AsyncPrimeDayResponse { ConfigId = configId, RemainingTime = seconds, ReceivedCount = 0, BoughtHC = 0 });
			return new SendCheatResponse();
		}

		/// <summary>
		/// "points [eventId]": the player's points in that point event (else the first running one)
		/// grow, told by the point update push and then the event's new leaderboard.
		/// </summary>
		private SendCheatResponse AddEventPoint(Session session, string[] args)
		{
			int points = int.Parse(args[0]);
			PointEventBalancing pointEvent = args.Length > 1
				? Economy.PointEvents.FirstOrDefault(e => e.EventId == int.Parse(args[1]))
				: Economy.PointEvents.FirstOrDefault(e => eventsStart + e.Seconds > Now());
			if (pointEvent == null)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.InvalidParameters) };
			}
			PlayerData data = session.Account.Data;
			int before;
			data.EventPoints.TryGetValue(pointEvent.EventId, out before);
			data.EventPoints[pointEvent.EventId] = before + points;

			GameEventDetailProto detail = EventDetail(pointEvent, data);
			Push(session, GameCommands.ASyncPointEventUpdated, new AsyncPointEventUpdatedResponse
			{
				Deltas = new List<PointEventDeltaUpdateProto> { new PointEventDeltaUpdateProto { EventId = pointEvent.EventId, MyRank = detail.LeaderBoard.MyRank } }
			});
			Push(session, GameCommands.AsyncGameEvents, new AsyncGameEventsResponse { Event = detail });
			return new SendCheatResponse();
		}

		#endregion
	}
}
