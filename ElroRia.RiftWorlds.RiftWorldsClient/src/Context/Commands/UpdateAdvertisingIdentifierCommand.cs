/*
 * Logs, then asks the device information provider to request the advertising identifier.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.External;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands
{
    internal class UpdateAdvertisingIdentifierCommand : Command
    {
        public override void Execute()
        {
            Log.Info(LogCategory.ADVERTISING, LogTag.ADVERTISING_MODULE, "Requesting Advertising Identifier...");
            IDeviceInformationProvider deviceInformationProvider = ExternalDependenciesRegistry.Get<IDeviceInformationProvider>();
            // This call only starts the request. The command itself receives no identifier back.
            deviceInformationProvider.RequestAdvertisingIdentifier();
        }
    }
}
