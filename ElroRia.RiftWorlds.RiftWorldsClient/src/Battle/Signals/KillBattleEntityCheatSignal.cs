/*
 * Declares a signal carrying an int, the same payload type that KillBattleEntityCheatCommand takes
 * as a hero id.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Cheats;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class KillBattleEntityCheatSignal : Signal<int> { }
}
