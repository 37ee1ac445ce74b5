/*
 * Grid zone made of cells that may hold a spawned hero. InGameId -1 means unoccupied, and -2 marks
 * the shared INVALID instance.
 */
using System;
using System.Collections.Generic;

using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs
{
    [Serializable]
    public class SpawnZoneVO
    {
        public List<Cell> Cells;
        public int InGameId;
        public bool IsOccupied
        {
            get { return InGameId != -1; }
        }
        public static readonly SpawnZoneVO INVALID = new SpawnZoneVO(-2);

        public long HeroId;
        public SpawnZoneVO()
        {
            Cells = new List<Cell>();
            InGameId = -1;
        }

        public SpawnZoneVO(int ingameid)
        {
            Cells = new List<Cell>();
            InGameId = ingameid;
        }

        /// <summary>
        /// No Equals override exists here, so this compares references: only the INVALID instance
        /// itself is invalid, not another zone with InGameId -2.
        /// </summary>
        public bool IsValid()
        {
            return !Equals(this, INVALID);
        }

        /// <summary>
        /// Returns the first cell, or Cell.Zero for a zone with no cells.
        /// </summary>
        public Cell GetBottomLeftOccupiedCell()
        {
            if (Cells.Count > 0)
            {
                return Cells[0];
            }
            return Cell.Zero;
        }
    }
}
