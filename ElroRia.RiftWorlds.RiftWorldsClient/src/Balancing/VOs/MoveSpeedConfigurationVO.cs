/*
 * Serializable balancing row that maps the speedTier, speedName and moveSpeed spreadsheet columns
 * to a speed tier, its display name and a float movement speed.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    [Serializable]
    public class MoveSpeedConfigurationVO
    {
        [SpreadsheetCell("speedTier")]
        public MoveSpeeds SpeedTier;
        [SpreadsheetCell("speedName")]
        public string SpeedTierName;
        [SpreadsheetCell("moveSpeed")]
        public float MoveSpeed;
    }
}
