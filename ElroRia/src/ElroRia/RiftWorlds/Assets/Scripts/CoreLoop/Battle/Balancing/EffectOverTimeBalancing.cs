/*
 * Balancing asset for an effect over time, with Interval and Duration bound to spreadsheet cells
 * of those names and checked by NumberValidator.
 */
using ElroRia.RiftWorlds.Config;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Balancing
{
  public class EffectOverTimeBalancing : ReactBalancingSO
  {
    [NumberValidator(0.01f)]
    [SpreadsheetCell("Interval")]
    public float Interval;

    [SpreadsheetCell("Duration")]
    [NumberValidator(0.1f)]
    public float Duration;
  }
}
