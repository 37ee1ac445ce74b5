/*
 * Sets IgnoreNetworkConnectionStateUpdates to true on the shared
 * NetworkConnectionStateCommandMappingModel. This command never resets the flag, so the effect
 * lasts for as long as that model instance is in use.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Cheats
{
    internal class DisableNetworkConnectionStatusCheckCheatCommand : Command
    {
        public override void Execute()
        {
            NetworkConnectionStateCommandMappingModel mappingModel =
                ModelRegistry.Get<NetworkConnectionStateCommandMappingModel>();
            mappingModel.IgnoreNetworkConnectionStateUpdates = true;
        }
    }
}
