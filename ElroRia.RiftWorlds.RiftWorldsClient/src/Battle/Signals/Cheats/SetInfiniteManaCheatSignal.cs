/*
 * Signal carrying a bool that switches the infinite mana cheat.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Cheats
{
    public class SetInfiniteManaCheatSignal : Signal<bool>
    {
    }
}
