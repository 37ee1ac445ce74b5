/*
 * Serializable configuration row that gives a float sell-cost factor for a star count, read from
 * the stars and factor columns.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs
{
    [Serializable]
    public class RuneSellCostsStarGradeFactorVO : BaseConfigurationVO
    {
        [SpreadsheetCell("stars")]
        public int Stars;
        [SpreadsheetCell("factor")]
        public float Factor;
    }
}
