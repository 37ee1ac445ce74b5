// Stand-in for the game server (not the real one): the player's collection requests (name, heroes,
// hero upgrades, teams, runes), answered from the player's data and the balancing assets the client
// ships (006 Resources, copied beside the server), with the deltas the client's delta commands apply;
// and the helpers every handler reads those assets with.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Runeeffectdata;
using Com.Elroria.Riftworlds.Protobuf.Entities.Hero;
using Com.Elroria.Riftworlds.Protobuf.Entities.Player;
using Com.Elroria.Riftworlds.Protobuf.Entities.Rune;
using SilentOrbit.ProtocolBuffers;

namespace RiftWorlds.Server
{
	public partial class GameServer
	{
		private const int MaxHeroesInTeam = 9;

		private static readonly Dictionary<string, JsonNode> balancingAssets = new Dictionary<string, JsonNode>();

		#region Balancing assets

		/// <summary>
		/// A balancing asset by its path below Resources/Configuration, read once.
		/// </summary>
		private static JsonNode BalancingAsset(string path)
		{
			JsonNode asset;
			if (!balancingAssets.TryGetValue(path, out asset))
			{
				asset = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Configuration", path + ".json")));
				balancingAssets[path] = asset;
			}
			return asset;
		}

		/// <summary>
		/// A cell of a two-level table keyed by numbers (star value, then level); null when there is none.
		/// </summary>
		private static JsonNode BalancingCell(string path, string table, int column, int row)
		{
			return BalancingAsset(path)[table][column.ToString()]?[row.ToString()];
		}

		private static JsonNode BalancingRow(string path, string table, Func<JsonNode, bool> match)
		{
			return BalancingAsset(path)[table].AsArray().FirstOrDefault(match);
		}

		/// <summary>
		/// The configuration with the id; null when there is none.
		/// </summary>
		private static JsonNode BalancingRow(string path, string table, int id)
		{
			return BalancingRow(path, table, row => (int)row["Id"] == id);
		}

		/// <summary>
		/// A reward configuration as the reward the server gives: the Min amount of its rows by type,
		/// tickets by their ItemId; a currency without a row stays unset.
		/// </summary>
		private static RewardProto BalancingReward(int rewardId)
		{
			JsonArray rows = BalancingRow("Reward/RewardConfiguration", "Rewards", rewardId)["PossibleRewards"].AsArray();
			Func<string, IEnumerable<JsonNode>> ofType = type => rows.Where(row => (string)row["RewardType"] == type);
			Func<string, int?> amount = type => ofType(type).Any() ? ofType(type).Sum(row => (int)row["Min"]) : (int?)null;
			return new RewardProto
			{
				SoftCurrency = amount("SoftCurrency"),
				HardCurrency = amount("HardCurrency"),
				Tickets = ofType("Ticket").Select(row => new TicketProto { ConfigId = (int)row["ItemId"], Amount = (int)row["Min"] }).ToList()
			};
		}

		private static int MaxHeroLevel(int starValue)
		{
			return BalancingAsset("Hero/HeroProgression")["AttributeProgression"][starValue.ToString()].AsObject().Max(level => int.Parse(level.Key));
		}

		private static string HeroWorld(HeroProto hero)
		{
			return (string)BalancingRow("Hero/HeroConfiguration", "Heroes", config => (int)config["Balancing"]["Id"] == hero.ConfigId)["Balancing"]["World"];
		}

		#endregion

		#region Player profile

		/// <summary>
		/// The player as a delta, with the heroes it lost. Levels whose XP the player has reached are
		/// taken first, each with its reward, and the last one is announced (LevelUp).
		/// </summary>
		private DeltaUpdateProto PlayerDelta(PlayerData data, List<long> heroesRemoved = null)
		{
			PlayerProto player = data.Player;
			PlayerProto delta = PlayerDelta(player);
			DeltaUpdateProto deltas = new DeltaUpdateProto { Players = new List<PlayerProto> { delta } };
			PlayerLevel next;
			while ((next = state.Seed.PlayerLevels.FirstOrDefault(l => l.Level == player.Level + 1)) != null && player.Xp >= next.RequiredXp)
			{
				player.Xp -= next.RequiredXp;
				player.Level = next.Level;
				Grant(player, next.Reward, delta);
				deltas.LevelUp = new LevelUpProto { NewLevel = next.Level, Reward = next.Reward };
			}
			delta.Name = player.Name;
			delta.Level = player.Level;
			delta.Xp = player.Xp;
			delta.StageInfo = player.StageInfo;
			delta.HeroCollectionLimit = player.HeroCollectionLimit;
			delta.PveEnergy = player.PveEnergy;
			delta.PvpEnergy = player.PvpEnergy;
			delta.HeroIdsRemoved = heroesRemoved ?? new List<long>();
			return deltas;
		}

		/// <summary>
		/// Names are 3 to 15 characters and belong to one player.
		/// </summary>
		private IProtoBuf SetPlayerName(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new SetPlayerNameResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			string name = (SetPlayerNameRequest.Deserialize(payload).NewName ?? "").Trim();
			Account owner = state.FindByName(name);
			if (name.Length == 0 || (owner != null && owner != session.Account))
			{
				return new SetPlayerNameResponse { Error = Error(ErrorCodes.NotAllowedName) };
			}
			if (name.Length < 3 || name.Length > 15)
			{
				return new SetPlayerNameResponse { Error = Error(name.Length < 3 ? ErrorCodes.NameTooShort : ErrorCodes.NameTooLong) };
			}
			PlayerData data = session.Account.Data;
			data.Player.Name = name;
			data.PvPRank.Name = name;
			return new SetPlayerNameResponse { Deltas = PlayerDelta(data) };
		}

		#endregion

		#region Heroes and hero upgrades

		private static HeroProto FindHero(PlayerData data, long heroId)
		{
			return data.Heroes.FirstOrDefault(h => h.HeroId == heroId);
		}

		/// <summary>
		/// A new level 1 hero under the next free id, in the player's collection.
		/// </summary>
		private static HeroProto AddHero(PlayerData data, int configId, int stars)
		{
			HeroProto hero = new HeroProto
			{
				HeroId = data.Heroes.Max(h => h.HeroId) + 1,
				PlayerId = data.Player.PlayerId,
				ConfigId = configId,
				Level = 1,
				StarValue = stars,
				Xp = 0,
				Favorite = false
			};
			data.Heroes.Add(hero);
			data.Player.HeroIds.Add(hero.HeroId);
			return hero;
		}

		private IProtoBuf SetHeroAsFavorite(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new SetHeroAsFavoriteResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			SetHeroAsFavoriteRequest request = SetHeroAsFavoriteRequest.Deserialize(payload);
			HeroProto hero = FindHero(session.Account.Data, request.HeroId);
			if (hero == null)
			{
				return new SetHeroAsFavoriteResponse { Error = Error(ErrorCodes.InvalidHero) };
			}
			hero.Favorite = request.SetFlag;
			return new SetHeroAsFavoriteResponse { Deltas = new DeltaUpdateProto { Heroes = new HeroesDeltaProto { HeroesModified = new List<HeroProto> { hero } } } };
		}

		/// <summary>
		/// The food heroes, when each is another of the player's heroes, in no team and not a favourite;
		/// null otherwise.
		/// </summary>
		private static List<HeroProto> FoodHeroes(PlayerData data, long targetId, List<long> foodIds)
		{
			List<HeroProto> food = foodIds.Distinct().Select(id => FindHero(data, id)).ToList();
			bool valid = foodIds.Count > 0 && food.Count == foodIds.Count && food.All(hero => hero != null && hero.HeroId != targetId
				&& hero.Favorite != true && !data.Teams.Any(team => team.HeroIds.Contains(hero.HeroId)));
			return valid ? food : null;
		}

		/// <summary>
		/// The food heroes are used up (the price is paid); the reply names the upgraded hero first.
		/// </summary>
		private DeltaUpdateProto Upgrade(PlayerData data, HeroProto target, List<HeroProto> food)
		{
			data.Heroes.RemoveAll(food.Contains);
			List<long> foodIds = food.Select(hero => hero.HeroId).ToList();
			data.Player.HeroIds.RemoveAll(foodIds.Contains);

			DeltaUpdateProto deltas = PlayerDelta(data, foodIds);
			deltas.Heroes = new HeroesDeltaProto { HeroesModified = new List<HeroProto> { target }, HeroesRemoved = food };
			return deltas;
		}

		/// <summary>
		/// Each food hero gives its XP (half as much again from the target's world) at the power-up
		/// cost for its star value; levels are taken while the XP lasts, up to the maximum level.
		/// </summary>
		private IProtoBuf PowerUpHero(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new PowerUpHeroResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			PowerUpHeroRequest request = PowerUpHeroRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			HeroProto target = FindHero(data, request.TargetHeroId);
			if (target == null)
			{
				return new PowerUpHeroResponse { Error = Error(ErrorCodes.InvalidHero) };
			}
			int star = target.StarValue.Value, maxLevel = MaxHeroLevel(star);
			if (target.Level >= maxLevel)
			{
				return new PowerUpHeroResponse { Error = Error(ErrorCodes.AlreadyMaxLevel) };
			}
			List<HeroProto> food = FoodHeroes(data, target.HeroId, request.FoodHeroIds);
			if (food == null)
			{
				return new PowerUpHeroResponse { Error = Error(ErrorCodes.InvalidFoodHero) };
			}
			int price = food.Sum(hero => (int)BalancingCell("Hero/HeroProgression", "PowerUpCosts", star, hero.StarValue.Value));
			if (!Pay(data.Player, CurrencyTypes.SoftCurrency, price))
			{
				return new PowerUpHeroResponse { Error = Error(ErrorCodes.NotEnoughSoftCurrency) };
			}

			int xp = target.Xp.Value + food.Sum(hero =>
			{
				int gain = (int)BalancingCell("Hero/HeroProgression", "PowerUpXpGain", hero.StarValue.Value, hero.Level.Value);
				return HeroWorld(hero) == HeroWorld(target) ? (int)Math.Ceiling(gain * 1.5f) : gain;
			});
			int level = target.Level.Value, required;
			while (level < maxLevel && xp >= (required = (int)BalancingCell("Hero/HeroProgression", "RequiredXpProgression", star, level + 1)))
			{
				xp -= required;
				level++;
			}
			target.Level = level;
			target.Xp = level == maxLevel ? 0 : xp;
			return new PowerUpHeroResponse { Deltas = Upgrade(data, target, food) };
		}

		/// <summary>
		/// A hero at the maximum level of its star value, below the highest star value, takes as many
		/// food heroes of its star value as it has stars and starts again at level 1 with one star more.
		/// </summary>
		private IProtoBuf EvolveHero(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new EvolveHeroResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			EvolveHeroRequest request = EvolveHeroRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			HeroProto target = FindHero(data, request.TargetHeroId);
			if (target == null)
			{
				return new EvolveHeroResponse { Error = Error(ErrorCodes.InvalidHero) };
			}
			int star = target.StarValue.Value;
			JsonNode evolution = BalancingRow("Hero/HeroProgression", "EvolutionCosts", cost => (int)cost["NewHeroStars"] == star + 1);
			if (evolution == null || target.Level != MaxHeroLevel(star))
			{
				return new EvolveHeroResponse { Error = Error(ErrorCodes.InvalidHero) };
			}
			List<HeroProto> food = FoodHeroes(data, target.HeroId, request.FoodHeroIds);
			if (food == null || food.Count != star || food.Any(hero => hero.StarValue != star))
			{
				return new EvolveHeroResponse { Error = Error(ErrorCodes.InvalidFoodHero) };
			}
			if (!Pay(data.Player, CurrencyTypes.SoftCurrency, (int)evolution["SCCost"]))
			{
				return new EvolveHeroResponse { Error = Error(ErrorCodes.NotEnoughSoftCurrency) };
			}

			target.StarValue = star + 1;
			target.Level = 1;
			target.Xp = 0;
			return new EvolveHeroResponse { Deltas = Upgrade(data, target, food) };
		}

		#endregion

		#region Teams

		/// <summary>
		/// A team holds 1 to 9 of the player's heroes, no two of the same kind, and its leader among them.
		/// </summary>
		private IProtoBuf ChangeTeamSetup(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new ChangeTeamSetupResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			ChangeTeamSetupRequest request = ChangeTeamSetupRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			TeamProto team = data.Teams.FirstOrDefault(t => t.TeamId == request.TeamId);
			if (team == null)
			{
				return new ChangeTeamSetupResponse { Error = Error(ErrorCodes.InvalidTeam) };
			}
			List<long> heroIds = request.HeroId;
			List<HeroProto> heroes = heroIds.Select(id => FindHero(data, id)).ToList();
			if (heroes.Contains(null))
			{
				return new ChangeTeamSetupResponse { Error = Error(ErrorCodes.InvalidHero) };
			}
			if (heroIds.Count == 0 || heroIds.Count > MaxHeroesInTeam || heroes.Select(hero => hero.ConfigId).Distinct().Count() != heroIds.Count)
			{
				return new ChangeTeamSetupResponse { Error = Error(ErrorCodes.InvalidTeamComposition) };
			}
			if (!heroIds.Contains(request.LeaderId))
			{
				return new ChangeTeamSetupResponse { Error = Error(ErrorCodes.InvalidLeader) };
			}

			TeamProto delta = new TeamProto
			{
				TeamId = team.TeamId, PlayerId = team.PlayerId, Name = team.Name, TeamType = team.TeamType, LeaderId = request.LeaderId,
				HeroIds = heroIds, HeroIdsAdded = heroIds.Except(team.HeroIds).ToList(), HeroIdsRemoved = team.HeroIds.Except(heroIds).ToList()
			};
			team.HeroIds = heroIds;
			team.LeaderId = request.LeaderId;
			return new ChangeTeamSetupResponse { Deltas = new DeltaUpdateProto { Teams = new List<TeamProto> { delta } } };
		}

		#endregion

		#region Runes

		/// <summary>
		/// A hero's rune slots in the order of the rune types: square, cross, triangle, star, diamond, flower.
		/// </summary>
		private static RuneProto[] RuneSlots(HeroProto hero)
		{
			RuneSlotProto slots = hero.RuneSlot ?? new RuneSlotProto();
			return new[] { slots.RuneSqure, slots.RuneCross, slots.RuneTriangle, slots.RuneStar, slots.RuneDiamond, slots.RuneFlower };
		}

		private static void SetRuneSlots(HeroProto hero, RuneProto[] runes)
		{
			hero.RuneSlot = new RuneSlotProto { RuneSqure = runes[0], RuneCross = runes[1], RuneTriangle = runes[2], RuneStar = runes[3], RuneDiamond = runes[4], RuneFlower = runes[5] };
		}

		private static DeltaUpdateProto RuneDelta(DeltaUpdateProto deltas, HeroProto hero, RuneProto added = null, RuneProto removed = null, RuneProto modified = null)
		{
			deltas.RuneInven = new RuneInventoryProto
			{
				RunesAdded = added == null ? new List<RuneProto>() : new List<RuneProto> { added },
				RunesRemoved = removed == null ? new List<RuneProto>() : new List<RuneProto> { removed },
				RunesModified = modified == null ? new List<RuneProto>() : new List<RuneProto> { modified }
			};
			if (hero != null)
			{
				deltas.Heroes = new HeroesDeltaProto { HeroesModified = new List<HeroProto> { hero } };
			}
			return deltas;
		}

		/// <summary>
		/// A rune from the inventory goes into the hero's empty slot of its shape.
		/// </summary>
		private IProtoBuf EquipRune(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new EquipRuneResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			EquipRuneRequest request = EquipRuneRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			HeroProto hero = FindHero(data, request.HeroId);
			RuneProto rune = data.Runes.FirstOrDefault(r => r.RuneId == request.RuneId);
			if (hero == null || rune == null)
			{
				return new EquipRuneResponse { Error = Error(hero == null ? ErrorCodes.InvalidHero : ErrorCodes.InvalidRuneId) };
			}
			RuneProto[] slots = RuneSlots(hero);
			int slot = (int)rune.RuneType - 1;
			if (slots[slot] != null)
			{
				return new EquipRuneResponse { Error = Error(ErrorCodes.InvalidParameters) };
			}
			slots[slot] = rune;
			SetRuneSlots(hero, slots);
			data.Runes.Remove(rune);
			return new EquipRuneResponse { EquippedRune = rune, Deltas = RuneDelta(new DeltaUpdateProto(), hero, removed: rune) };
		}

		/// <summary>
		/// Taking a rune off costs soft currency by its stars (the first price when none is listed).
		/// </summary>
		private IProtoBuf UnequipRune(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new UnequipRuneResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			UnequipRuneRequest request = UnequipRuneRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			HeroProto hero = FindHero(data, request.HeroId);
			RuneProto[] slots = hero == null ? new RuneProto[6] : RuneSlots(hero);
			int slot = Array.FindIndex(slots, r => r != null && r.RuneId == request.RuneId);
			if (slot < 0)
			{
				return new UnequipRuneResponse { Error = Error(ErrorCodes.InvalidRuneId) };
			}
			RuneProto rune = slots[slot];
			JsonNode cost = BalancingRow("Rune/RuneUnequipCosts", "Costs", c => (int)c["Stars"] == rune.RuneStars) ?? BalancingAsset("Rune/RuneUnequipCosts")["Costs"][0];
			if (!Pay(data.Player, CurrencyTypes.SoftCurrency, (int)cost["Cost"]))
			{
				return new UnequipRuneResponse { Error = Error(ErrorCodes.NotEnoughSoftCurrency) };
			}
			slots[slot] = null;
			SetRuneSlots(hero, slots);
			data.Runes.Add(rune);
			return new UnequipRuneResponse { UnequippedRune = rune, Deltas = RuneDelta(PlayerDelta(data), hero, added: rune) };
		}

		/// <summary>
		/// A rune of the inventory or of the hero goes up a level for soft currency with the level's
		/// chance, or for hard currency for sure. The primary effect grows by its step (the final step
		/// from level 14 on); reaching level 3, 6, 9 or 12 adds a secondary effect, or grows one when the
		/// rune already holds its share.
		/// </summary>
		private IProtoBuf PowerUpRune(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new PowerUpRuneResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			PowerUpRuneRequest request = PowerUpRuneRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			HeroProto hero = FindHero(data, request.HeroId);
			RuneProto rune = data.Runes.FirstOrDefault(r => r.RuneId == request.RuneId);
			if (rune == null && hero != null)
			{
				rune = RuneSlots(hero).FirstOrDefault(r => r != null && r.RuneId == request.RuneId);
			}
			if (rune == null)
			{
				return new PowerUpRuneResponse { Error = Error(ErrorCodes.InvalidRuneId) };
			}
			const string upgrade = "Rune/RuneUpgradeConfiguration";
			int stars = rune.RuneStars, level = rune.RuneLevel + 1;
			if (BalancingCell(upgrade, "SCCost", stars, level) == null)
			{
				return new PowerUpRuneResponse { Error = Error(ErrorCodes.AlreadyMaxLevel) };
			}
			int price = (int)BalancingCell(upgrade, request.IsGuaranteed ? "HCCost" : "SCCost", stars, level);
			CurrencyTypes currency = request.IsGuaranteed ? CurrencyTypes.HardCurrency : CurrencyTypes.SoftCurrency;
			if (!Pay(data.Player, currency, price))
			{
				return new PowerUpRuneResponse { Error = Error(NotEnough(currency)) };
			}

			bool success = request.IsGuaranteed || Random.Shared.NextDouble() < (double)BalancingCell(upgrade, "Probabilities", stars, level);
			if (success)
			{
				JsonNode primary = BalancingRow(upgrade, "PrimaryEffects", row => (int)row["StarLevel"] == stars && (int)row["EffectTypeId"] == (int)rune.PrimaryEffect.EffectType);
				rune.PrimaryEffect.EffectValue += (float)primary[rune.RuneLevel >= 14 ? "FinalIncrease" : "IncreasePerLevel"];
				if (level % 3 == 0 && level <= 12)
				{
					GrowSecondaryEffect(rune, upgrade, level);
				}
				rune.RuneLevel = level;
			}
			bool inInventory = data.Runes.Contains(rune);
			DeltaUpdateProto deltas = RuneDelta(PlayerDelta(data), inInventory ? null : hero, modified: inInventory ? rune : null);
			return new PowerUpRuneResponse { RuneId = rune.RuneId, IsSucced = success, Deltas = deltas };
		}

		private static void GrowSecondaryEffect(RuneProto rune, string upgrade, int level)
		{
			Func<JsonNode, int> step = row => Random.Shared.Next((int)row["MinIncreasePerLevel"], (int)row["MaxIncreasePerLevel"] + 1);
			List<JsonNode> rows = BalancingAsset(upgrade)["SecondaryEffects"].AsArray().Where(row => (int)row["StarLevel"] == rune.RuneStars).ToList();
			JsonNode added = rows.FirstOrDefault(row => (int)row["EffectTypeId"] != (int)rune.PrimaryEffect.EffectType
				&& !rune.SecondaryEffects.Any(effect => (int)effect.EffectType == (int)row["EffectTypeId"]));
			if (rune.SecondaryEffects.Count <= level / 3 - 1 && added != null)
			{
				rune.SecondaryEffects.Add(new RuneEffectProto { EffectType = (RuneEffects)(int)added["EffectTypeId"], EffectValue = step(added) });
			}
			else if (rune.SecondaryEffects.Count > 0)
			{
				RuneEffectProto grown = rune.SecondaryEffects[Random.Shared.Next(rune.SecondaryEffects.Count)];
				JsonNode row = rows.FirstOrDefault(r => (int)r["EffectTypeId"] == (int)grown.EffectType);
				grown.EffectValue += row == null ? 0 : step(row);
			}
		}

		/// <summary>
		/// A rune of the inventory sells for its set's base value times the factors of its type and
		/// stars, plus the base value of set 1 times those factors and the factor of its status (the
		/// number of secondary effects, innate or not).
		/// </summary>
		private IProtoBuf SellRune(Session session, byte[] payload)
		{
			if (session.Account == null)
			{
				return new SellRuneResponse { Error = Error(ErrorCodes.NoPlayer) };
			}
			SellRuneRequest request = SellRuneRequest.Deserialize(payload);
			PlayerData data = session.Account.Data;
			RuneProto rune = data.Runes.FirstOrDefault(r => r.RuneId == request.RuneId);
			if (rune == null)
			{
				return new SellRuneResponse { Error = Error(ErrorCodes.InvalidRuneId) };
			}
			const string sell = "Rune/RuneSellCosts";
			Func<string, string, int, JsonNode> row = (table, key, value) => BalancingRow(sell, table, r => (int)r[key] == value);
			float position = (float)row("PositionFactors", "RuneTypeId", (int)rune.RuneType)["Factor"];
			float grade = (float)row("StarGradeFactors", "Stars", rune.RuneStars)["Factor"];
			float status = (float)row("StatusFactors", "StatusId", rune.SecondaryEffects.Count)[rune.InnateEffects == null ? "NotInnateFactor" : "InnateFactor"];
			float price = (float)row("Sets", "RuneSetId", (int)rune.RuneSet)["BaseValue"] * position * grade;
			price = price + (float)row("Sets", "RuneSetId", 1)["BaseValue"] * position * grade * status;

			data.Runes.Remove(rune);
			Grant(data.Player, new RewardProto { SoftCurrency = (int)price });
			return new SellRuneResponse { Deltas = RuneDelta(PlayerDelta(data), null, removed: rune) };
		}

		#endregion
	}
}
