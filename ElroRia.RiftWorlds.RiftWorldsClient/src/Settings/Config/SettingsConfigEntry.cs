/*
 * Registers the settings feature: it binds a SettingsService instance and a SettingsUpdatedSignal
 * with no command attached.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Settings.Config
{
    using Communication;
    using Communication.Config;
    using Communication.Manage;
    using Service;
    using Signals;

    class SettingsConfigEntry : GameConfigEntry
    {
        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new SettingsService());
        }

        public override void SetupSignalCommandBindings()
        {
            // Bound with no command paired to it.
            SignalRegistry.Bind(new SettingsUpdatedSignal());
        }
    }
}
