/*
 * Holds a client-side copy of one team: its id, owning player, name, leader, team type and list of
 * hero ids. CreateWithProto builds a fresh object from a full TeamProto. UpdateWithProto applies a
 * change set to an existing object: it adds and removes hero ids, always overwrites the name and
 * player id, and changes the leader and type only when the proto carries them. IsEmpty and
 * ToString read the hero list that both paths maintain.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs
{
    [Serializable]
    public class TeamVO
    {
        public int Id { get; internal set; }
        public long PlayerId { get; internal set; }
        public string Name { get; internal set; }
        public long LeaderId { get; internal set; }
        public InternalList<long> HeroIds { get; internal set; }
        public TeamTypes? TeamType { get; internal set; }

        public TeamVO()
        {
            // Starting with an empty list lets IsEmpty and UpdateWithProto run without a null
            // check, even on a default-constructed object.
            HeroIds = new InternalList<long>();
        }

        internal static TeamVO CreateWithProto(TeamProto teamProto)
        {
            TeamVO teamVO = new TeamVO();
            teamVO.Id = teamProto.TeamId;
            teamVO.PlayerId = teamProto.PlayerId;
            teamVO.Name = teamProto.Name;
            teamVO.TeamType = teamProto.TeamType;
            // A missing leader id becomes -1.
            teamVO.LeaderId = teamProto.LeaderId.GetValueOrDefault(-1);

            // When the proto has no hero list, the empty list from the constructor is kept.
            if (teamProto.HeroIds != null)
            {
                teamVO.HeroIds = new InternalList<long>();

                for (int i = 0; i < teamProto.HeroIds.Count; i++)
                {
                    teamVO.HeroIds.Add(teamProto.HeroIds[i]);
                }
            }

            return teamVO;
        }

        internal void UpdateWithProto(TeamProto teamProto)
        {
            int i = 0;
            // Added ids are applied before removed ones.
            for (i = 0; i < teamProto.HeroIdsAdded.Count; i++)
            {
                HeroIds.Add(teamProto.HeroIdsAdded[i]);
            }
            for (i = 0; i < teamProto.HeroIdsRemoved.Count; i++)
            {
                HeroIds.Remove(teamProto.HeroIdsRemoved[i]);
            }
            Name = teamProto.Name;
            PlayerId = teamProto.PlayerId;
            // A null LeaderId or TeamType in the update leaves the current value untouched.
            if (teamProto.LeaderId != null)
            {
                LeaderId = teamProto.LeaderId.GetValueOrDefault(-1);
            }

            if (teamProto.TeamType != null)
            {
                TeamType = teamProto.TeamType;
            }
        }

        public bool IsEmpty()
        {
            return HeroIds.Count == 0;
        }
        
        public override string ToString()
        {
            return "Id: " + Id + " PlayerId: " + PlayerId + " Name: " + Name + " Leader Id: " + LeaderId + " Heroes: " + HeroIds;
        }
        
    }
}
