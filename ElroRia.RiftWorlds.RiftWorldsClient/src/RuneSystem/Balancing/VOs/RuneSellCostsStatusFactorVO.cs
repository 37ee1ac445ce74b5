/*
 * Serializable configuration row that gives two float sell-cost factors for one status id: one for
 * the innate case and one for the non-innate case.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs
{
    [Serializable]
    public class RuneSellCostsStatusFactorVO : BaseConfigurationVO
    {
        [SpreadsheetCell("statusId")]
        public int StatusId;
        [SpreadsheetCell("notInnateFactor")]
        public float NotInnateFactor;
        [SpreadsheetCell("innateFactor")]
        public float InnateFactor;
    }
}
