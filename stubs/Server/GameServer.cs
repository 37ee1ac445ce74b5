// Stand-in for the game server (not the real one): accepts the client's TCP connections on loopback,
// reads framed requests through Core.Net's SocketConnection and answers each from the request and the
// in-memory State, replying under the request's command id.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Com.Elroria.Riftworlds.Data.Rewards;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using Com.Elroria.Riftworlds.Protobuf.Entities.Player;
using Core.Net;
using SilentOrbit.ProtocolBuffers;

namespace RiftWorlds.Server
{
	public partial class GameServer
	{
		/// <summary>
		/// What the server knows about one connection: the challenge it handed out and, after the
		/// login, the account.
		/// </summary>
		private class Session
		{
			public string Challenge;
			public Account Account;
			public SocketConnection Connection;
		}

		private delegate IProtoBuf Handler(Session session, byte[] payload);

		private readonly State state;
		private readonly TcpListener listener;
		private readonly int seasonEndTimestamp;
		private readonly Dictionary<GameCommands, Handler> handlers;

		public GameServer(State state, IPAddress address, int port)
		{
			this.state = state;
			listener = new TcpListener(address, port);
			seasonEndTimestamp = Now() + state.Seed.PvPSeasonSeconds;

			handlers = new Dictionary<GameCommands, Handler>
			{
				{ GameCommands.VersionCheck, VersionCheck },
				{ GameCommands.PrepareLogin, PrepareLogin },
				{ GameCommands.Login, Login },
				{ GameCommands.GetPlayerData, GetPlayerData },
				{ GameCommands.SetRatingFinished, SetRatingFinished },
				{ GameCommands.SetPlayerStage, SetPlayerStage },
				{ GameCommands.TutorialFinished, TutorialFinished },
				{ GameCommands.GetHeroData, GetHeroData },
				{ GameCommands.GetRuneInventoryData, GetRuneInventoryData },
				{ GameCommands.GetTeamData, GetTeamData },
				{ GameCommands.GetPvEProgressData, GetPvEProgressData },
				{ GameCommands.GetPvPData, GetPvPData },
				{ GameCommands.GetDailyDungeonProgressData, GetDailyDungeonProgressData },
				{ GameCommands.GetQuests, GetQuests },
				{ GameCommands.GetRewardInboxBrief, GetRewardInboxBrief },
				{ GameCommands.GetRewardInboxData, GetRewardInboxData },
				{ GameCommands.GetChestInventoryData, GetChestInventoryData },
				{ GameCommands.CollectQuestReward, CollectQuestReward },
				{ GameCommands.StartPvEBattle, StartPvEBattle },
				{ GameCommands.FinishPvEBattle, FinishPvEBattle },
				{ GameCommands.StartMatchMaking, StartMatchMaking },
				{ GameCommands.FinishPvPBattle, FinishPvPBattle },
				{ GameCommands.GetPvPLeaderBoard, GetPvPLeaderBoard },
				{ GameCommands.GetPvPRecord, GetPvPRecord },
				{ GameCommands.SetPlayerName, SetPlayerName },
				{ GameCommands.SetHeroAsFavorite, SetHeroAsFavorite },
				{ GameCommands.PowerUpHero, PowerUpHero },
				{ GameCommands.EvolveHero, EvolveHero },
				{ GameCommands.ChangeTeamSetup, ChangeTeamSetup },
				{ GameCommands.EquipRune, EquipRune },
				{ GameCommands.UnequipRune, UnequipRune },
				{ GameCommands.PowerUpRune, PowerUpRune },
				{ GameCommands.SellRune, SellRune },
				{ GameCommands.GetQuestLogs, GetQuestLogs },
				{ GameCommands.UnlockChest, UnlockChest },
				{ GameCommands.CollectChest, CollectChest },
				{ GameCommands.RedeemHeroGachaTicket, RedeemHeroGachaTicket },
				{ GameCommands.BuyIngameShopPackage, BuyIngameShopPackage },
				{ GameCommands.GetIngameStore, GetIngameStore },
				{ GameCommands.BuyIngameStoreItem, BuyIngameStoreItem },
				{ GameCommands.UnlockIngameStoreSlot, UnlockIngameStoreSlot },
				{ GameCommands.RefreshIngameStore, RefreshIngameStore },
				{ GameCommands.CollectReward, CollectReward },
				{ GameCommands.Core_PaymentPackageList, PaymentPackageList },
				{ GameCommands.GetGameEvents, GetGameEvents },
				{ GameCommands.SendCheat, SendCheat }
			};
		}

		/// <summary>
		/// Accepts connections until the process ends.
		/// </summary>
		public void Run()
		{
			listener.Start();
			while (true)
			{
				Socket socket = listener.AcceptSocket();
				Console.WriteLine("game: connection from " + socket.RemoteEndPoint);

				SocketConnection connection = new SocketConnection(socket);
				Session session = new Session { Connection = connection };
				connection.MessageReceivedEvent += command => Answer(connection, session, command);
				connection.ConnectionLostEvent += () => Console.WriteLine("game: connection closed");
				connection.Start();
			}
		}

		/// <summary>
		/// Requests of one connection arrive in order on its read thread; the state is shared with
		/// the other connections and the HTTP side, so each answer holds its lock. The energy due
		/// is credited first, so every handler reads and sends the amount the client shows.
		/// </summary>
		private void Answer(SocketConnection connection, Session session, BinaryServerCommand request)
		{
			GameCommands id = (GameCommands)request.CommandID;
			Handler handler;
			byte[] reply;

			if (!handlers.TryGetValue(id, out handler))
			{
				// The client sends one request at a time and waits for the same id, so an empty
				// reply keeps its queue moving.
				Console.WriteLine("game: no handler for " + id + " (" + request.CommandID + "), empty reply");
				reply = new byte[0];
			}
			else
			{
				try
				{
					lock (state)
					{
						if (session.Account != null)
						{
							Regenerate(session.Account.Data.Player.PveEnergy);
							Regenerate(session.Account.Data.Player.PvpEnergy);
						}
						reply = handler(session, request.Payload).ToBytes();
					}
					Console.WriteLine("game: " + id + " answered (" + reply.Length + " bytes)");
				}
				catch (Exception e)
				{
					Console.WriteLine("game: " + id + " failed: " + e.Message);
					reply = new byte[0];
				}
			}

			connection.Send(new BinaryServerCommand(request.CommandID, reply));
		}

		private static int Now()
		{
			return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		private static long NextMidnight()
		{
			return new DateTimeOffset(DateTime.UtcNow.Date.AddDays(1)).ToUnixTimeSeconds();
		}

		/// <summary>
		/// The entries whose ids the request names; no ids means all.
		/// </summary>
		private static List<T> Pick<T, TId>(List<T> all, List<TId> ids, Func<T, TId> id)
		{
			return ids.Count == 0 ? all : all.Where(entry => ids.Contains(id(entry))).ToList();
		}

		private static ErrorMessage Error(ErrorCodes code)
		{
			return new ErrorMessage { Code = code };
		}

		#region Version check and login

		private IProtoBuf VersionCheck(Session session, byte[] payload)
		{
			VersionProto version = VersionCheckRequest.Deserialize(payload).ClientVersion ?? new VersionProto();
			int[] client = { version.Major, version.Minor, version.Patch };
			int[] minimum = state.MinClientVersion;

			for (int i = 0; i < 3; i++)
			{
				if (client[i] != minimum[i])
				{
					if (client[i] < minimum[i])
					{
						return new VersionCheckResponse { Error = Error(ErrorCodes.VersionTooOld) };
					}
					break;
				}
			}

			return new VersionCheckResponse
			{
				ServerVersion = state.Seed.ServerVersion,
				BalancingVersion = state.Seed.BalancingVersion,
				InstanceId = state.Seed.InstanceId,
				ZoneId = state.Seed.ZoneId
			};
		}

		private IProtoBuf PrepareLogin(Session session, byte[] payload)
		{
			session.Challenge = Guid.NewGuid().ToString("N");
			// Index 1 is the client's one real public key.
			return new PrepareLoginResponse { Challenge = session.Challenge, KeyIndex = 1 };
		}

		/// <summary>
		/// The login data is not decrypted (the stand-in has no private key); it must be there and
		/// follow a challenge of this connection.
		/// </summary>
		private IProtoBuf Login(Session session, byte[] payload)
		{
			LoginRequest request = LoginRequest.Deserialize(payload);
			if (session.Challenge == null)
			{
				return new LoginResponse { Error = Error(ErrorCodes.InvalidChallenge) };
			}
			if (request.LoginData == null || request.LoginData.Length == 0)
			{
				return new LoginResponse { Error = Error(ErrorCodes.InvalidLoginData) };
			}

			Account account = state.FindForLogin(request.AccountHash);
			if (account == null)
			{
				return new LoginResponse { Error = Error(ErrorCodes.InvalidToken) };
			}

			session.Challenge = null;
			session.Account = account;
			Console.WriteLine("game: " + account.Email + " logged in as player " + account.Data.Player.PlayerId);
			return new LoginResponse { PlayerId = account.Data.Player.PlayerId };
		}

		#endregion

		#region Player

		private IProtoBuf GetPlayerData(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetPlayerDataResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			PlayerData data = session.Account.Data;
			PushNews(session);
			return new GetPlayerDataResponse { Player = data.Player, IsRatingEnabled = data.IsRatingEnabled };
		}

		/// <summary>
		/// The client maps this id's reply to the player data reply.
		/// </summary>
		private IProtoBuf SetRatingFinished(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetPlayerDataResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			session.Account.Data.IsRatingEnabled = false;
			return GetPlayerData(session, payload);
		}

		private IProtoBuf SetPlayerStage(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new SetPlayerStageResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			PlayerProto player = session.Account.Data.Player;
			player.StageInfo = SetPlayerStageRequest.Deserialize(payload).StageInfo;
			return new SetPlayerStageResponse { Deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { player } } };
		}

		private IProtoBuf TutorialFinished(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new TutorialFinishedResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			PlayerProto player = session.Account.Data.Player;
			player.TutorialFinished = true;
			return new TutorialFinishedResponse { Deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { player } } };
		}

		#endregion

		#region Heroes, runes, teams

		private IProtoBuf GetHeroData(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetHeroDataResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			List<long> ids = GetHeroDataRequest.Deserialize(payload).HeroIds;
			List<HeroProto> heroes = session.Account.Data.Heroes;
			return new GetHeroDataResponse { Heroes = Pick(heroes, ids, h => h.HeroId) };
		}

		private IProtoBuf GetRuneInventoryData(Session session, byte[] payload)
		{
			long playerId = GetRuneInventoryDataRequest.Deserialize(payload).PlayerId;
			if (session.Account == null || playerId != session.Account.Data.Player.PlayerId)
			{
				return new GetRuneInventoryDataResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			return new GetRuneInventoryDataResponse { Runes = new RuneInventoryProto { Runes = session.Account.Data.Runes } };
		}

		private IProtoBuf GetTeamData(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetTeamDataResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			List<int> ids = GetTeamDataRequest.Deserialize(payload).TeamIds;
			List<TeamProto> teams = session.Account.Data.Teams;
			return new GetTeamDataResponse { Teams = Pick(teams, ids, t => t.TeamId) };
		}

		#endregion

		#region Progress

		private IProtoBuf GetPvEProgressData(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetPvEProgressDataResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			List<int> ids = GetPvEProgressDataRequest.Deserialize(payload).ZoneId;
			List<PvEZoneProgressProto> zones = session.Account.Data.PvEZones;
			return new GetPvEProgressDataResponse { Zone = Pick(zones, ids, z => z.Id) };
		}

		private IProtoBuf GetPvPData(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetPvPDataResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			PlayerData data = session.Account.Data;
			return new GetPvPDataResponse
			{
				PlayerRecord = data.PvPRecord,
				PlayerRank = data.PvPRank,
				SeasonExpirationTimestamp = seasonEndTimestamp,
				CanCollectLeagueReward = data.CanCollectLeagueReward,
				ArenaWorld = data.ArenaWorld
			};
		}

		/// <summary>
		/// The daily dungeon runs until the next midnight (UTC); an expired one starts again then.
		/// </summary>
		private IProtoBuf GetDailyDungeonProgressData(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetDailyDungeonProgressDataResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			PlayerData data = session.Account.Data;
			if (data.DungeonExpires <= Now())
			{
				data.DungeonExpires = NextMidnight();
			}
			return new GetDailyDungeonProgressDataResponse { ExpireTimeStamp = data.DungeonExpires, Zone = data.Dungeon };
		}

		#endregion

		#region Quests, inbox, chests

		/// <summary>
		/// Guide quests not yet collected, and how many quests wait to be collected.
		/// </summary>
		private IProtoBuf GetQuests(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetQuestsResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			List<QuestProto> quests = session.Account.Data.Quests;
			return new GetQuestsResponse
			{
				GuideQuests = quests.Where(q => q.Type == QuestTypes.Guide && q.State != QuestStates.Collected).ToList(),
				CompletedQuestAmount = quests.Count(q => q.State == QuestStates.Completed)
			};
		}

		/// <summary>
		/// A completed quest becomes collected and pays its configured reward.
		/// </summary>
		private IProtoBuf CollectQuestReward(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new CollectQuestRewardResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			List<int> ids = CollectRewardRequest.Deserialize(payload).EntryIds;
			QuestProto quest = session.Account.Data.Quests.FirstOrDefault(q => ids.Contains(q.QuestId));
			if (quest == null)
			{
				return new CollectQuestRewardResponse { Error = Error(ErrorCodes.InvalidQuest) };
			}
			if (quest.State != QuestStates.Completed)
			{
				return new CollectQuestRewardResponse { Error = Error(quest.State == QuestStates.Collected ? ErrorCodes.QuestAlreadyCollected : ErrorCodes.QuestNotCompleted) };
			}
			quest.State = QuestStates.Collected;
			RewardProto reward = BalancingReward((int)BalancingRow("Quest/QuestConfiguration", "Quests", quest.QuestId)["RewardId"]);
			PlayerProto player = Grant(session.Account.Data.Player, reward);
			return new CollectQuestRewardResponse
			{
				Reward = reward,
				Deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { player }, Quests = new QuestsDeltaProto { QuestsModified = new List<QuestProto> { quest } } }
			};
		}

		private IProtoBuf GetRewardInboxBrief(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetRewardInboxBriefResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			DropExpiredInboxEntries(session.Account.Data);
			return new GetRewardInboxBriefResponse { RewardAmount = session.Account.Data.Inbox.Count };
		}

		private IProtoBuf GetRewardInboxData(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetRewardInboxDataResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			DropExpiredInboxEntries(session.Account.Data);
			return new GetRewardInboxDataResponse { RewardInbox = new RewardInboxProto { Rewards = session.Account.Data.Inbox } };
		}

		private IProtoBuf GetChestInventoryData(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetChestInventoryDataResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			UpdateChestTimers(session.Account.Data.Chests);
			return new GetChestInventoryDataResponse { Chests = session.Account.Data.Chests };
		}

		#endregion
	}
}
