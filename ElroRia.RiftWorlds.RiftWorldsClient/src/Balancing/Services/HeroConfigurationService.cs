/*
 * Looks up hero balancing data by configuration id, and resolves which configuration belongs to a
 * player's hero. The map is re-read from the registered hero provider on every access. The
 * player-facing methods chain: team leader resolution picks a hero id, the current-player step
 * adds the player id, and the player-hero step maps the owned hero to its config id. Every lookup
 * that cannot resolve logs or yields null rather than throwing.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
	public class HeroConfigurationService : BaseService
	{
		/// <summary>
		/// Each read asks the registry again, so a provider swapped at runtime is picked up without
		/// caching.
		/// </summary>
		private Dictionary<int, HeroConfigurationVO> heroConfigs
		{
			get
			{
				return ExternalDependenciesRegistry.Get<IHeroConfigurationProvider>().GetHeroConfigurations();
			}
		}

		public HeroConfigurationVO GetHeroConfiguration(int heroConfigId)
		{
			HeroConfigurationVO value;
			if (heroConfigs.TryGetValue(heroConfigId, out value))
			{
				return value;
			}
			Log.Error(LogCategory.ARCHITECTURE, 1, $"[HeroConfigurationService] No balancing data for the hero '{heroConfigId}' found!");
			return null;
		}

		public HeroConfigurationVO GetRandomHeroConfiguration()
		{
			int heroIndex = RandomHelper.RandomInt(0, heroConfigs.Count);
			// The index is applied to a copy of the dictionary's values, whose order the
			// dictionary does not guarantee, so the pick is random but not stable across calls.
			return new List<HeroConfigurationVO>(heroConfigs.Values)[heroIndex];
		}

		public HeroConfigurationVO GetCurrentPlayerCurrentTeamLeaderHeroConfiguration()
		{
			// Stays at -1 if there is no battle team, no non-empty team and no owned hero, and is
			// then passed on unchanged.
			long heroId = -1L;
			int teamId = ModelRegistry.Get<BattleModel>().PlayerTeamId;
			// A team id of 0 means none, so the battle team is tried first, then any non-empty
			// team, then the first hero in the player's collection.
			if (teamId == 0)
			{
				teamId = ServiceRegistry.Get<TeamService>().GetNonEmptyTeamId();
				if (teamId == 0)
				{
					foreach (HeroVO item in ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroCollection())
					{
						heroId = item.Id;
						break;
					}
				}
			}
			if (teamId != 0)
			{
				TeamVO currentPlayerTeam = ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(teamId);
				heroId = currentPlayerTeam.LeaderId.Value;
			}
			return GetCurrentPlayerHeroConfiguration(heroId);
		}

		public HeroConfigurationVO GetCurrentPlayerHeroConfiguration(long heroId)
		{
			PlayerService playerService = ServiceRegistry.Get<PlayerService>();
			return GetPlayerHeroConfiguration(playerService.GetCurrentPlayer().Id, heroId);
		}

		public HeroConfigurationVO GetPlayerHeroConfiguration(long playerId, long heroId)
		{
			HeroService heroService = ServiceRegistry.Get<HeroService>();
			HeroVO playerHero = heroService.GetPlayerHero(playerId, heroId);
			if (playerHero != null)
			{
				// Resolves the registered instance instead of calling this one directly, and
				// returns null with a logged error if the config id is unknown.
				return ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(playerHero.ConfigId.Value);
			}
			return null;
		}

		public List<HeroConfigurationVO> GetAllConfigurations()
		{
			return new List<HeroConfigurationVO>(heroConfigs.Values);
		}
	}
}
