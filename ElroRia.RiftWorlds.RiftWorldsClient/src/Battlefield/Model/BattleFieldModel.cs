namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Model {
	using System;
	using System.Collections.Generic;

	using ElroRia.RiftWorlds.Communication.Helpers;
	using ElroRia.RiftWorlds.Communication.Model;

	using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
	using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

	/// <summary>
	/// Stores the states of the grid - view.
	/// </summary>
	///
	/// <seealso cref="ElroRia.RiftWorlds.Communication.Model.BaseModel" />
	public class BattleFieldModel : BaseModel {
		/// <summary>
		/// The cells of the gridview.
		/// </summary>
		public GridCellVO[,] GridCells;

		/// <summary>
		/// Gets or sets the grid height (count of complete rows).
		/// </summary>
		///
		/// <value>
		/// The height of the grid.
		/// </value>
		public Int32 Height { get; internal set; }

		/// <summary>
		/// Gets or sets the grid width (count of complete columns).
		/// </summary>
		///
		/// <value>
		/// The width of the grid.
		/// </value>
		public Int32 Width { get; internal set; }

		/// <summary>
		/// Gets or sets the height of the cell..
		/// </summary>
		///
		/// <value>
		/// The height of the cell.
		/// </value>
		public Single CellHeight { get; internal set; }

		/// <summary>
		/// Gets or sets the width of the cell..
		/// </summary>
		///
		/// <value>
		/// The width of the cell.
		/// </value>
		public Single CellWidth { get; internal set; }

		/// <summary>
		/// When creating the cells, an outer border will be placed. This value is the height of such.
		/// </summary>
		///
		/// <value>
		/// The height of the border.
		/// </value>
		public Single BorderHeight { get; internal set; }

		/// <summary>
		/// When creating the cells, an outer border will be placed. This value is the width of such.
		/// </summary>
		///
		/// <value>
		/// The width of the border.
		/// </value>
		public Single BorderWidth { get; internal set; }

		/// <summary>
		/// All team grids <see cref="TeamGridVO"/>.
		/// </summary>
		public Dictionary<Teams, TeamGridVO> TeamsGrid { get; internal set; }

		/// <summary>
		/// Occupied zones by teams.
		/// </summary>
		public Dictionary<Teams, InternalList<SpawnZoneVO>> OccupiedZones { get; internal set; }

		/// <summary>
		/// Occupied grid cells with their spawn zones.
		/// </summary>
		public Dictionary<GridCellVO, SpawnZoneVO> OccupiedGridCells { get; internal set; }

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public BattleFieldModel() {
			this.TeamsGrid = new Dictionary<Teams, TeamGridVO>();
			this.OccupiedZones = new Dictionary<Teams, InternalList<SpawnZoneVO>>();
			this.OccupiedGridCells = new Dictionary<GridCellVO, SpawnZoneVO>();
			// Both team lists are created up front so OccupiedZones[Teams.Player] and
			// [Teams.Enemy] can be indexed without a key check.
			this.OccupiedZones[Teams.Player] = new InternalList<SpawnZoneVO>();
			this.OccupiedZones[Teams.Enemy] = new InternalList<SpawnZoneVO>();
		}
	}
}
