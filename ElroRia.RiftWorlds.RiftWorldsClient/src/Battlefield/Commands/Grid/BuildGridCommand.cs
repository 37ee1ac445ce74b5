/*
 * Builds the battlefield grid from the configuration provider's values and stores it in the shared
 * BattleFieldModel. Execute fills the full cell array first, then fills each team's grid from a
 * rectangle of that array, then copies cell and border sizes onto the model. It finally dispatches
 * GridBuildFinishedSignal with a wrapper around the model's team grid dictionary.
 */
#region Using Clauses

using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Grid;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using Teams = ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums.Teams;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands.Grid
{
    class BuildGridCommand : Command
    {
        #region Private Properties

        /// <summary>
        /// Assigned at the start of Execute; both private helpers read it, so they only work after
        /// that assignment.
        /// </summary>
        private BattleFieldModel battleFieldModel;

        #endregion Private Properties

        #region Public Members

        public override void Execute()
        {
            IGridConfigurationProvider config = ExternalDependenciesRegistry.Get<IGridConfigurationProvider>();
            battleFieldModel = ModelRegistry.Get<BattleFieldModel>();

            // Must run before the team grids are created, because CreateTeamGrid reads its cells
            // from GridCells.
            CreateBattleFieldGrid(config);
            CreateTeamGrid(Teams.Team1, config);
            CreateTeamGrid(Teams.Team2, config);

            battleFieldModel.CellHeight = config.BattleGridConfigurationVO.CellHeight;
            battleFieldModel.CellWidth = config.BattleGridConfigurationVO.CellWidth;
            battleFieldModel.BorderHeight = config.BattleGridConfigurationVO.BorderHeight;
            battleFieldModel.BorderWidth = config.BattleGridConfigurationVO.BorderWidth;

            // The wrapper holds the model's own TeamsGrid dictionary, so listeners see the same
            // team grids the model keeps.
            BattleFieldGridVO battleFieldGridVo = new BattleFieldGridVO(battleFieldModel.TeamsGrid);
            SignalRegistry<BattleFieldGridVO>.Get<GridBuildFinishedSignal>().Dispatch(battleFieldGridVo);
        }

        #endregion Public Members

        #region Private Members

        private void CreateBattleFieldGrid(IGridConfigurationProvider config)
        {
            // The int casts drop any fraction, so a GridSize of 7.9 by 5.0 gives a 7 by 5 grid.
            battleFieldModel.Width = (int)config.BattleGridConfigurationVO.GridSize.x;
            battleFieldModel.Height = (int)config.BattleGridConfigurationVO.GridSize.y;

            battleFieldModel.GridCells = new GridCellVO[battleFieldModel.Width, battleFieldModel.Height];
            // With BorderWidth 1 and CellWidth 2, column 0 gets x = 1 + 0.5 * 2 = 2 and column 3
            // gets x = 1 + 3.5 * 2 = 8; the same rule with BorderHeight and CellHeight gives z
            // from the row, and y stays 0.
            BattleGridConfigurationVO grid = config.BattleGridConfigurationVO;
           
            // Each cell's world position is its centre inside the outer border.
            for (int i = 0; i < battleFieldModel.Width; i++)
                for (int j = 0; j < battleFieldModel.Height; j++)
                    battleFieldModel.GridCells[i, j] = new GridCellVO(new Cell(i, j)) { WorldPosition = new RVector3(grid.BorderWidth + (i + 0.5f) * grid.CellWidth, 0, grid.BorderHeight + (j + 0.5f) * grid.CellHeight) };
        }

        /// <summary>
        /// Team cell (i, j) is full-grid cell (i + startX, j + startY). A start of (5, 0) with size
        /// 3 by 4 takes columns 5 to 7 and rows 0 to 3. The rectangle must fit inside the full
        /// grid, or indexing GridCells throws IndexOutOfRangeException.
        /// </summary>
        private void CreateTeamGrid(Teams team, IGridConfigurationProvider config)
        {
            int width = 0, 
                height = 0, 
                startX = 0, 
                startY = 0;

            // A team value other than Team1 or Team2 keeps all four values at 0 and gets an empty
            // 0 by 0 grid.
            switch (team)
            {
                case Teams.Team1:
                {
                    width = (int)config.BattleGridConfigurationVO.TeamOneSize.x;
                    height = (int)config.BattleGridConfigurationVO.TeamOneSize.y;
                    startX = (int)config.BattleGridConfigurationVO.TeamOneStartPosition.x;
                    startY = (int)config.BattleGridConfigurationVO.TeamOneStartPosition.y;
                    break;
                }
                case Teams.Team2:
                {
                    width = (int) config.BattleGridConfigurationVO.TeamTwoSize.x;
                    height = (int) config.BattleGridConfigurationVO.TeamTwoSize.y;
                    startX = (int) config.BattleGridConfigurationVO.TeamTwoStartPosition.x;
                    startY = (int) config.BattleGridConfigurationVO.TeamTwoStartPosition.y;
                    break;
                }
            }

            // The dictionary indexer adds the entry or replaces a grid from an earlier build.
            battleFieldModel.TeamsGrid[team] = new TeamGridVO(width, height);

            TeamGridVO teamGrid = battleFieldModel.TeamsGrid[team];

            for (int i = 0; i < width; i++)
                for(int j = 0; j < height; j++)
                    teamGrid[i, j] = battleFieldModel.GridCells[i + startX, j + startY];

            // Resets occupancy for this team. The shared occupied-cell collection is cleared on
            // each call, so twice per Execute.
            battleFieldModel.OccupiedZones[team].Clear();
            battleFieldModel.OccupiedGridCells.Clear();
        }

        #endregion Private Members
    }
}
