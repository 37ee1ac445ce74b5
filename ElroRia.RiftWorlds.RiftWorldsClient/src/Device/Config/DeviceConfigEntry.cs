/*
 * Registers the device module with the registries: signal-to-command pairs for the advertising
 * identifier, device information, and exception and warning reports, plus one shared
 * DeviceInfoModel instance. The generic arguments on each SignalRegistry call match the payload
 * the signal carries, such as string and bool for the advertising identifier.
 */
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Device.Config
{
    internal class DeviceConfigEntry : GameConfigEntry
	{
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry.Bind(new UpdateAdvertisingIdentifierSignal(), new UpdateAdvertisingIdentifierCommand());
            SignalRegistry<string, bool>.Bind(new SetAdvertisingIdentifierSignal(), new SetAdvertisingIdentifierCommand());
            SignalRegistry.Bind(new UpdateDeviceInformationSignal(), new UpdateDeviceInformationCommand());

            SignalRegistry<LogCategory, int, string, string>.Bind(new ExceptionErrorReceivedSignal(), new ExceptionErrorReceivedCommand());
            SignalRegistry<LogCategory, int, string, string>.Bind(new WarningReceivedSignal(), new WarningReceivedCommand());
        }

        public override void SetupModelBindings()
        {
			// Constructing DeviceInfoModel reads or creates the account hash through
			// ILocalKeyValueStorageProvider, so that provider must be registered before this runs.
			ModelRegistry.Bind<DeviceInfoModel>(new DeviceInfoModel());
        }
    }
}
