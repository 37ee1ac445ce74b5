/*
 * Command that builds a PvE team proto with zero ids, an empty name and empty hero lists, wraps it
 * in a TeamVO and adds it to the registered TeamModel.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands
{
	internal class CreateFakeTeamCommand : Command
	{
		public override void Execute()
		{
			TeamModel teamModel = ModelRegistry.Get<TeamModel>();

			// Only PlayerId comes from live state, so PlayerService must already return a current
			// player. Otherwise the Id access fails. The three hero lists are new empty lists
			// rather than null.
			var teamProto = new TeamProto
			{
				TeamId = 0,
				PlayerId = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer().Id,
				Name = "",
				HeroIds = new List<long>(),
				HeroIdsAdded = new List<long>(),
				HeroIdsRemoved = new List<long>(),
				LeaderId = 0L,
				TeamType = TeamTypes.PvE
			};

			// TeamModel.Add takes a TeamVO, so the proto is converted first.
			TeamVO team = TeamVO.CreateWithProto(teamProto);

			teamModel.Add(team);
		}
	}
}
