/*
 * Signal type carrying a PrimeDayInfoVO, matching the parameter that
 * StartPrimeDayCheatCommand.Execute takes.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Signals.Cheats
{
    public class StartPrimeDayCheatSignal : Signal<PrimeDayInfoVO>
    {
    }
}
