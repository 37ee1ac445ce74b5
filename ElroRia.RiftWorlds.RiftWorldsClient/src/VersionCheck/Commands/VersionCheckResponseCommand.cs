/*
 * Handles the server's answer to the version check. It copies the server version, balancing
 * version, instance id and zone id into VersionInfoModel, then reads the client's own balancing
 * version from an external provider. If the two balancing versions differ, it logs a warning. A
 * mismatch does not stop the flow, because VersionCheckPassedSignal is dispatched in every case.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Commands
{
    /// <summary>
    /// Processes response to VersionCheckRequest.
    /// Stores the server version info and warns if the balancing versions don't match.
    /// </summary>
    internal class VersionCheckResponseCommand : AGameServerMessageCommand<Com.Elroria.Riftworlds.Protobuf.Entities.VersionCheckResponse>
    {
        public override void HandleResponse()
        {
            Log.Info(LogCategory.VersionCheck, 5, "Version check passed!");
            
            #region Model
            var versionInfo = ElroRia.RiftWorlds.Communication.Manage.ModelRegistry.Get<VersionInfoModel>();
            versionInfo.ServerVersion = MessageObject.ServerVersion;
            versionInfo.ServerBalancingVersion = MessageObject.BalancingVersion;
            versionInfo.ServerInstanceId = MessageObject.InstanceId;
            versionInfo.ServerZoneId = MessageObject.ZoneId;

            // The client value comes from the IBalancingVersionProvider registered as an external
            // dependency and is stored next to the server value in the same model.
            versionInfo.ClientBalancingVersion = Communication.Manage.ExternalDependenciesRegistry.Get<Balancing.Services.External.api.IBalancingVersionProvider>().GetVersion().Version;
            
            // check balancing version
            if (versionInfo.ServerBalancingVersion != versionInfo.ClientBalancingVersion)
            {
                // This is only a warning, and the check still passes below.
                Log.Warning(LogCategory.ApplicationFlow, 1, string.Format("[BALANCING VERSION] The balancing version '{0}' of the client does not fit to the server version '{1}'!",
                    versionInfo.ClientBalancingVersion, versionInfo.ServerBalancingVersion));
            }
            #endregion

            // This is the signal CheckVersionCommand attached to its interaction lock.
            var versionCheckPassedSignal = SignalRegistry.Get<VersionCheckPassedSignal>();
            versionCheckPassedSignal.Dispatch();
        }
    }
}
