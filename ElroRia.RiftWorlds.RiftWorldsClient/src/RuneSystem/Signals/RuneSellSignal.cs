/*
 * Signal carrying two ints, matching RuneSellCommand's parameter types.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
    using Communication.Signals;

    public class RuneSellSignal:Signal<int,int>
    {
    }
}
