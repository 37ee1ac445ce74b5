/*
 * Parameterless signal type asking for the drop mana to be updated.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.HeroDrop
{
    public class UpdateDropManaSignal : Signal
    {
    }
}
