using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.Commands {
	class UpdateTeamEntitiesCommand : Command<DeltaUpdateProto> 
	{
		public override void Execute(DeltaUpdateProto proto)
		{
			// A delta without team entries changes nothing, so no log line is written for it.
			if(proto.Teams == null || proto.Teams.Count == 0)
				return;
			Log.Info(LogCategory.BUSINESS, 3, "Executing UpdateTeamEntitiesCommand");

			foreach (var teamProto in proto.Teams) 
			{
				AddOrUpdateTeam(teamProto);
			}
		}

		private void AddOrUpdateTeam(TeamProto teamProto) 
		{
			var teamModel = ModelRegistry.Get<TeamModel>();
			// Teams are keyed by player id and team id together; an existing entry is updated in
			// place so references to it stay valid. Get falls back to another team of the player
			// for an unknown id, so a new team id is added.
			var teamVo = teamModel.Get(teamProto.PlayerId, teamProto.TeamId);
			if(teamVo != null && teamVo.Id == teamProto.TeamId)
			{
				teamVo.UpdateWithProto(teamProto);
			}
			else
			{
				teamVo = TeamVO.CreateWithProto(teamProto);
				teamModel.Add(teamVo);
			}
		}
	}
}
