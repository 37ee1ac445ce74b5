using System;
using Com.Elroria.Riftworlds.Protobuf.Data;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

using EnergyTypes = Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.EnergyTypes; 

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    /// <summary>
    /// value object describing the balancing for a specific energy type and the
    /// global limit, with the regeneration information
    ///
    /// The structure of this table is designed to hold one energy configuration per line.
    /// </summary>
    [Serializable]
    public class EnergyConfigurationVO {
        /// <summary>
        /// One row per energy type; services key on this value, so it must be unique.
        /// </summary>
        [SpreadsheetCell( "type" )]
        public EnergyTypes Type;

        [SpreadsheetCell( "limit" )]
        public int Limit;

        [SpreadsheetCell( "costPerBattle" )]
        public int CostPerBattle;

        /// <summary>
        /// Read alongside RegenerationAmount; the dummy data pairs 900 with 1 and 86400 with 25.
        /// </summary>
        [SpreadsheetCell( "regenRate" )]
        public float RegenerationRate;

        [SpreadsheetCell( "regenAmount" )]
        public int RegenerationAmount;
    }
}
