/*
 * Goes through each config entry in the game config and has it register its bindings with the
 * registries, using the same fixed sequence of setup calls for every entry. A null entry list is
 * skipped and nothing is bound. Each entry finishes all of its steps before the next entry starts.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Config.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Config.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Content.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands
{
    class InitializeConfigEntriesCommand : Command
    {
        public override void Execute()
        {
            GameConfigService gameConfigService = ServiceRegistry.Get<GameConfigService>();
            var gameConfig = gameConfigService.GameConfig;

            if (gameConfig.ConfigEntries != null)
            {
                for (int i = 0; i < gameConfig.ConfigEntries.Count; ++i)
                {
                    GameConfigEntry configEntry = gameConfig.ConfigEntries[i];

                    // A step can use only signals, models or services bound earlier. Those come
                    // either from an earlier entry in the list or from an earlier step of this
                    // entry. For example, DungeonConfigEntry's network error step fetches
                    // DungeonInvalidErrorSignal, which its own signal step bound.
                    configEntry.SetupSignalCommandBindings();
                    configEntry.SetupConfigurationServiceBindings();
                    configEntry.SetupModelBindings();
                    configEntry.SetupServicesBindings();
                    configEntry.SetupServerCommandBindings();
                    configEntry.SetupEntityUpdateBindings();
                    configEntry.SetupNetworkStatusUpdateBindings();
                    configEntry.SetupNetworkErrorBindings();
                }
            }
        }
    }
}
