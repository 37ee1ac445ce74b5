/*
 * Holds a typed resource amount, optionally tagged with a world and a quality, and formats it as
 * display text. ToString builds the text from the three small lookup methods; codes without a
 * mapping contribute an empty string.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Resource.Model
{
    public class ResourceVO
    {
        public ResourceTypes Type { get; internal set; }
        public int Amount { get; internal set; }
        public int SecondsToNextUpdate { get; internal set; }
        /// <summary>
        /// World and Quality are set only by the constructors, so they stay 0 unless the
        /// four-argument constructor is used.
        /// </summary>
        public int World { get; private set; }
        public int Quality { get; private set; }

        /// <summary>
        /// Leaves Type at the enum's default value and Amount at 0.
        /// </summary>
        public ResourceVO()
        {
        }

        public ResourceVO(ResourceTypes type, int amount)
        {
            Type = type;
            Amount = amount;
            World = 0;
            Quality = 0;
        }

        public ResourceVO(ResourceTypes type, int amount, int world, int quality)
        {
            Type = type;
            Amount = amount;
            World = world;
            Quality = quality;
        }

        /// <summary>
        /// Types without a case here, for example EnergyPvP, map to an empty string.
        /// </summary>
        public string ResourceTypeToString()
        {
            return Type switch
            {
                ResourceTypes.Money => "$",
                ResourceTypes.EnergyPvE => "EnergyPvE",
                ResourceTypes.HardCurrency => "Diamonds",
                ResourceTypes.SoftCurrency => "Gold",
                ResourceTypes.Ticket => "Gacha tickets",
                ResourceTypes.WorldResource => "World resources",
                _ => ""
            };
        }

        /// <summary>
        /// The trailing space lets the result be concatenated directly in front of the type name.
        /// </summary>
        public string WorldToString()
        {
            return World switch
            {
                1 => "Ice ",
                2 => "Fire ",
                _ => ""
            };
        }

        public string QualityToString()
        {
            return Quality switch
            {
                1 => "Common ",
                2 => "Rare ",
                3 => "Epic ",
                _ => ""
            };
        }

        /// <summary>
        /// Amount is an int, so Money always shows ".00", e.g. 5 becomes "5.00$". Types with no
        /// case here return "". With SoftCurrency, Amount 250, Quality 2 and World 1, the result is
        /// "250 Rare Ice Gold". With both tags at 0, HardCurrency 10 gives "10 Diamonds".
        /// </summary>
        public override string ToString()
        {
            switch (Type)
            {
                case ResourceTypes.Money:
                    var moneyString = Amount.ToString("0.00") + ResourceTypeToString();
                    return moneyString;
                case ResourceTypes.HardCurrency:
                case ResourceTypes.SoftCurrency:
                case ResourceTypes.EnergyPvE:
                case ResourceTypes.Ticket:
                case ResourceTypes.WorldResource:
                    var resourceString = Amount.ToString("0") + " " + QualityToString() + WorldToString() +
                                         ResourceTypeToString();
                    return resourceString;
            }

            return "";
        }
    }
}
