/*
 * Writes the advertising identifier and its tracking flag into DeviceInfoModel, logs both values,
 * then sends the device-information tracking event.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands
{
    internal class SetAdvertisingIdentifierCommand : Command<string, bool>
    {
        public override void Execute(string advertisingIdentifier, bool trackingEnabled)
        {
            Log.Info(LogCategory.ADVERTISING, LogTag.ADVERTISING_MODULE, "Set advertising identifier information: " + advertisingIdentifier + " - " + trackingEnabled);

            ModelRegistry.Get<DeviceInfoModel>().AdvertisingIdentifier = advertisingIdentifier;
            ModelRegistry.Get<DeviceInfoModel>().AdvertisingIdentifierTrackingEnabled = trackingEnabled;

            // Called only after both model fields are set, so anything the helper reads from
            // DeviceInfoModel already holds the new values.
            TrackingEventHelper.TrackUnityDeviceInformation();
        }
    }
}
