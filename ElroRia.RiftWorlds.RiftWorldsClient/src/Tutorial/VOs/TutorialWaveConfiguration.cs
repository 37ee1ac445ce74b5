/*
 * Serializable pair of a wave id and the helper entity configurations that
 * TutorialConfigurationService returns and spawns for that wave.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs
{
  [Serializable]
  public class TutorialWaveConfiguration
  {
    [SpreadsheetCell("WaveId")]
    public int WaveId;
    
    [SpreadsheetCell("Helpers")]
    public BattleEntityConfigurationVO[] Helpers;
  }
}
