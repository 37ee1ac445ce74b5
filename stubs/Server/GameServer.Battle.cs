// Stand-in for the game server's battles (not the real one): PvE and daily dungeon battle start and
// finish, PvP matchmaking, finish, leaderboards and records, answered from the request, the zones and
// battles of the client's balancing assets, the seed's opponents and the player's state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Battle;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using SilentOrbit.ProtocolBuffers;

namespace RiftWorlds.Server
{
	public partial class GameServer
	{
		/// <summary>The client reports 300 points for a won PvE battle and 10 for a lost one.</summary>
		private const int PvEWinPoints = 300;
		/// <summary>Score per league, as in the client's league configuration.</summary>
		private const int LeagueScore = 100;
		private const string BattleConfiguration = "Battle/BattleConfiguration";

		private long nextBattleId = 1;

		#region PvE battles

		/// <summary>
		/// An unlocked battle of the player's campaign or of the running daily dungeon, with a team
		/// of the player and enough energy, starts under a new battle id and costs its energy.
		/// </summary>
		private IProtoBuf StartPvEBattle(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new StartPvEBattleResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			StartPvEBattleRequest request = StartPvEBattleRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			int battleId = request.PveBattleId;
			JsonNode zone = PvEZone(battleId);
			if (zone == null)
			{
				return new StartPvEBattleResponse { Error = Error(ErrorCodes.InvalidBattle) };
			}
			if ((int)zone["Id"] == data.Dungeon.Id && data.DungeonExpires <= Now())
			{
				return new StartPvEBattleResponse { Error = Error(ErrorCodes.InvalidDailyDungeon) };
			}
			PvEBattleProto progress = FindProgress(data, (int)zone["Id"])?.Battles.FirstOrDefault(b => b.Id == battleId);
			if (progress == null || progress.Progress == PvEBattleProgress.Locked)
			{
				return new StartPvEBattleResponse { Error = Error(ErrorCodes.BattleIsLocked) };
			}
			if (!data.Teams.Any(t => t.TeamId == request.SelectedTeamId && t.HeroIds.Count > 0))
			{
				return new StartPvEBattleResponse { Error = Error(ErrorCodes.InvalidTeam) };
			}
			if (!Spend(data.Player.PveEnergy, (int)BalancingRow(BattleConfiguration, "Battles", battleId)["Energy"]))
			{
				return new StartPvEBattleResponse { Error = Error(ErrorCodes.NotEnoughPvEEnergy) };
			}

			long started = nextBattleId++;
			data.PvEBattles[started] = battleId;
			return new StartPvEBattleResponse { BattleId = started, Deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { data.Player } } };
		}

		/// <summary>
		/// A won battle is marked won, unlocks the next battle of its zone and pays its reward; a lost
		/// one changes nothing and pays nothing.
		/// </summary>
		private IProtoBuf FinishPvEBattle(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new FinishPvEBattleResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			FinishPvEBattleRequest request = FinishPvEBattleRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			int configId;
			if (!data.PvEBattles.TryGetValue(request.BattleId, out configId))
			{
				return new FinishPvEBattleResponse { Error = Error(ErrorCodes.InvalidBattle) };
			}
			data.PvEBattles.Remove(request.BattleId);
			if (request.Points < PvEWinPoints)
			{
				return new FinishPvEBattleResponse { Reward = new RewardProto() };
			}

			JsonNode zone = PvEZone(configId);
			PvEZoneProgressProto zoneProgress = FindProgress(data, (int)zone["Id"]);
			PvEBattleProto won = zoneProgress.Battles.First(b => b.Id == configId);
			won.Progress = (PvEBattleProgress)Math.Max((int)won.Progress, (int)PvEBattleProgress.Won);
			PvEZoneProgressProto changed = new PvEZoneProgressProto
			{
				Id = zoneProgress.Id, World = zoneProgress.World, Difficulty = zoneProgress.Difficulty,
				BattlesModified = new List<PvEBattleProto> { won }, BattlesAdded = new List<PvEBattleProto>()
			};

			int? next = zone["Battles"].AsArray().Select(id => (int?)id).SkipWhile(id => id != configId).Skip(1).FirstOrDefault();
			if (next != null && !zoneProgress.Battles.Any(b => b.Id == next))
			{
				PvEBattleProto unlocked = new PvEBattleProto { Id = next.Value, Progress = PvEBattleProgress.Unlocked };
				zoneProgress.Battles.Add(unlocked);
				changed.BattlesAdded.Add(unlocked);
			}
			RewardProto reward = BalancingReward((int)BalancingRow(BattleConfiguration, "Battles", configId)["RewardId"]);
			// The reply carries the whole player rather than Grant's delta.
			Grant(data.Player, reward);

			DeltaUpdateProto deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { data.Player } };
			// The dungeon's progress comes with the dungeon's own data, not with the campaign's.
			if (zoneProgress != data.Dungeon)
			{
				deltas.PveProgress = new PvEProgressProto { ZonesModified = new List<PvEZoneProgressProto> { changed } };
			}
			return new FinishPvEBattleResponse { Reward = reward, Deltas = deltas };
		}

		/// <summary>
		/// The campaign zone or daily dungeon whose battles, in the order they unlock, hold the
		/// battle; null for a battle of no zone.
		/// </summary>
		private static JsonNode PvEZone(int battleId)
		{
			return BalancingRow("PvE/ZoneConfiguration", "Zones", zone => zone["Battles"].AsArray().Any(id => (int)id == battleId));
		}

		private static PvEZoneProgressProto FindProgress(PlayerData data, int zoneId)
		{
			return zoneId == data.Dungeon.Id ? data.Dungeon : data.PvEZones.FirstOrDefault(z => z.Id == zoneId);
		}

		/// <summary>
		/// Energy below its limit gets the points due since its next regeneration time, one per
		/// interval up to the limit, and that time moves on by each interval passed (as the client
		/// counts them).
		/// </summary>
		private void Regenerate(PlayEnergyProto energy)
		{
			int seconds = state.Seed.EnergyRegenerationSeconds;
			int passed = Now() - energy.TimestampNextRegen;
			if (energy.TimestampNextRegen < 0 || energy.Amount >= energy.Limit || passed < 0)
			{
				return;
			}
			int due = passed / seconds + 1;
			energy.Amount = Math.Min(energy.Amount + due, energy.Limit);
			energy.TimestampNextRegen += due * seconds;
		}

		/// <summary>
		/// Takes the amount when there is enough; energy that falls below its limit starts to
		/// regenerate.
		/// </summary>
		private bool Spend(PlayEnergyProto energy, int amount)
		{
			if (energy.Amount < amount)
			{
				return false;
			}
			if (energy.Amount >= energy.Limit)
			{
				energy.TimestampNextRegen = Now() + state.Seed.EnergyRegenerationSeconds;
			}
			energy.Amount -= amount;
			return true;
		}

		#endregion

		#region PvP

		/// <summary>
		/// The opponent is the seed's player whose score is nearest the player's; its team and heroes
		/// come with the reply.
		/// </summary>
		private IProtoBuf StartMatchMaking(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new StartMatchMakingResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			StartMatchMakingRequest request = StartMatchMakingRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			if (string.IsNullOrEmpty(data.Player.Name))
			{
				return new StartMatchMakingResponse { Error = Error(ErrorCodes.NoNameSet) };
			}
			if (!data.Teams.Any(t => t.TeamId == request.SelectedTeamId && t.HeroIds.Count > 0))
			{
				return new StartMatchMakingResponse { Error = Error(ErrorCodes.InvalidTeam) };
			}
			PvPOpponent opponent = state.Seed.PvPOpponents.OrderBy(o => Math.Abs(o.Rank.Score - data.PvPRank.Score)).FirstOrDefault();
			if (opponent == null)
			{
				return new StartMatchMakingResponse { Error = Error(ErrorCodes.NoOpponentFound) };
			}
			if (request.UseHardCurrency)
			{
				if (!Pay(data.Player, CurrencyTypes.HardCurrency, state.Seed.PvPHardCurrencyCost))
				{
					return new StartMatchMakingResponse { Error = Error(ErrorCodes.NotEnoughHardCurrency) };
				}
			}
			else if (!Spend(data.Player.PvpEnergy, state.Seed.PvPEnergyCost))
			{
				return new StartMatchMakingResponse { Error = Error(ErrorCodes.NotEnoughPvPEnergy) };
			}

			data.PvPBattle = nextBattleId++;
			return new StartMatchMakingResponse
			{
				OpponentPlayerId = opponent.Rank.PlayerId,
				OpponentTeamId = opponent.Team.TeamId,
				BattleConfigId = state.Seed.PvPBattleConfigId,
				BattleId = data.PvPBattle,
				Deltas = new DeltaUpdateProto
				{
					Players = new List<PlayerProto> { data.Player },
					Teams = new List<TeamProto> { opponent.Team },
					Heroes = new HeroesDeltaProto { HeroesAdded = opponent.Heroes }
				}
			};
		}

		/// <summary>
		/// A win raises the score, the win count and the streak and pays the win reward; a loss lowers
		/// the score and ends the streak. League and rank follow the new score.
		/// </summary>
		private IProtoBuf FinishPvPBattle(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new FinishPvPBattleResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			FinishPvPBattleRequest request = FinishPvPBattleRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			if (data.PvPBattle == 0 || request.BattleId != data.PvPBattle)
			{
				return new FinishPvPBattleResponse { Error = Error(ErrorCodes.InvalidBattle) };
			}
			data.PvPBattle = 0;

			PvPRankProto rank = data.PvPRank;
			PvPRecordProto record = data.PvPRecord;
			RewardProto reward = request.Won ? state.Seed.PvPWinReward : new RewardProto();
			if (request.Won)
			{
				rank.Score += state.Seed.PvPWinScore;
				record.WinCount++;
				record.WinStreak++;
				record.HighestStreak = Math.Max(record.HighestStreak, record.WinStreak);
			}
			else
			{
				rank.Score = Math.Max(rank.Score - state.Seed.PvPLossScore, 0);
				record.WinStreak = 0;
			}
			rank.League = (PvPLeagues)Math.Min(rank.Score / LeagueScore, (int)PvPLeagues.Champion_1);
			rank.Rank = 1 + Ranks().Count(other => other.PlayerId != rank.PlayerId && other.Score > rank.Score);
			record.HighestRank = record.HighestRank == 0 ? rank.Rank : Math.Min(record.HighestRank, rank.Rank);
			Grant(data.Player, reward);

			return new FinishPvPBattleResponse
			{
				PlayerRank = rank,
				Reward = reward,
				Deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { data.Player } }
			};
		}

		/// <summary>
		/// Every player's and opponent's rank by score; the league board holds the player's league
		/// only.
		/// </summary>
		private IProtoBuf GetPvPLeaderBoard(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new GetPvPLeaderBoardResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			PvPLeaderBoardType type = GetPvPLeaderBoardRequest.Deserialize(payload).LeaderBoardType;
			PlayerData data = session.Account.Data;
			List<PvPRankProto> ranks = Ranks().Where(r => type != PvPLeaderBoardType.League || r.League == data.PvPRank.League).OrderByDescending(r => r.Score).ToList();
			return new GetPvPLeaderBoardResponse
			{
				LeaderBoardType = type,
				Ranks = ranks,
				MyRanks = data.PvPRank,
				MyRecord = data.PvPRecord,
				CanCollectReward = data.CanCollectLeagueReward
			};
		}

		/// <summary>
		/// The record of a player or of an opponent.
		/// </summary>
		private IProtoBuf GetPvPRecord(Session session, byte[] payload)
		{
			GetPvPRecordRequest request = GetPvPRecordRequest.Deserialize(payload);
			PvPRecordProto record = state.Accounts.Where(a => a.Data.Player.PlayerId == request.PlayerId).Select(a => a.Data.PvPRecord)
				.Concat(state.Seed.PvPOpponents.Where(o => o.Rank.PlayerId == request.PlayerId).Select(o => o.Record)).FirstOrDefault();
			if (session.Account == null || record == null)
			{
				return new GetPvPRecordResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			return new GetPvPRecordResponse { Record = record, LeaderBoardType = request.LeaderBoardType };
		}

		private IEnumerable<PvPRankProto> Ranks()
		{
			return state.Accounts.Select(a => a.Data.PvPRank).Concat(state.Seed.PvPOpponents.Select(o => o.Rank));
		}

		#endregion
	}
}
