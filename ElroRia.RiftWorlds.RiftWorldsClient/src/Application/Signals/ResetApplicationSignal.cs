/*
 * Carries a flag telling ResetApplicationCommand whether to open the init screen.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals
{
    public class ResetApplicationSignal : Signal<bool>
    {
    }
}
