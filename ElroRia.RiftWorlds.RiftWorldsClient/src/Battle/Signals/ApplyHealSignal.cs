/*
 * Declares the signal type whose dispatches carry a HealVO payload.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals
{
    public class ApplyHealSignal : Communication.Signals.Signal<VOs.HealVO> { }
}
