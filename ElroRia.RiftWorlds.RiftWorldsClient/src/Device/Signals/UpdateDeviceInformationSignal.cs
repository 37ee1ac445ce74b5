/*
 * Payload-free signal type requesting that device information be refreshed.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Device.Signals {
    public class UpdateDeviceInformationSignal : Signal {
        public UpdateDeviceInformationSignal() : base() {
        }
    }
}
