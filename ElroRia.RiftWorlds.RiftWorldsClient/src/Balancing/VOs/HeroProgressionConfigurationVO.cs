/*
 * Holds hero progression tables: an array of evolution cost rows and four read-only lookups. Each
 * lookup maps an int key to an inner Dictionary, and those inner dictionaries stay mutable even
 * though the outer lookup is read-only.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    public class HeroProgressionConfigurationVO
    {
        public EvolutionCostsVO[] EvolutionCosts { get; set; }

        public GeneralUtilities.Collections.api.IReadOnlyDictionary<int, Dictionary<int, int>> RequiredXpProgressionLookUp;

        public GeneralUtilities.Collections.api.IReadOnlyDictionary<int, Dictionary<int, float>> AttributeProgressionLookup;

        public GeneralUtilities.Collections.api.IReadOnlyDictionary<int, Dictionary<int, int>> PowerUpXpGainLookup;

        public GeneralUtilities.Collections.api.IReadOnlyDictionary<int, Dictionary<int, int>> PowerUpXpCostsLookup;
    }
}
