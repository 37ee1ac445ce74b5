/*
 * Returns ContentGateVO definitions as an array and exposes UnloadConfiguration as a separate
 * release step.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services.Externals.api
{
    public interface IContentGateConfigurationProvider
    {
        #region '=== public methods ==='

        ContentGateVO[] GetContentGates();
        void UnloadConfiguration();

        #endregion

    }
}
