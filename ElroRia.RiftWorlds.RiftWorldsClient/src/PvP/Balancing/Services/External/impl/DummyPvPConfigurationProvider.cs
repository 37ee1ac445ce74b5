/*
 * Returns fixed placeholder PvP balancing: a battle cost of 300, one league entry per PvPLeagues
 * value, and a daily reward table with a single default entry. Each method builds new collections
 * on every call.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services.External.impl {
	using System;

	using ElroRia.RiftWorlds.Communication.Services;
	using ElroRia.RiftWorlds.GeneralUtilities.Collections;
	using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
	using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;

	using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
	using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services.External.api;
	using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.VOs;

	using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;

	public class DummyPvPConfigurationProvider : ExternalService, IPvPConfigurationProvider {
		public PvPConfigurationVO GetPvPConfiguration() {
			return new PvPConfigurationVO() {
			                                	HardCurrencyBattleCost = 300
			                                };
		}

		public IReadOnlyDictionary<PvPLeagues, PvPLeagueConfigurationVO> GetLeagueConfigurations() {
			var leagues = new System.Collections.Generic.Dictionary<PvPLeagues, PvPLeagueConfigurationVO>();
			Int32 requiredPoints = 0;
			// Enum.GetValues yields values in order of their underlying number, so the first
			// league needs 0 points, the second 100, the third 200.
			foreach (PvPLeagues league in Enum.GetValues(typeof(PvPLeagues))) {
				var leagueConfigVO = new PvPLeagueConfigurationVO();
				leagueConfigVO.League = league;
				// Both reward ids are set to -1 for every league.
				leagueConfigVO.LeagueReachedRewardId = -1;
				leagueConfigVO.WeeklyRewardId = -1;
				leagueConfigVO.RequiredPoints = requiredPoints;
				leagues[league] = leagueConfigVO;
				requiredPoints += 100;
			}

			return leagues.ToReadOnly();
		}

		public IReadOnlyDomainLookUpTable<Int32, DailyHighscoreRewardConfigurationVO> GetDailyRewards() {
			var table = new GeneralUtilities.Collections.impl.DomainLookUpTable<Int32, DailyHighscoreRewardConfigurationVO>();
			// Only key 0 is present in the table.
			table.Set(0, new DailyHighscoreRewardConfigurationVO());
			return table;
		}
	}
}
