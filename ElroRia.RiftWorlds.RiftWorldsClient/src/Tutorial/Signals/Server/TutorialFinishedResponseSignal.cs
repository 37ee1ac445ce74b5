/*
 * A signal with no arguments, raised when the server answers TutorialFinished.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals.Server
{
    public class TutorialFinishedResponseSignal : Signal
    {}
}
