/*
 * Rectangular team grid of GridCellVO entries with two indexers, one by coordinates and one by
 * Cell. Reads are bounds-checked: out-of-range positions log an error and return
 * GridCellVO.INVALID instead of throwing. Writes are not checked, so a write outside the array
 * throws IndexOutOfRangeException.
 */
#region Using Clauses

using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    public class TeamGridVO
    {
        public int Height;
        public int Width;
        public GridCellVO[,] GridCells;

        /// <summary>
        /// Allocates the array and sets Width and Height to its dimensions.
        /// </summary>
        public TeamGridVO(int width, int height)
        {
            Width = width;
            Height = height;
            GridCells = new GridCellVO[width, height];
        }

        public GridCellVO this[int x, int y]
        {
            get
            {
                // For Width 3 and Height 4, [2, 3] returns the stored cell, while [3, 0] or [-1,
                // 0] logs and returns INVALID.
                if (x >= 0 && y >= 0 && x < Width && y < Height)
                    return GridCells[x, y];
                else
                {
                    Log.Error(LogCategory.UI, 1,"Attempting to access a grid cell out of range: " + x + "," + y);
                    return GridCellVO.INVALID;
                }
            }
            set
            { GridCells[x, y] = value; }
        }

        /// <summary>
        /// Follows the same bounds rules as the coordinate indexer, using cell.X and cell.Y.
        /// </summary>
        public GridCellVO this[Cell cell]
        {
            get
            {
                if (cell.X >= 0 && cell.Y >= 0 && cell.X < Width && cell.Y < Height)
                    return GridCells[cell.X, cell.Y];
                else
                {
                    Log.Error(LogCategory.UI, 1, "Attempting to access a grid cell out of range: " + cell.X + "," + cell.Y);
                    return GridCellVO.INVALID;
                }
            }
            set
            { GridCells[cell.X, cell.Y] = value; }
        }
    }
}
