// Stand-in for the game server's cheats (not the real server): the SendCheat cheats on the player's
// currencies, tickets, energy, heroes, experience and tutorial flag, each answered with the deltas of
// what it changed. SendCheat hands on the parameters it split: the target first (Soft or Hard currency,
// PvE or PvP energy, a ticket config id, a hero id), the amount last.
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using SilentOrbit.ProtocolBuffers;

namespace RiftWorlds.Server
{
	public partial class GameServer
	{
		/// <summary>
		/// The cheats of this file by cheat command.
		/// </summary>
		private static readonly Dictionary<CheatCommands, Func<GameServer, Session, string[], IProtoBuf>> systemCheats = new Dictionary<CheatCommands, Func<GameServer, Session, string[], IProtoBuf>>
		{
			{ CheatCommands.AddCurrency, (server, session, args) => server.CheatCurrency(session, args, true) },
			{ CheatCommands.SetCurrency, (server, session, args) => server.CheatCurrency(session, args, false) },
			{ CheatCommands.AddTickets, (server, session, args) => server.CheatTickets(session, args, true) },
			{ CheatCommands.SetTickets, (server, session, args) => server.CheatTickets(session, args, false) },
			{ CheatCommands.AddEnergy, (server, session, args) => server.CheatEnergy(session, args, (energy, amount) => energy.Amount += amount) },
			{ CheatCommands.SetEnergy, (server, session, args) => server.CheatEnergy(session, args, (energy, amount) => energy.Amount = amount) },
			{ CheatCommands.AddEnergyLimit, (server, session, args) => server.CheatEnergy(session, args, (energy, amount) => energy.Limit += amount) },
			{ CheatCommands.AddHero, (server, session, args) => server.CheatAddHero(session, args) },
			{ CheatCommands.RemoveHeroes, (server, session, args) => server.CheatRemoveHeroes(session, args) },
			{ CheatCommands.SetHeroLevel, (server, session, args) => server.CheatHero(session, args, (hero, value) => hero.Level = value) },
			{ CheatCommands.SetHeroStarLevel, (server, session, args) => server.CheatHero(session, args, (hero, value) => hero.StarValue = value) },
			{ CheatCommands.AddHeroXP, (server, session, args) => server.CheatHero(session, args, (hero, value) => hero.Xp = (hero.Xp ?? 0) + value) },
			{ CheatCommands.AddPlayerXp, (server, session, args) => server.CheatAddPlayerXp(session, args) },
			{ CheatCommands.SetTutorial, (server, session, args) => server.CheatSetTutorial(session, args) }
		};

		#region System cheats

		/// <summary>
		/// The cheats of this file; any other is refused.
		/// </summary>
		private IProtoBuf SendSystemCheat(Session session, CheatCommands command, string[] args)
		{
			Func<GameServer, Session, string[], IProtoBuf> cheat;
			if (!systemCheats.TryGetValue(command, out cheat))
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.InvalidCheat) };
			}
			return cheat(this, session, args);
		}

		private IProtoBuf CheatCurrency(Session session, string[] args, bool add)
		{
			if (args.Length != 2 || (args[0] != "Soft" && args[0] != "Hard"))
			{
				return InvalidCheatParameters();
			}
			int amount = int.Parse(args[1]);

			PlayerProto player = session.Account.Data.Player;
			PlayerProto delta = PlayerDelta(player);
			if (args[0] == "Soft")
			{
				player.CurrencySoft = delta.CurrencySoft = Math.Max(0, (add ? player.CurrencySoft ?? 0 : 0) + amount);
			}
			else
			{
				player.CurrencyHard = delta.CurrencyHard = Math.Max(0, (add ? player.CurrencyHard ?? 0 : 0) + amount);
			}
			return CheatAnswer(new DeltaUpdateProto { Players = new List<PlayerProto> { delta } });
		}

		private IProtoBuf CheatTickets(Session session, string[] args, bool add)
		{
			if (args.Length != 2)
			{
				return InvalidCheatParameters();
			}
			int configId = int.Parse(args[0]), amount = int.Parse(args[1]);

			PlayerProto player = session.Account.Data.Player;
			PlayerProto delta = PlayerDelta(player);
			TicketProto ticket = OwnedTicket(player, configId, delta);
			ticket.Amount = Math.Max(0, (add ? ticket.Amount : 0) + amount);
			return CheatAnswer(new DeltaUpdateProto { Players = new List<PlayerProto> { delta } });
		}

		/// <summary>
		/// Energy below its limit regenerates: a next regeneration time is set when there was none.
		/// </summary>
		private IProtoBuf CheatEnergy(Session session, string[] args, Action<PlayEnergyProto, int> change)
		{
			if (args.Length != 2 || (args[0] != "PvE" && args[0] != "PvP"))
			{
				return InvalidCheatParameters();
			}
			int amount = int.Parse(args[1]);

			PlayerProto player = session.Account.Data.Player;
			PlayerProto delta = PlayerDelta(player);
			PlayEnergyProto energy = args[0] == "PvE" ? player.PveEnergy : player.PvpEnergy;
			change(energy, amount);
			energy.Amount = Math.Max(0, energy.Amount);
			energy.TimestampNextRegen = energy.Amount >= energy.Limit ? 0 : energy.TimestampNextRegen > 0 ? energy.TimestampNextRegen : Now() + state.Seed.EnergyRegenerationSeconds;
			if (args[0] == "PvE")
			{
				delta.PveEnergy = energy;
			}
			else
			{
				delta.PvpEnergy = energy;
			}
			return CheatAnswer(new DeltaUpdateProto { Players = new List<PlayerProto> { delta } });
		}

		/// <summary>
		/// A new hero of the config id, at level and star level 1, within the hero collection limit.
		/// </summary>
		private IProtoBuf CheatAddHero(Session session, string[] args)
		{
			if (args.Length != 1)
			{
				return InvalidCheatParameters();
			}
			int configId = int.Parse(args[0]);

			PlayerData data = session.Account.Data;
			if (data.Heroes.Count >= data.Player.HeroCollectionLimit)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.ReachedHeroLimit) };
			}

			HeroProto hero = AddHero(data, configId, 1);

			PlayerProto delta = PlayerDelta(data.Player);
			delta.HeroIdsAdded = new List<long> { hero.HeroId };
			return CheatAnswer(new DeltaUpdateProto
			{
				Players = new List<PlayerProto> { delta },
				Heroes = new HeroesDeltaProto { HeroesAdded = new List<HeroProto> { hero } }
			});
		}

		/// <summary>
		/// Heroes of a team cannot be removed.
		/// </summary>
		private IProtoBuf CheatRemoveHeroes(Session session, string[] args)
		{
			PlayerData data = session.Account.Data;
			long[] heroIds = args.Select(long.Parse).ToArray();
			if (heroIds.Length == 0)
			{
				return InvalidCheatParameters();
			}
			if (heroIds.Any(id => data.Heroes.All(h => h.HeroId != id)))
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.NoHero) };
			}
			if (heroIds.Any(id => data.Teams.Any(t => t.HeroIds.Contains(id))))
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.InvalidTeamComposition) };
			}

			List<HeroProto> removed = data.Heroes.Where(h => heroIds.Contains(h.HeroId)).ToList();
			data.Heroes.RemoveAll(removed.Contains);
			data.Player.HeroIds.RemoveAll(heroIds.Contains);

			PlayerProto delta = PlayerDelta(data.Player);
			delta.HeroIdsRemoved = heroIds.ToList();
			return CheatAnswer(new DeltaUpdateProto
			{
				Players = new List<PlayerProto> { delta },
				Heroes = new HeroesDeltaProto { HeroesRemoved = removed }
			});
		}

		private IProtoBuf CheatHero(Session session, string[] args, Action<HeroProto, int> change)
		{
			if (args.Length != 2 || int.Parse(args[1]) < 0)
			{
				return InvalidCheatParameters();
			}
			int heroId = int.Parse(args[0]), value = int.Parse(args[1]);

			HeroProto hero = FindHero(session.Account.Data, heroId);
			if (hero == null)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.NoHero) };
			}
			change(hero, value);
			return CheatAnswer(new DeltaUpdateProto { Heroes = new HeroesDeltaProto { HeroesModified = new List<HeroProto> { hero } } });
		}

		/// <summary>
		/// The experience grows; a level it reaches is taken with the next player delta.
		/// </summary>
		private IProtoBuf CheatAddPlayerXp(Session session, string[] args)
		{
			int xp = args.Length == 1 ? int.Parse(args[0]) : -1;
			if (xp < 0)
			{
				return InvalidCheatParameters();
			}

			PlayerProto player = session.Account.Data.Player;
			PlayerProto delta = PlayerDelta(player);
			player.Xp = delta.Xp = (player.Xp ?? 0) + xp;
			return CheatAnswer(new DeltaUpdateProto { Players = new List<PlayerProto> { delta } });
		}

		/// <summary>
		/// 1 marks the tutorial finished, 0 not.
		/// </summary>
		private IProtoBuf CheatSetTutorial(Session session, string[] args)
		{
			int finished = args.Length == 1 ? int.Parse(args[0]) : -1;
			if (finished < 0 || finished > 1)
			{
				return InvalidCheatParameters();
			}

			PlayerProto player = session.Account.Data.Player;
			player.TutorialFinished = finished == 1;
			return CheatAnswer(new DeltaUpdateProto { Players = new List<PlayerProto> { PlayerDelta(player) } });
		}

		private static IProtoBuf CheatAnswer(DeltaUpdateProto deltas)
		{
			return new SendCheatResponse { CurrentServerTime = Now(), Deltas = deltas };
		}

		private static IProtoBuf InvalidCheatParameters()
		{
			return new SendCheatResponse { Error = Error(ErrorCodes.InvalidParameters) };
		}

		#endregion
	}
}
