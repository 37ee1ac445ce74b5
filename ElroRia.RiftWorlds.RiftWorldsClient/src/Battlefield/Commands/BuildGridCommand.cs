/*
 * Builds the battlefield cell grid and the two team grids from the grid configuration provider,
 * then announces the result. Execute first stores the BattleFieldModel. It then fills the full
 * grid of GridCellVO objects and builds each team grid as a rectangular window onto those same
 * cell objects. It copies the cell and border sizes and dispatches GridBuildFinishedSignal with a
 * BattleFieldGridVO that wraps the model's TeamsGrid.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands
{
	public class BuildGridCommand : Command
	{
		/// <summary>
		/// Set at the start of Execute and read by both helper methods, so they can only run after
		/// Execute has assigned it.
		/// </summary>
		private BattleFieldModel battleFieldModel;

		public override void Execute()
		{
			IGridConfigurationProvider config = ExternalDependenciesRegistry.Get<IGridConfigurationProvider>();

			battleFieldModel = ModelRegistry.Get<BattleFieldModel>();
			// The battlefield grid has to exist before either team grid, because CreateTeamGrid
			// copies its cells out of GridCells by index.
			CreateBattleFieldGrid(config);
			CreateTeamGrid(Teams.Team1, config);
			CreateTeamGrid(Teams.Team2, config);

			battleFieldModel.CellHeight = config.BattleGridConfigurationVO.CellHeight;
			battleFieldModel.CellWidth = config.BattleGridConfigurationVO.CellWidth;
			battleFieldModel.BorderHeight = config.BattleGridConfigurationVO.BorderHeight;
			battleFieldModel.BorderWidth = config.BattleGridConfigurationVO.BorderWidth;

			// TeamsGrid holds the grids just filled by the two CreateTeamGrid calls, so listeners
			// receive cells shared with the battlefield grid.
			BattleFieldGridVO battleFieldGridVO = new BattleFieldGridVO(battleFieldModel.TeamsGrid);
			SignalRegistry<BattleFieldGridVO>.Get<GridBuildFinishedSignal>().Dispatch(battleFieldGridVO);
		}

		private void CreateBattleFieldGrid(IGridConfigurationProvider config)
		{
			// Get configuration variables
			battleFieldModel.Width = (int)config.BattleGridConfigurationVO.GridSize.x;
			// The (int) cast drops any fractional part, so a configured size of 8.5 by 4 gives an
			// 8 by 4 grid.
			battleFieldModel.Height = (int)config.BattleGridConfigurationVO.GridSize.y;

			// Create new grid cells any time this builds a new grid.
			battleFieldModel.GridCells = new GridCellVO[battleFieldModel.Width, battleFieldModel.Height];

			// Every position gets its own GridCellVO that knows its coordinates; an 8 by 4 grid
			// makes 32 cells, and GridCells[3,2] holds Cell(3,2).
			for (int xPosition = 0; xPosition < battleFieldModel.Width; xPosition++)
			{
				for (int yPosition = 0; yPosition < battleFieldModel.Height; yPosition++)
				{
					battleFieldModel.GridCells[xPosition, yPosition] = new GridCellVO(new Cell(xPosition, yPosition));
				}
			}
		}

		/// <summary>
		/// Reads the size and start offset for the given team; a team that matches neither case
		/// keeps all four values at zero and gets an empty 0 by 0 grid.
		/// </summary>
		private void CreateTeamGrid(Teams team, IGridConfigurationProvider config)
		{
			int width = 0, height = 0, offset_width = 0, offset_height = 0;

			switch(team)
			{
				case Teams.Team1: 
					width 			= (int)config.BattleGridConfigurationVO.TeamOneSize.x;
					height 			= (int)config.BattleGridConfigurationVO.TeamOneSize.y;
					offset_width 	= (int)config.BattleGridConfigurationVO.TeamOneStartPosition.x;
					offset_height 	= (int)config.BattleGridConfigurationVO.TeamOneStartPosition.y;
					break;
				case Teams.Team2: 
					width 			= (int)config.BattleGridConfigurationVO.TeamTwoSize.x;
					height 			= (int)config.BattleGridConfigurationVO.TeamTwoSize.y;
					offset_width 	= (int)config.BattleGridConfigurationVO.TeamTwoStartPosition.x;
					offset_height 	= (int)config.BattleGridConfigurationVO.TeamTwoStartPosition.y;
					break;
			}

			// Create an empty TeamGridVO per team.
			battleFieldModel.TeamsGrid[team] = new TeamGridVO(width, height);
			// The grid is read back from the dictionary, and Width and Height are assigned
			// explicitly after construction.
			TeamGridVO teamGrid = battleFieldModel.TeamsGrid[team];
			teamGrid.Width = width;
			teamGrid.Height = height;

			// Overlap the BattleFieldGridVO and add the same GridCellVO to the team grid.
			for (int xPosition = 0; xPosition < width; xPosition++)
			{
				for (int yPosition = 0; yPosition < height; yPosition++)
				{
					// Team cells are the same objects as battlefield cells, not copies. With
					// TeamTwoStartPosition (6,0), team cell [1,2] is GridCells[7,2]. The offset
					// plus the size must stay inside the battlefield width and height, or the
					// array access throws IndexOutOfRangeException.
					teamGrid[xPosition, yPosition] = battleFieldModel.GridCells[xPosition + offset_width, yPosition + offset_height];
				}
			}

			// Clean grid data.
			battleFieldModel.OccupiedZones[team].Clear();
			// OccupiedGridCells is not split by team, so it is cleared on each of the two calls
			// made during Execute.
			battleFieldModel.OccupiedGridCells.Clear();
		}
	}
}
