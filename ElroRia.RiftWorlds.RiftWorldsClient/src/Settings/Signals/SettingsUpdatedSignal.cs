/*
 * Parameterless signal type announcing that the settings were updated.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Settings.Signals
{
    public class SettingsUpdatedSignal : Signal
    {
    }
}
