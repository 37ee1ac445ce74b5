/*
 * Signal with no members of its own, bound by PvEConfigEntry with no command.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server
{
    public class PvEProgressDataReceivedSignal : Signal
    {
        /* -------------------------------- */
    }
}
