/*
 * Serializable list of saved hero placements; a new configuration starts with an empty list rather
 * than null.
 */
using System;
using System.Collections.Generic;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs
{
    [Serializable]
    public class GridSavedZoneConfigurationVO
    {
        public List<GridSavedZoneVO> SavedZones;

        public GridSavedZoneConfigurationVO()
        {
            SavedZones = new List<GridSavedZoneVO>();
        }
    }
}
