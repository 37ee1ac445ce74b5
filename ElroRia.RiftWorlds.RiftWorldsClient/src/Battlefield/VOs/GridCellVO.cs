/*
 * Serializable grid cell with a grid position fixed at construction and a world position that can
 * be set. INVALID stands for a missing cell and has position (-1, -1).
 */
using System;

using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs
{
    [Serializable]
    public class GridCellVO
    {
        public Cell Position { get; private set; }

        public RVector3 WorldPosition;

        public static readonly GridCellVO INVALID = new GridCellVO(new Cell(-1, -1));

        public GridCellVO(Cell cell)
        {
            Position = cell;
        }
    }
}
