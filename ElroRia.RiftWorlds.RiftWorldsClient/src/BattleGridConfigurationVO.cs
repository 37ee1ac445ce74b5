/*
 * Serializable layout settings for the battle grid: grid and per-team sizes and start offsets in
 * cells, plus the cell and border sizes used to place cells in the world.
 */
#region Using Clauses

using System;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    [Serializable()]
    public class BattleGridConfigurationVO
    {
        #region Public Properties

        public RVector2 GridSize;

        public RVector2 TeamOneStartPosition;

        public RVector2 TeamTwoStartPosition;

        public RVector2 TeamOneSize;

        public RVector2 TeamTwoSize;

        public float CellHeight;

        public float CellWidth;

        public float BorderWidth;

        public float BorderHeight;

        #endregion
    }
}
