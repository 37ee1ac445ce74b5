/*
 * Signal with no members of its own; PvEConfigEntry binds it to PvEProgressDataRequestCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server
{
    public class PvEProgressDataRequestSignal : Signal
    {
        /* -------------------------------- */
    }
}
