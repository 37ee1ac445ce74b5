/*
 * Places heroes' rectangular spawn zones on per-team grids held by the battlefield model and keeps
 * two shared records in step: the per-team OccupiedZones lists and the OccupiedGridCells map from
 * each covered grid cell to its zone. Searches such as FindFreeZone and CreateZoneIfFree only
 * build candidate zones. A zone counts as occupied once AddHeroToGrid writes its cells into the
 * map, and ClearPoints, RemoveHeroFromGrid and the cleanup methods take them out again. Cell
 * coordinates are global indices into battleFieldModel.GridCells, and OutOfBounds limits them to
 * one team's grid. Adding, removing and dead-hero cleanup dispatch GridZoneStateChangedSignal, but
 * CleanZones does not.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Grid;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services
{
  public class BattleFieldGridService : BaseService
  {
      /// <summary>
      /// Holds all the grid state this service reads and changes; the service keeps none of its
      /// own.
      /// </summary>
      private readonly BattleFieldModel battleFieldModel;

      internal BattleFieldGridService(BattleFieldModel battleFieldModel) 
      {
          this.battleFieldModel = battleFieldModel;
      }


      public InternalList<SpawnZoneVO> GetSpawnZones(Teams team)
      {
          return battleFieldModel.OccupiedZones[team];
      }


      /// <summary>
      /// Linear search of the team's occupied zones by hero id; returns SpawnZoneVO.INVALID when no
      /// zone matches.
      /// </summary>
      public SpawnZoneVO GetZoneFromHero(int inGameId, Teams team)
      {
          for (int i = 0; i < battleFieldModel.OccupiedZones[team].Count; i++)
          {
              if (battleFieldModel.OccupiedZones[team][i].InGameId == inGameId) 
                  return battleFieldModel.OccupiedZones[team][i];
          }
          return SpawnZoneVO.INVALID;
      }

      /// <summary>
      /// Registers the zone: stamps the hero id, appends the zone to the team's list and maps each
      /// of its cells to it, so HasSpawnZone and later searches see those cells as taken. The
      /// hero's position is set only if HeroSpawnService already knows the id; otherwise only the
      /// grid is updated.
      /// </summary>
      public SpawnZoneVO AddHeroToGrid(SpawnZoneVO zone, int inGameId, Teams team)
      {
          zone.InGameId = inGameId;
          battleFieldModel.OccupiedZones[team].Add(zone);

          for (int i = 0; i < zone.Cells.Count; i++)
          {
              var gridCell = battleFieldModel.GridCells[zone.Cells[i].X, zone.Cells[i].Y];
              battleFieldModel.OccupiedGridCells[gridCell] = zone;
          }

          // set hero correct position after deployment
          var heroService = ServiceRegistry.Get<HeroSpawnService>();
          var hero = heroService.GetHero<HeroAdapter>(inGameId);
          if (hero != null)
          {
              // The hero is placed at the mean of the zone cells' world positions; see
              // GetSpawnLocation.
              var worldPosition = GetSpawnLocation(zone);
              hero.HeroBattleVO.Position = worldPosition;
          }

          SignalRegistry<Teams, SpawnZoneVO>.Get<GridZoneStateChangedSignal>().Dispatch(team, zone);

          return zone;
      }

      /// <summary>
      /// Looks the zone up by hero id, frees its cells, drops it from the team list and then
      /// signals the change; the returned VO carries only the id.
      /// </summary>
      internal HeroIdVO RemoveHeroFromGrid(int inGameId, Teams team)
      {
          var heroZone = GetSpawnZoneByIngameId(inGameId, team);
          heroZone.InGameId = -1;

          ClearPoints(heroZone);
          battleFieldModel.OccupiedZones[team].Remove(heroZone);
          
          SignalRegistry<Teams, SpawnZoneVO>.Get<GridZoneStateChangedSignal>().Dispatch(team, heroZone);

          return new HeroIdVO { InGameId = inGameId };
      }

      /// <summary>
      /// Left grid belongs to team1, right grid to team 2
      /// </summary>
      /// <param name="zone"></param>
      /// <returns></returns>
      public Teams TeamForSpawnZone(SpawnZoneVO zone)
      {
          var team1Grid = battleFieldModel.TeamsGrid[Teams.Team1];
          // Only the first cell is tested: a zone whose first X lies left of team 1's grid origin
          // X plus its width belongs to team 1. For example, with a team 1 grid starting at X 0
          // and width 8, a first X of 7 gives Team1 and a first X of 8 gives Team2.
          return (zone.Cells[0].X < team1Grid.GridCells[0, 0].Position.X + team1Grid.Width) ? Teams.Team1 : Teams.Team2;
      }

      /// <summary>
      /// Searches both team grids. When both yield a zone, it picks the one whose first cell is
      /// nearer to worldCell by squared distance, and a tie goes to team 1. For example, worldCell
      /// (5,2) with first cells (3,2) and (9,2) gives squared distances 4 and 16, so the team 1
      /// zone wins. If neither search succeeds, zone1, which is INVALID, is returned.
      /// </summary>
      public SpawnZoneVO GetClosestFreeZone(Cell worldCell, int sizeX, int sizeY)
      {
          SpawnZoneVO zone1 = FindFreeZone(worldCell, sizeX, sizeY, Teams.Team1);
          SpawnZoneVO zone2 = FindFreeZone(worldCell, sizeX, sizeY, Teams.Team2);

          if (!zone2.IsValid())
              return zone1;
          else if (!zone1.IsValid()) return zone2;

          RVector2 cellVector = new RVector2(worldCell.X, worldCell.Y);
          GridCellVO position1 = battleFieldModel.GridCells[zone1.Cells[0].X, zone1.Cells[0].Y];
          RVector2 position1Vector = new RVector2(position1.Position.X, position1.Position.Y);

          GridCellVO position2 = battleFieldModel.GridCells[zone2.Cells[0].X, zone2.Cells[0].Y];
          RVector2 position2Vector = new RVector2(position2.Position.X, position2.Position.Y);

          var distance1 = Math.Abs((cellVector - position1Vector).SquareMagnitude());
          var distance2 = Math.Abs((cellVector - position2Vector).SquareMagnitude());
          return (distance1 <= distance2) ? zone1 : zone2;
      }

      /// <summary>
      /// Releases the zone's own cells for the search so the result may overlap them, as when a
      /// placed hero is moved, then maps them back to the zone. The zone that is found is not
      /// registered.
      /// </summary>
      public SpawnZoneVO FindFreeZoneIncluding(SpawnZoneVO zone, Cell globalCell, int sizeX, int sizeY, Teams team)
      {
          ClearPoints(zone);
          var freeZone = FindFreeZone(globalCell, sizeX, sizeY, team);

          for (int i = 0; i < zone.Cells.Count; i++)
          {
              var gridCell = battleFieldModel.GridCells[zone.Cells[i].X, zone.Cells[i].Y];
              battleFieldModel.OccupiedGridCells[gridCell] = zone;
          }

          return freeZone;
      }

      public SpawnZoneVO FindFreeZone(Cell globalCell, int sizeX, int sizeY, Teams team)
      {

          // Clamping the start cell into the team grid lets the spiral begin inside it; the full
          // size is checked for each candidate in CreateZoneIfFree.
          if (OutOfBounds(globalCell, sizeX, sizeY, team))
          {
              globalCell = GetClosestCellInGrid(globalCell, team);
          }

          var teamGrid = battleFieldModel.TeamsGrid[team];
              
          // search algorithm
          // start at position and search outwards in a spiral
          int sideLength = 1;
          int maxLength = Math.Max(teamGrid.Width, teamGrid.Height);
          // The first run goes one step toward lower X.
          int dirX = -1, dirY = 0;

          int currentFails = 0;

          // Walks a square spiral: directions turn left after each run, and the run length grows
          // every second turn, giving 1,1,2,2,3,3... steps. (2 * maxLength) squared steps cover
          // the team grid from any start inside it, a corner included.
          for (int i = 0; i < (4 * maxLength * maxLength); i++)
          {
              // The spiral may leave the grid; those positions are skipped but still count as
              // steps.
              if (!OutOfBounds(globalCell, 1, 1, team))
              {
                  var cell = battleFieldModel.GridCells[globalCell.X, globalCell.Y];
                  // Quickly rejects a taken anchor cell before building the whole rectangle.
                  if (!HasSpawnZone(cell))
                  {
                      SpawnZoneVO zone = CreateZoneIfFree(cell.Position, sizeX, sizeY, team);
                      if (zone.IsValid()) return zone;
                  }
              }
              globalCell = new Cell(globalCell.X + dirX, globalCell.Y + dirY);
              currentFails++;
              if (currentFails == sideLength)
              {
                  currentFails = 0;
                  var tmp = dirX;

                  // Rotation (x,y) -> (-y,x): (-1,0) becomes (0,-1), then (1,0), then (0,1), and
                  // then (-1,0) again.
                  dirX = -dirY;
                  dirY = tmp;

                  if (dirY == 0)
                  {
                      sideLength++;
                  }
              }
          }


          // Reached only when no free placement of the requested size exists within the team grid.
          return SpawnZoneVO.INVALID;
      }

      /// <summary>
      /// Builds the sizeX by sizeY rectangle with globalCell as its lowest corner, column by
      /// column. For example, (4,1) with size 2x3 gives (4,1),(4,2),(4,3),(5,1),(5,2),(5,3). Any
      /// occupied cell makes it INVALID unless forced is set, in which case taken cells are
      /// included as they are. Nothing is written to the model here.
      /// </summary>
      public SpawnZoneVO CreateZoneIfFree(Cell globalCell, int sizeX, int sizeY, Teams team, bool forced = false)
      {
          if (OutOfBounds(globalCell, sizeX, sizeY, team))
          {
              return SpawnZoneVO.INVALID;
          }

          var zone = new SpawnZoneVO();
          for (int x = 0; x < sizeX; x++)
          {
              for (int y = 0; y < sizeY; y++)
              {
                  Cell cell = new Cell(globalCell.X + x, globalCell.Y + y);
                  zone.Cells.Add(cell);

                  var gridCell = battleFieldModel.GridCells[cell.X, cell.Y];
                  if (HasSpawnZone(gridCell) && !forced)
                  {
                      zone.Cells.Clear();
                      return SpawnZoneVO.INVALID;
                  }
              }
          }
          return zone;
      }

      /// <summary>
      /// Returns the zone covering a single global cell, or INVALID when the cell is outside the
      /// team grid or free.
      /// </summary>
      public SpawnZoneVO GetZoneFromCell(Cell globalCell, Teams team)
      {
          if (OutOfBounds(globalCell, 1, 1, team))
          {
              return SpawnZoneVO.INVALID;
          }

          var cell = battleFieldModel.GridCells[globalCell.X, globalCell.Y];
          if (HasSpawnZone(cell))
          {
              return battleFieldModel.OccupiedGridCells[cell];
          }
          return SpawnZoneVO.INVALID;
      }

      internal void CleanCellsFromDeadHeroes(Teams team)
      {
          var heroService = ServiceRegistry.Get<HeroSpawnService>();
          var occupiedZones = battleFieldModel.OccupiedZones[team];
          // Walks backwards so that removing entry i leaves the indices still to visit unchanged.
          for (int i = occupiedZones.Count - 1; i >= 0; --i)
          {
              var hero = heroService.GetHero<IBattleHeroEntity>(occupiedZones[i].InGameId);
              if (!hero.IsAlive)
              {
                  var zone = occupiedZones[i];
                  ClearPoints(zone);
                  occupiedZones.Remove(zone);
                  SignalRegistry<Teams, SpawnZoneVO>.Get<GridZoneStateChangedSignal>().Dispatch(team, zone);
              }
          }
      }

     
      /// <summary>
      /// Computes the zone's centroid: the sum of the cells' world positions divided by the cell
      /// count, so the zone needs at least one cell. For example, two cells at world X 0 and 2 give
      /// X 1.
      /// </summary>
      public RVector3 GetSpawnLocation(SpawnZoneVO zone)
      {
          RVector3 spawnLocation = RVector3.Zero;
          for (int i = 0; i < zone.Cells.Count; i++)
          {
              var cellVo = zone.Cells[i];
              var cell = battleFieldModel.GridCells[cellVo.X, cellVo.Y];
              spawnLocation += cell.WorldPosition;
          }
          spawnLocation /= zone.Cells.Count;
          return spawnLocation;
      }

      /// <summary>
      /// Lists every cell of the team grid in global coordinates, offset by the grid origin's
      /// Position, in random order.
      /// </summary>
      internal List<Cell> GetShuffledCells(Teams team)
      {
          List<Cell> cells = new List<Cell>();
          var teamGrid = battleFieldModel.TeamsGrid[team];
          var jump = teamGrid[Cell.Zero].Position;
          for (int x = 0; x < teamGrid.Width; x++)
          {
              for (int y = 0; y < teamGrid.Height; y++)
              {
                  cells.Add(new Cell(x + jump.X, y + jump.Y));
              }
          }
          ListHelper.Shuffle(cells);
          return cells;
      }

      /// <summary>
      /// Removes only the cell-to-zone entries; the zone stays in OccupiedZones, which callers
      /// update themselves.
      /// </summary>
      public void ClearPoints(SpawnZoneVO zone)
      {
          for (int i = 0; i < zone.Cells.Count; i++)
          {
              var cellLocation = zone.Cells[i];
              var cell = battleFieldModel.GridCells[cellLocation.X, cellLocation.Y];
              if (battleFieldModel.OccupiedGridCells.ContainsKey(cell))
              {
                  battleFieldModel.OccupiedGridCells.Remove(cell);
              }
          }
      }

      /// <summary>
      /// Frees every zone's cells first, then empties the team's zone list.
      /// </summary>
      internal void CleanZones(Teams team)
      {
          var zones = GetSpawnZones(team);
          for (int i = 0; i < zones.Count; i++)
          {
              ClearPoints(zones[i]);
          }
          zones.Clear();
      }

      /// <summary>
      /// Same linear search as GetZoneFromHero; returns INVALID when no zone matches.
      /// </summary>
      public SpawnZoneVO GetSpawnZoneByIngameId(int ingameid, Teams team)
      {
          for (int i = 0; i < battleFieldModel.OccupiedZones[team].Count; i++)
          {
              if (battleFieldModel.OccupiedZones[team][i].InGameId == ingameid) 
                  return battleFieldModel.OccupiedZones[team][i];
          }
          return SpawnZoneVO.INVALID;
      }

      public int GetTeamGridWidth(Teams team)
      {
          return battleFieldModel.TeamsGrid[team].Width;
      }

      public int GetTeamGridHeight(Teams team)
      {
          return battleFieldModel.TeamsGrid[team].Height;
      }

      public int Height
      {
          get
          {
              return battleFieldModel.Height;
          }
      }

      public int Width
      {
          get
          {
              return battleFieldModel.Width;
          }
      }

      /// <summary>
      /// True when the sizeX by sizeY rectangle anchored at globalCell leaves the team grid, whose
      /// bounds are the Positions of its first and last cells. For example, with a grid spanning X
      /// 10 to 17, anchor X 16 fits width 2 (reaching 17) but not width 3 (reaching 18).
      /// </summary>
      public bool OutOfBounds(Cell globalCell, int sizeX, int sizeY, Teams team)
      {
          var teamGrid = battleFieldModel.TeamsGrid[team];
          var minTeamGrid = teamGrid[0, 0].Position;
          var maxTeamGrid = teamGrid[teamGrid.Width - 1, teamGrid.Height - 1].Position;

          return globalCell.X < minTeamGrid.X || globalCell.Y < minTeamGrid.Y ||
                 globalCell.X + sizeX - 1 > maxTeamGrid.X || globalCell.Y + sizeY - 1 > maxTeamGrid.Y;
      }

      /// <summary>
      /// Clamps each axis separately to the team grid's bounds, giving the nearest cell inside it.
      /// </summary>
      public Cell GetClosestCellInGrid(Cell cell, Teams team)
      {
          var teamGrid = battleFieldModel.TeamsGrid[team];
          var minTeamGridPosition = teamGrid[0, 0].Position;
          var maxTeamGridPosition = teamGrid[teamGrid.Width - 1, teamGrid.Height - 1].Position;

          var clampedX = MathHelper.Clamp(cell.X, minTeamGridPosition.X, maxTeamGridPosition.X);
          var clampedY = MathHelper.Clamp(cell.Y, minTeamGridPosition.Y, maxTeamGridPosition.Y);
          
          return new Cell(clampedX, clampedY);
      }

      public bool HasSpawnZone(GridCellVO gridCell)
      {
          return battleFieldModel.OccupiedGridCells.ContainsKey(gridCell);
      }

      /// <summary>
      /// Maps a team-local cell to its global position through the team grid's indexer.
      /// </summary>
      public Cell ConvertToWorldCellPosition(Cell localCell, Teams team)
      {
          var grid = battleFieldModel.TeamsGrid[team];
          var worldCell = grid[localCell];
          return worldCell.Position;
      }

      /// <summary>
      /// Takes the lowest of the zones' topmost Y values and divides it by the field height; with
      /// no zones the result is 1. For example, topmost Y values 3 and 5 with Height 10 give 0.3.
      /// </summary>
      public float GetDepthPositionPercent(Teams team)
      {
          var occupiedZones = GetSpawnZones(team);
          float currentCellPosition = Height;
          for (int i = 0; i < occupiedZones.Count; i++)
          {
              var occupiedZone = occupiedZones[i];
              var topmostCell = GetTopmostCellPosition(occupiedZone);
              if (currentCellPosition > topmostCell)
                  currentCellPosition = topmostCell;
          }
          return currentCellPosition/Height;
      }

      /// <summary>
      /// Returns the highest Y among the zone's cells; starting at 0 means an empty zone yields 0.
      /// </summary>
      private int GetTopmostCellPosition(SpawnZoneVO zone)
      {
          int currentCellPosition = 0;
          for (int i = 0; i < zone.Cells.Count; i++)
          {
              if (zone.Cells[i].Y > currentCellPosition)
                  currentCellPosition = zone.Cells[i].Y;
          }
          return currentCellPosition;
      }
  }
}
