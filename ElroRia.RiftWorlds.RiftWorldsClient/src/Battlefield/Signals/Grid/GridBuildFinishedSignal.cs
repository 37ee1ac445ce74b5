#region Using Clauses

using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;

#endregion

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Grid
{
    /// <summary>
    /// Signal carrying a BattleFieldGridVO; BuildGridCommand dispatches it once the grids and sizes
    /// are set.
    /// </summary>
    public class GridBuildFinishedSignal : Signal<BattleFieldGridVO>
    {
    }
}
