/*
 * Signal carrying a long and an int, matching RuneEquipCommand's parameters.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals
{
    using Communication.Signals;

    public class RuneEquipSignal : Signal<long, int>
    {
    }
}
