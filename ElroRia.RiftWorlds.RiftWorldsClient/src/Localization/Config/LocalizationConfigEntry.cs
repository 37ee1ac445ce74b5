/*
 * Registers RefreshLocalizationSignal without a command, so dispatching it only reaches listeners;
 * the other setup hooks keep the base class behaviour.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Localization.Config
{
    internal class LocalizationConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry.Bind(new RefreshLocalizationSignal());
        }
    }
}
