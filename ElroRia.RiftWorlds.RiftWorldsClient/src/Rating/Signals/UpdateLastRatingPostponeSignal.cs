/*
 * Signal with no payload, used to update the last rating postponement.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Rating.Signals
{
    public class UpdateLastRatingPostponeSignal : Signal
    {
    }
}
