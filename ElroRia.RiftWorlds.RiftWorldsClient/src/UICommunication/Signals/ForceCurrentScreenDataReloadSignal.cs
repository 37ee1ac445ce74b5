/*
 * Declares a signal type that takes no parameters and adds no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Signals {
    public class ForceCurrentScreenDataReloadSignal : Signal {
    }
}
