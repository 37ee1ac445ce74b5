/*
 * A signal carrying category, level, log text and stack trace, which matches
 * WarningReceivedCommand's arguments.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient
{
    public class WarningReceivedSignal : Signal<LogCategory, int, string, string>
    {
    }
}
