/*
 * Holds the current dungeon zone and its expiry time, and takes part in ExpirationService as an
 * IExpirable. The model starts outdated, and each new timestamp marks it valid and registers it
 * again. Expiry marks it outdated and dispatches ReloadDungeonSignal to fetch fresh data.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Model
{
    public class DungeonProgressModel : BaseModel, IExpirable
    {
        private bool isOutdated;
        private long expirationTimestamp;

        public long ExpirationTimestamp
        {
            get { return expirationTimestamp; }
            internal set
            {
                expirationTimestamp = value;
                // Any assigned timestamp clears the outdated flag, and this setter is the only
                // place that does so.
                isOutdated = false;

                ExpirationService expirationService = ServiceRegistry.Get<ExpirationService>();
                expirationService.RegisterExpirable(this);
            }
        }

        public IDungeonZoneEntity CurrentZone { get; internal set; }

        internal DungeonProgressModel()
        {
            // Stays invalid until ExpirationTimestamp is first assigned.
            isOutdated = true;
        }

        #region IExpirable
        public bool IsValid()
        {
            return !isOutdated;
        }

        public void OnExpired()
        {
            Log.Info(LogCategory.SERVICES, 2, "Dungeon expired!");
            isOutdated = true;

            var reloadDungeonSignal = SignalRegistry.Get<ReloadDungeonSignal>();
            reloadDungeonSignal.Dispatch();
        }
        #endregion
    }
}
