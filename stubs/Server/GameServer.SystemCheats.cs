// Stand-in for the game server's cheats (not the real server): the SendCheat cheats on the player's
// currencies, tickets, energy, heroes, experience and tutorial flag, each answered with the deltas of
// what it changed. Parameters are separated by spaces: the target first (Soft or Hard currency, PvE or
// PvP energy, a ticket config id, a hero id), the amount last.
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
		private static readonly Dictionary<CheatCommands, Func<GameServer, Session, string, IProtoBuf>> systemCheats = new Dictionary<CheatCommands, Func<GameServer, Session, string, IProtoBuf>>
		{
			{ CheatCommands.AddCurrency, (server, session, parameters) => server.CheatCurrency(session, parameters, true) },
			{ CheatCommands.SetCurrency, (server, session, parameters) => server.CheatCurrency(session, parameters, false) },
			{ CheatCommands.AddTickets, (server, session, parameters) => server.CheatTickets(session, parameters, true) },
			{ CheatCommands.SetTickets, (server, session, parameters) => server.CheatTickets(session, parameters, false) },
			{ CheatCommands.AddEnergy, (server, session, parameters) => server.CheatEnergy(session, parameters, (energy, amount) => energy.Amount += amount) },
			{ CheatCommands.SetEnergy, (server, session, parameters) => server.CheatEnergy(session, parameters, (energy, amount) => energy.Amount = amount) },
			{ CheatCommands.AddEnergyLimit, (server, session, parameters) => server.CheatEnergy(session, parameters, (energy, amount) => energy.Limit += amount) },
			{ CheatCommands.AddHero, (server, session, parameters) => server.CheatAddHero(session, parameters) },
			{ CheatCommands.RemoveHeroes, (server, session, parameters) => server.CheatRemoveHeroes(session, parameters) },
			{ CheatCommands.SetHeroLevel, (server, session, parameters) => server.CheatHero(session, parameters, (hero, value) => hero.Level = value) },
			{ CheatCommands.SetHeroStarLevel, (server, session, parameters) => server.CheatHero(session, parameters, (hero, value) => hero.StarValue = value) },
			{ CheatCommands.AddHeroXP, (server, session, parameters) => server.CheatHero(session, parameters, (hero, value) => hero.Xp = (hero.Xp ?? 0) + value) },
			{ CheatCommands.AddPlayerXp, (server, session, parameters) => server.CheatAddPlayerXp(session, parameters) },
			{ CheatCommands.SetTutorial, (server, session, parameters) => server.CheatSetTutorial(session, parameters) }
		};

		#region System cheats

		/// <summary>
		/// The cheats of this file; any other is refused.
		/// </summary>
		private IProtoBuf SendSystemCheat(Session session, SendCheatRequest request)
		{
			Func<GameServer, Session, string, IProtoBuf> cheat;
			if (!systemCheats.TryGetValue(request.Cheat, out cheat))
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.InvalidCheat) };
			}
			return cheat(this, session, request.Parameters ?? "");
		}

		private IProtoBuf CheatCurrency(Session session, string parameters, bool add)
		{
			string[] values = parameters.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int amount;
			if (values.Length != 2 || !int.TryParse(values[1], out amount) || (values[0] != "Soft" && values[0] != "Hard"))
			{
				return InvalidCheatParameters();
			}

			PlayerProto player = session.Account.Data.Player;
			PlayerProto delta = PlayerDelta(player);
			if (values[0] == "Soft")
			{
				player.CurrencySoft = delta.CurrencySoft = Math.Max(0, (add ? player.CurrencySoft ?? 0 : 0) + amount);
			}
			else
			{
				player.CurrencyHard = delta.CurrencyHard = Math.Max(0, (add ? player.CurrencyHard ?? 0 : 0) + amount);
			}
			return CheatAnswer(new DeltaUpdateProto { Players = new List<PlayerProto> { delta } });
		}

		private IProtoBuf CheatTickets(Session session, string parameters, bool add)
		{
			int[] values;
			if (!TryParseNumbers(parameters, 2, out values))
			{
				return InvalidCheatParameters();
			}

			PlayerProto player = session.Account.Data.Player;
			PlayerProto delta = PlayerDelta(player);
			TicketProto ticket = player.Tickets.FirstOrDefault(t => t.ConfigId == values[0]);
			if (ticket == null)
			{
				ticket = new TicketProto { ConfigId = values[0] };
				player.Tickets.Add(ticket);
				delta.TicketsAdded = new List<TicketProto> { ticket };
			}
			else
			{
				delta.TicketsModified = new List<TicketProto> { ticket };
			}
			ticket.Amount = Math.Max(0, (add ? ticket.Amount : 0) + values[1]);
			return CheatAnswer(new DeltaUpdateProto { Players = new List<PlayerProto> { delta } });
		}

		/// <summary>
		/// Energy below its limit regenerates: a next regeneration time is set when there was none.
		/// </summary>
		private IProtoBuf CheatEnergy(Session session, string parameters, Action<PlayEnergyProto, int> change)
		{
			string[] values = parameters.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int amount;
			if (values.Length != 2 || !int.TryParse(values[1], out amount) || (values[0] != "PvE" && values[0] != "PvP"))
			{
				return InvalidCheatParameters();
			}

			PlayerProto player = session.Account.Data.Player;
			PlayerProto delta = PlayerDelta(player);
			PlayEnergyProto energy = values[0] == "PvE" ? player.PveEnergy : player.PvpEnergy;
			change(energy, amount);
			energy.Amount = Math.Max(0, energy.Amount);
			energy.TimestampNextRegen = energy.Amount >= energy.Limit ? 0 : energy.TimestampNextRegen > 0 ? energy.TimestampNextRegen : Now() + state.Seed.EnergyRegenerationSeconds;
			if (values[0] == "PvE")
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
		private IProtoBuf CheatAddHero(Session session, string parameters)
		{
			int[] values;
			if (!TryParseNumbers(parameters, 1, out values))
			{
				return InvalidCheatParameters();
			}

			PlayerData data = session.Account.Data;
			if (data.Heroes.Count >= data.Player.HeroCollectionLimit)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.ReachedHeroLimit) };
			}

			HeroProto hero = new HeroProto
			{
				HeroId = data.Heroes.Max(h => h.HeroId) + 1,
				PlayerId = data.Player.PlayerId,
				ConfigId = values[0],
				Level = 1,
				StarValue = 1,
				Xp = 0,
				Favorite = false
			};
			data.Heroes.Add(hero);
			data.Player.HeroIds.Add(hero.HeroId);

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
		private IProtoBuf CheatRemoveHeroes(Session session, string parameters)
		{
			PlayerData data = session.Account.Data;
			long[] heroIds;
			try
			{
				heroIds = parameters.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToArray();
			}
			catch (FormatException)
			{
				return InvalidCheatParameters();
			}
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

		private IProtoBuf CheatHero(Session session, string parameters, Action<HeroProto, int> change)
		{
			int[] values;
			if (!TryParseNumbers(parameters, 2, out values) || values[1] < 0)
			{
				return InvalidCheatParameters();
			}

			HeroProto hero = session.Account.Data.Heroes.FirstOrDefault(h => h.HeroId == values[0]);
			if (hero == null)
			{
				return new SendCheatResponse { Error = Error(ErrorCodes.NoHero) };
			}
			change(hero, values[1]);
			return CheatAnswer(new DeltaUpdateProto { Heroes = new HeroesDeltaProto { HeroesModified = new List<HeroProto> { hero } } });
		}

		/// <summary>
		/// The stand-in keeps no player level table: the experience grows, the level stays.
		/// </summary>
		private IProtoBuf CheatAddPlayerXp(Session session, string parameters)
		{
			int[] values;
			if (!TryParseNumbers(parameters, 1, out values) || values[0] < 0)
			{
				return InvalidCheatParameters();
			}

			PlayerProto player = session.Account.Data.Player;
			PlayerProto delta = PlayerDelta(player);
			player.Xp = delta.Xp = (player.Xp ?? 0) + values[0];
			return CheatAnswer(new DeltaUpdateProto { Players = new List<PlayerProto> { delta } });
		}

		/// <summary>
		/// 1 marks the tutorial finished, 0 not.
		/// </summary>
		private IProtoBuf CheatSetTutorial(Session session, string parameters)
		{
			int[] values;
			if (!TryParseNumbers(parameters, 1, out values) || values[0] < 0 || values[0] > 1)
			{
				return InvalidCheatParameters();
			}

			PlayerProto player = session.Account.Data.Player;
			player.TutorialFinished = values[0] == 1;
			return CheatAnswer(new DeltaUpdateProto { Players = new List<PlayerProto> { PlayerDelta(player) } });
		}

		private static bool TryParseNumbers(string parameters, int count, out int[] values)
		{
			string[] parts = parameters.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			values = new int[parts.Length];
			for (int i = 0; i < parts.Length; i++)
			{
				if (!int.TryParse(parts[i], out values[i]))
				{
					return false;
				}
			}
			return parts.Length == count;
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
