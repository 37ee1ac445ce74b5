using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
    /// <summary>
    /// Signal to indicate whether an equipped rune powerup was successful. 
    /// Sent from server to client.
    /// </summary>
    public class RunePowerupResponseSignal : Signal<bool, RuneVO>   // bool success | out newlyPoweredUpRune
    {
    }
}
