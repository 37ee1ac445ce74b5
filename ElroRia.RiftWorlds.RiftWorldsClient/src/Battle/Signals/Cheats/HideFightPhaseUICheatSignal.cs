/*
 * Declares a signal type whose dispatches carry a single bool payload.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Cheats
{
    public class HideFightPhaseUICheatSignal : Signal<bool> { }
}
