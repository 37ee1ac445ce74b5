/*
 * Serializable tutorial configuration: battle ids, per-wave helper settings, and the second hero's
 * spawn coordinates, which are tied to named spreadsheet cells.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs
{
  [Serializable]
  public class TutorialConfigurationVO
  {
    public int[] TutorialBattleIds;
    
    public TutorialWaveConfiguration[] Waves;

    [SpreadsheetCell("secondHeroSpawnPosX")]
    public int SecondHeroSpawnPosX;

    [SpreadsheetCell("secondHeroSpawnPosY")]
    public int SecondHeroSpawnPosY;
  }
}
