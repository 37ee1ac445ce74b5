/*
 * Two serializable balancing rows bound to spreadsheet columns: the general PvP battle cost and
 * one row per league.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.VOs {
	using System;

	using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
	using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
	using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

	using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;

	[Serializable]
	public class PvPConfigurationVO {
		[SpreadsheetCell("hcCostPerBattle")]
		public Int32 HardCurrencyBattleCost;
	}

	[Serializable]
	public class PvPLeagueConfigurationVO {
		[SpreadsheetCell("league")]
		public PvPLeagues League;

		/// <summary>
		/// Points needed to enter this league; the dummy provider raises it by 100 per league.
		/// </summary>
		[SpreadsheetCell("requiredPoints")]
		public Int32 RequiredPoints;

		[SpreadsheetCell("weeklyReward")]
		public Int32 WeeklyRewardId;

		[SpreadsheetCell("leagueReachedReward")]
		public Int32 LeagueReachedRewardId;
	}
}
