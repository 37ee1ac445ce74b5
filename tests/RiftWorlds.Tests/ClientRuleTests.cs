/*
 * Tests the rules the client decides by itself against the models of the client that ClientFixture
 * starts once for the "client" collection. Each test reads or changes static registries that all
 * tests share. The team test removes the team it adds when it finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
using UnityEngine;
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

			// Auto then Manual is recorded as Mix, while Manual then Auto below gives plain Auto,
			// so only this direction mixes.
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
			// A fresh service works on a copy: team 1 starts with heroes 1, 2 and 3, and removing
			// hero 3 changes only the modified team, while TeamService still returns all three
			// heroes.
			var pendingChanges = new TeamPendingChangesService();

			pendingChanges.RemoveHero(1, 3);

			Assert.Equal(new long[] { 1, 2 }, pendingChanges.GetModifiedTeam().HeroIds);
			Assert.Equal(new long[] { 1, 2, 3 }, ServiceRegistry.Get<TeamService>().GetCurrentPlayerTeam(1).HeroIds);
		}

		[Fact]
		public void TeamsLoadedAgainReplaceTheModelsAndADeltaWithANewTeamIdAddsTheTeam()
		{
			TeamModel teams = ModelRegistry.Get<TeamModel>();
			long player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer().Id;
			bool received = false;
			Action loaded = () => received = true;
			SignalRegistry.Get<TeamDataReceivedSignal>().AddListener(loaded);
			try
			{
				// The teams are loaded again and frames run until the signal arrives, so the delta
				// below applies to freshly loaded models.
				SignalRegistry.Get<TeamDataRequestSignal>().Dispatch();
				ClientFixture.RunUntil(() => received);

				TeamVO other = teams.Get(player, 9);
				// The heroes are copied before the delta, so the check below can show that the
				// object fetched earlier is left unchanged.
				long[] heroes = other.HeroIds.ToArray();
				new UpdateTeamEntitiesCommand().Execute(new DeltaUpdateProto { Teams = new List<TeamProto> { new TeamProto
				{
					TeamId = 9, PlayerId = player, Name = "New", HeroIds = new List<long> { 5 }, HeroIdsAdded = new List<long> { 5 }, HeroIdsRemoved = new List<long>()
				} } });
				Assert.Equal(new long[] { 5 }, teams.Get(player, 9).HeroIds);
				Assert.Equal(heroes, other.HeroIds);
			}
			finally
			{
				SignalRegistry.Get<TeamDataReceivedSignal>().RemoveListener(loaded);
				// Team 9 is removed so later tests see only the loaded teams.
				teams.Teams[player].Remove(9);
			}
		}

		[Fact]
		public void ATimestampAlreadyPastExpiresOnTheNextFrameAlsoWhenItReplacesALaterOne()
		{
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			int expired = 0;
			var past = new TimestampHandler(now - 5, () => expired++);
			// This handler first gets a time 100 seconds ahead. Update then moves it to 5 seconds
			// in the past, so one frame expires both handlers and expired reaches 2.
			var later = new TimestampHandler(now + 100, () => expired++, 1f, () => { });
			later.Update(now - 5);
			EngineLoop.Frame(1f / 30f);
			Assert.Equal(2, expired);
			Assert.True(past.Expired && later.Expired);
		}
	}
}
