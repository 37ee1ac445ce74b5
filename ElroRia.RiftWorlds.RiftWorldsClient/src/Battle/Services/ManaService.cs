/*
 * Keeps one ManaVO per team, created for Team1 and Team2 up front, and turns a hero config id into
 * a mana cost from that hero's BaseManaValue in HeroConfigurationService. Spending, refunding,
 * adding and resetting go through the team's ManaVO and then dispatch UpdateDropManaSignal so
 * listeners can refresh; SetInfiniteManaForAll changes the ManaVOs but dispatches nothing. When
 * the battle stops, every team's mana is reset to 0.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.HeroDrop;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using Teams = ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums.Teams;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services
{
	public class ManaService :BaseService
	{
		private readonly Dictionary<Teams, ManaVO> teamMana;

		internal ManaService()
		{
			teamMana = new Dictionary<Teams, ManaVO>();
			teamMana[Teams.Team1] = new ManaVO();
			teamMana[Teams.Team2] = new ManaVO();

			SignalRegistry.Get<StopBattleSignal>().AddListener(OnStopBattle);
		}

		internal void SpendMana(Teams team, int heroConfigId)
		{
			// A team other than Team1 or Team2 throws KeyNotFoundException, because only those two
			// keys exist.
			teamMana[team].SpendMana(GetHeroManaCost(heroConfigId));
			SignalRegistry.Get<UpdateDropManaSignal>().Dispatch();
		}

		internal void RefundMana(Teams team, int heroConfigId)
		{
			teamMana[team].RefundMana(GetHeroManaCost(heroConfigId));
			SignalRegistry.Get<UpdateDropManaSignal>().Dispatch();
		}

		private int GetHeroManaCost(int heroConfigId)
		{
			HeroConfigurationService heroConfigurationService = ServiceRegistry.Get<HeroConfigurationService>();
			return heroConfigurationService.GetHeroConfiguration(heroConfigId).Balancing.BaseManaValue;
		}

		internal void AddManaToAll(int manaToAdd)
		{
			foreach (Teams team in teamMana.Keys)
			{
				teamMana[team].AddBaseMana(manaToAdd);
			}

			SignalRegistry.Get<UpdateDropManaSignal>().Dispatch();
		}

		internal void SetInfiniteManaForAll(bool setInfinite)
		{
			foreach (Teams team in teamMana.Keys)
			{
				teamMana[team].SetInfiniteMana(setInfinite);
			}
		}

		private void OnStopBattle()
		{
			ResetManaTo(0);
		}

		private void ResetManaTo(int initialValue)
		{
			foreach (Teams team in teamMana.Keys)
			{
				teamMana[team].ResetManaTo(initialValue);
			}

			SignalRegistry.Get<UpdateDropManaSignal>().Dispatch();
		}

		public int GetRemainingMana(Teams team)
		{
			return teamMana[team].RemainingManaAmount;
		}

		public int GetInitialMana(Teams team)
		{
			return teamMana[team].InitialManaAmount;
		}

		/// <summary>
		/// The cost is looked up again on each call, and ManaVO.CanAfford decides whether that cost
		/// fits.
		/// </summary>
		public bool CanSpawnHero(Teams team, int heroConfigId)
		{
			return teamMana[team].CanAfford(GetHeroManaCost(heroConfigId));
		}
	}
}
