/*
 * Signal with no payload, named for saving the grid setup.
 */
using ElroRia.RiftWorlds.Communication.Signals;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals
{
    public class SaveGridSetupSignal : Signal
    {
    }
}
