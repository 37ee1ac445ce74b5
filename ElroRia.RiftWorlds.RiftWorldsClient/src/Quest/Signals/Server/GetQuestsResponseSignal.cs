/*
 * Response signal with no payload, visible only inside its assembly.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server
{
    class GetQuestsResponseSignal : Signal
    {
    }
}
