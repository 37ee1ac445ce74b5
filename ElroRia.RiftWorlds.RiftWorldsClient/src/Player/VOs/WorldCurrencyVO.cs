using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.Delta;

using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs
{
    /// <summary>
    /// Holds one world's common, rare and epic currency amounts as sent by the server.
    /// </summary>
    public class WorldCurrencyVO
    {
        //------------------------
        // Getter/Setter Methods
        //------------------------

        /// <summary>
        /// World of the Currency
        /// </summary>
        public Worlds World { get; set; }

        /// <summary>
        /// Amount of Common World Currency
        /// </summary>
        public int AmountCommon { get; set; }

        /// <summary>
        /// Amount of Rare World Currency
        /// </summary>
        public int AmountRare { get; set; }

        /// <summary>
        /// Amount of Epic World Currency
        /// </summary>
        public int AmountEpic { get; set; }

        //------------------------
        // Methods
        //------------------------

        //Initializes a virtual object with proto
        internal static WorldCurrencyVO CreateWithProto(WorldCurrencyProto currencyProto)
        {
            // Copies every field of the proto, so the result does not depend on any earlier state.
            WorldCurrencyVO worldCurrencyVO = new WorldCurrencyVO
            {
                World = currencyProto.World,
                AmountCommon = currencyProto.AmountCommon,
                AmountEpic = currencyProto.AmountEpic,
                AmountRare = currencyProto.AmountRare
            };
            // A new object per call; callers that want changes to show up in objects they already
            // hold use UpdateWithProto instead.
            return worldCurrencyVO;
        }

        //Updates a virtual object with proto
        internal void UpdateWithProto(WorldCurrencyProto currencyProto)
        {
            // World is overwritten as well, so an update can move this object to another world.
            World = currencyProto.World;
            // Every amount is replaced outright, not added to. An update with common 5 sets
            // AmountCommon to 5, whatever it was before.
            AmountCommon = currencyProto.AmountCommon;
            AmountRare = currencyProto.AmountRare;
            AmountEpic = currencyProto.AmountEpic;
        }

        //Overrides ToString
        public override string ToString()
        {
            // Lists the world and all three amounts for logging.
            return "World: " + World + ",  Amount Common: " + AmountCommon + ",  Amount Rare: " + AmountRare + ",  Amount Epic: " + AmountEpic;
        }
    }
}
