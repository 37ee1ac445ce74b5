/*
 * Binds a single new PvEWorldsService in the service registry during binding setup; that service
 * loads its worlds only when first queried.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Config
{
    public class PvEBalancingConfigEntry : GameConfigEntry
    {
        /// <summary>
        /// Setup the balancing service bindings
        /// </summary>
        public override void SetupConfigurationServiceBindings()
        {
            ServiceRegistry.Bind<PvEWorldsService>(new PvEWorldsService());
        }
    }
}
