/*
 * A signal with no arguments that runs TutorialFinishedRequestCommand to notify the server.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals.Server
{
    public class TutorialFinishedRequestSignal : Signal
    {}
}
