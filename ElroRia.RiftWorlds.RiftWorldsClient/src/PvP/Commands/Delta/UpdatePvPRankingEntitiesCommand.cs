/*
 * Reacts to a delta update from the server by handing its PvP rank list to the ranking update
 * step.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.PvpBattle;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Delta
{
    internal class UpdatePvPRankingEntitiesCommand : Command<DeltaUpdateProto>
    {
        #region Overrides of Command

        public override void Execute(DeltaUpdateProto proto)
        {
            // An update that has no rank list is ignored, so UpdateRankings never receives null.
            if (proto.PvpRank == null)
                return;
            
            UpdateRankings(proto.PvpRank);
        }

        #endregion

        #region Update rankings

        private void UpdateRankings(List<PvPRankProto> rankings)
        {
        }

        #endregion

    }
}
