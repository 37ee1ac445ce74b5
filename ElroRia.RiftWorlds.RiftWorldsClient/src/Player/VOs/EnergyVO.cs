using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.Delta;

using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs
{
    /// <summary>
    /// Energy state as sent by the server.
    /// </summary>
    public class EnergyVO
    {
        //------------------------
        // Getter/Setter Methods
        //------------------------

        /// <summary>
        /// Amount of Energy
        /// </summary>
        public int Amount { get; internal set; }

        /// <summary>
        /// Energy Limit
        /// </summary>
        public int Limit { get; private set; }

        /// <summary>
        /// Type of Energy (Mining/Play)
        /// </summary>
        public EnergyTypes EnergyType { get; private set; }

        /// <summary>
        /// Next Timestamp Play Energy is regenerated
        /// </summary>
        public int TimestampNextRegen { get; internal set; }

        //------------------------
        // Methods
        //------------------------

        //Initializes a virtual object with proto
        internal static EnergyVO CreateWithProto(PlayEnergyProto energyProto)
        {
            // Limit and EnergyType have private setters, so only this factory sets them;
            // afterwards only Amount and TimestampNextRegen can change within the assembly.
            EnergyVO energyVO = new EnergyVO
            {
                Amount = energyProto.Amount,
                TimestampNextRegen = energyProto.TimestampNextRegen,
                Limit = energyProto.Limit,
                EnergyType = energyProto.Type
            };
            return energyVO;
        }

        //Overrides ToString
        public override string ToString()
        {
            // EnergyType is not part of this text.
            return "Amount: " + Amount + "\nTimestampNextRegen: " + TimestampNextRegen + "\nLimit: " + Limit;
        }

        /* -------------------------------- */
    }
}
