/*
 * Payload-free signal type announcing that a content update failed.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals {
    public class UpdateContentFailedSignal : Signal {
        public UpdateContentFailedSignal() : base() {
        }
    }
}
