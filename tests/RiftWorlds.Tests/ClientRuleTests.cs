using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using Xunit;

namespace RiftWorlds.Tests
{
	/// <summary>Rules the client decides itself, on the models of the started client.</summary>
	[Collection("client")]
	public class ClientRuleTests
	{
		[Fact]
		public void BattleLogRecordsASwitchFromAutoToManualPlacementAsMix()
		{
			var battleLog = ModelRegistry.Get<BattleLogModel>();
			var logAutoPlayType = new LogAutoPlayTypeCommand();

			// The recorded type depends on the model's previous value, so it is set before each
			// Execute: Auto then Manual gives Mix, while Manual then Auto stays Auto.
			battleLog.AutoPlaceType = AutoPlaceTypes.Auto;
			logAutoPlayType.Execute(AutoPlaceTypes.Manual);
			Assert.Equal(AutoPlaceTypes.Mix, battleLog.AutoPlaceType);

			battleLog.AutoPlaceType = AutoPlaceTypes.Manual;
			logAutoPlayType.Execute(AutoPlaceTypes.Auto);
			Assert.Equal(AutoPlaceTypes.Auto, battleLog.AutoPlaceType);
		}

		[Fact]
		public void PendingTeamChangesStayInTheWorkingCopy()
		{
			var pendingChanges = new TeamPendingChangesService();

			// Removes hero 3 from team 1 in the working copy only.
			pendingChanges.RemoveHero(1, 3);

			Assert.Equal(new long[] { 1, 2 }, pendingChanges.GetModifiedTeam().HeroIds);
			// The team service still holds all three heroes, so nothing reaches the live team
			// until a commit.
			Assert.Equal(new long[] { 1, 2, 3 }, ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(1).HeroIds);
		}
	}
}
