/*
 * Declares signals with no arguments that mark the start and end of content loading and content
 * updating, plus a progress signal for updates.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Content.Signals
{
    public class LoadContentFinishedSignal : Communication.Signals.Signal { }

    public class LoadContentStartSignal : Communication.Signals.Signal { }

    public class UpdateContentStartSignal : Communication.Signals.Signal { }

    public class UpdateContentFinishedSignal : Communication.Signals.Signal { }

    public class UpdateContentProgressSignal : Communication.Signals.Signal<int, int, long, long> { }
}
