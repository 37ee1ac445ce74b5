using Com.Elroria.Riftworlds.Protobuf.Data.Pve;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.VOs
{
    /// <summary>
    /// This class handles all data belonging to a battle
    /// </summary>
    
    public class BattleVO
    {
        //-----------------------------
        // Getter/Setter Methods
        //-----------------------------

        /// <summary>
        /// Returns the Battle's Id
        /// </summary>
        public int Id { get; internal set; }


        /// <summary>
        /// Returns the progress of a single Battle
        /// </summary>
        public PvEBattleProgress Progress { get; internal set; }

        /// <summary>
        /// Returns a string representation of an instance of BattleVO
        /// </summary>
        public override string ToString()
        {
            // Progress must be set, since its ToString is called without a null check.
            return "Id " + Id + ", Progress " + Progress.ToString();
        }

        /* -------------------------------- */
    }
}
