/*
 * Signal with no payload: its dispatch carries only the event itself.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
    public class RuneSellCancelledSignal : Signal { }
}
