/*
 * Creates one instance of each configured external helper implementation and registers it in
 * ExternalDependenciesRegistry under its interface type. This lets lookups such as
 * Get<IFacebookProvider> resolve to it. A null list binds nothing.
 */
using System;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Config.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands
{
    class InitializeExternalsCommand : Command
    {
        public override void Execute()
        {
            GameConfigService gameConfigService = ServiceRegistry.Get<GameConfigService>();
            var gameConfig = gameConfigService.GameConfig;

            if (gameConfig.ExternalHelperProviderEntries != null)
            {
                for (int i = 0; i < gameConfig.ExternalHelperProviderEntries.Count; ++i)
                {
                    var entry = gameConfig.ExternalHelperProviderEntries[i];
                    // Activator.CreateInstance needs a parameterless constructor. The cast throws
                    // if the created type is not an ExternalService.
                    var implementation = (ExternalService)Activator.CreateInstance(entry.Implementation);
                    ExternalDependenciesRegistry.Bind(entry.Interface, implementation);
                }
            }
        }
    }
}
