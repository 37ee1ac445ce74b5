// Stand-in for the game and sign-in servers' storage (not the real one): accounts, issued tokens and
// one player's data per account, kept in memory and seeded from a plain data file (seed.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace RiftWorlds.Server
{
	/// <summary>
	/// One player's data, in the protocol's own classes so replies can hand the parts out directly.
	/// </summary>
	public class PlayerData
	{
		public PlayerProto Player { get; set; }
		public bool IsRatingEnabled { get; set; }
		public List<HeroProto> Heroes { get; set; }
		public List<RuneProto> Runes { get; set; }
		public List<TeamProto> Teams { get; set; }
		public List<PvEZoneProgressProto> PvEZones { get; set; }
		public PvPRecordProto PvPRecord { get; set; }
		public PvPRankProto PvPRank { get; set; }
		public bool CanCollectLeagueReward { get; set; }
		public Worlds ArenaWorld { get; set; }
		public PvEZoneProgressProto Dungeon { get; set; }
		public List<QuestProto> Quests { get; set; }
		public List<RewardInboxEntryProto> Inbox { get; set; }
		public PlayerChestsProto Chests { get; set; }
		public long DungeonExpires { get; set; }
		/// <summary>The PvE battles started and not yet finished: battle id to the battle's configuration id.</summary>
		public Dictionary<long, int> PvEBattles { get; set; } = new Dictionary<long, int>();
		public long PvPBattle { get; set; }
		public IngameStoreProto IngameStore { get; set; }
		/// <summary>The ids of the news the server shows the player.</summary>
		public List<int> News { get; set; }
		/// <summary>The player's points per point event id.</summary>
		public Dictionary<int, int> EventPoints { get; set; }
		public PrimeDayState PrimeDay { get; set; }
		/// <summary>The end of the player's prime time (Unix seconds), and its bonus in percent.</summary>
		public long PrimeTimeEnd { get; set; }
		public int PrimeTimeBonus { get; set; }
	}

	/// <summary>
	/// A player that matchmaking can pick as the opponent: its rank, record, PvP team and heroes.
	/// </summary>
	public class PvPOpponent
	{
		public PvPRankProto Rank { get; set; }
		public PvPRecordProto Record { get; set; }
		public TeamProto Team { get; set; }
		public List<HeroProto> Heroes { get; set; }
	}

	/// <summary>
	/// A player level: the XP it takes from the level before and what reaching it gives.
	/// </summary>
	public class PlayerLevel
	{
		public int Level { get; set; }
		public int RequiredXp { get; set; }
		public RewardProto Reward { get; set; }
	}

	public class Bundle
	{
		public string Name { get; set; }
		public int Stage { get; set; }
		public int Version { get; set; }
	}

	/// <summary>
	/// The data file: server answers for the version check, the content bundles and the player every
	/// new account starts with.
	/// </summary>
	public class Seed
	{
		public string ServerVersion { get; set; }
		public int BalancingVersion { get; set; }
		public int? InstanceId { get; set; }
		public int? ZoneId { get; set; }
		public string MinClientVersion { get; set; }
		public int TokenLifetimeSeconds { get; set; }
		public int PvPSeasonSeconds { get; set; }
		public int EnergyRegenerationSeconds { get; set; }
		public long FirstPlayerId { get; set; }
		public List<Bundle> Bundles { get; set; }
		public PlayerData Player { get; set; }
		public int PvPBattleConfigId { get; set; }
		public int PvPEnergyCost { get; set; }
		public int PvPHardCurrencyCost { get; set; }
		public int PvPWinScore { get; set; }
		public int PvPLossScore { get; set; }
		public RewardProto PvPWinReward { get; set; }
		public List<PvPOpponent> PvPOpponents { get; set; }
		public List<PlayerLevel> PlayerLevels { get; set; }
		public EconomyBalancing Economy { get; set; }
	}

	public class Account
	{
		public string Email;
		public string Password;
		public string Nickname;
		public string FacebookToken;
		public PlayerData Data;
	}

	/// <summary>
	/// Shared by the HTTP and game threads: callers lock the instance around every use.
	/// </summary>
	public class State
	{
		private static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions
		{
			Converters = { new JsonStringEnumConverter() },
			ReadCommentHandling = JsonCommentHandling.Skip,
			DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
		};

		public readonly Seed Seed;
		public readonly int[] MinClientVersion;

		private readonly List<Account> accounts = new List<Account>();
		private readonly Dictionary<string, Account> tokens = new Dictionary<string, Account>();
		private readonly Dictionary<string, Account> accountHashes = new Dictionary<string, Account>();
		private Account pendingTokenAccount;
		private long nextPlayerId;

		public State(string seedPath, string minClientVersion)
		{
			Seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(seedPath), jsonOptions);
			MinClientVersion = (minClientVersion ?? Seed.MinClientVersion ?? "0.0.0").Split('.').Select(int.Parse).ToArray();
			nextPlayerId = Seed.FirstPlayerId;
		}

		public IEnumerable<Account> Accounts
		{
			get { return accounts; }
		}

		public Account FindByEmail(string email)
		{
			return accounts.FirstOrDefault(a => a.Email == email);
		}

		public Account FindByFacebookToken(string facebookToken)
		{
			return accounts.FirstOrDefault(a => a.FacebookToken == facebookToken);
		}

		public Account FindByName(string name)
		{
			return accounts.FirstOrDefault(a => a.Data.Player.Name == name);
		}

		public Account FindByToken(string token)
		{
			Account account;
			return token != null && tokens.TryGetValue(token, out account) ? account : null;
		}

		/// <summary>
		/// A new account gets a copy of the seed player under a new player id and its nickname.
		/// </summary>
		public Account Register(string email, string password, string nickname)
		{
			PlayerData data = JsonSerializer.Deserialize<PlayerData>(JsonSerializer.Serialize(Seed.Player, jsonOptions), jsonOptions);
			long playerId = nextPlayerId++;

			data.Player.PlayerId = playerId;
			data.Player.Name = nickname;
			data.Player.HeroIds = data.Heroes.Select(h => h.HeroId).ToList();
			data.Player.TeamIds = data.Teams.Select(t => t.TeamId).ToList();
			data.Heroes.ForEach(h => h.PlayerId = playerId);
			data.Teams.ForEach(t => t.PlayerId = playerId);
			data.PvPRank.PlayerId = playerId;
			data.PvPRank.Name = nickname;

			Account account = new Account { Email = email, Password = password, Nickname = nickname, Data = data };
			accounts.Add(account);
			return account;
		}

		public string IssueToken(Account account)
		{
			string token = Guid.NewGuid().ToString("N");
			tokens[token] = account;
			pendingTokenAccount = account;
			return token;
		}

		/// <summary>
		/// The login data is encrypted for the real server, so the stand-in cannot read the token in
		/// it: a login after a new token is taken to be that token's account, and the device
		/// (AccountHash) is remembered for it; a later login without a new token (the client still
		/// holds a valid one) finds the account by the device. Null when neither is known.
		/// </summary>
		public Account FindForLogin(string accountHash)
		{
			Account account = pendingTokenAccount;
			pendingTokenAccount = null;
			if (account != null)
			{
				accountHashes[accountHash ?? ""] = account;
				return account;
			}
			accountHashes.TryGetValue(accountHash ?? "", out account);
			return account;
		}
	}
}
