/*
 * Binds each init entry from the loaded game config to the startup signal through the signal
 * registry. The config service has to be registered, and hold its config, before Execute runs. A
 * null entry list skips all binding. An empty list binds nothing.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Config.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands
{
    internal class InitializeInitEntriesCommand : Command
    {
        public override void Execute()
        {
            GameConfigService configService = ServiceRegistry.Get<GameConfigService>();
            
            GameConfig gameConfig = configService.GameConfig;
            if (gameConfig.InitEntries != null)
            {
                for(int i = 0; i < gameConfig.InitEntries.Count; i++)
                {
                    GameInitEntry entry = gameConfig.InitEntries[i];
                    // The same registry lookup runs on each pass, so every entry is bound to the
                    // signal type the registry returns for StartupSignal.
                    StartupSignal startupSignal = SignalRegistry.Get<StartupSignal>();
                    SignalRegistry.Bind(startupSignal, entry);
                }
            }

        }
    }
}
