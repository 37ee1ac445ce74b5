/*
 * Wraps a team-to-grid dictionary as a signal payload. The constructor stores the given dictionary
 * itself, so later changes to it stay visible, and only this class can reassign the property.
 */
#region Using Clauses

using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

#endregion Using Clauses

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs
{
    public class BattleFieldGridVO
    {
        #region Public Properties

        public Dictionary<Teams, TeamGridVO> TeamsGrid { get; private set; }
        
        #endregion Public Properties
        
        public BattleFieldGridVO(Dictionary<Teams, TeamGridVO> teamsGrid)
        {
            TeamsGrid = teamsGrid;
        }
    }
}
