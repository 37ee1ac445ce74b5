/*
 * Serializable rune drop row keyed by its base configuration id. For Rune rewards,
 * RewardConfigurationVO looks up this row and builds a rune from its type, set, minimum stars and
 * secondary effect minimum; MaxStars is not read there.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs
{
    [Serializable]
    public class RuneDropConfigVO : BaseConfigurationVO
    {
        [SpreadsheetCell("runeTypeId")]
        public int RuneTypeId;
        [SpreadsheetCell("runeSetId")]
        public int RuneSetId;
        [SpreadsheetCell("minStars")]
        public int MinStars;
        [SpreadsheetCell("maxStars")]
        public int MaxStars;
        [SpreadsheetCell("secondaryEffectMinAmount")]
        public int SecondaryEffectMinAmount;
    }
}
