/*
 * Base for models that go stale after a fixed interval. Each instance registers itself with
 * ExpirationService on construction and starts out outdated. Setting IsOutdated to false stamps
 * ExpirationTimestamp as the current Unix time plus ExpirationInterval, and OnExpired and Reset
 * set it back to true.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication;
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.General.Model
{
    public abstract class ExpireableModel : BaseModel, IExpirable
    {
        private bool isOutdated;

        public abstract int ExpirationInterval { get; }
        public long ExpirationTimestamp { get; internal set; }
        public bool IsOutdated
        {
            get { return isOutdated; }
            // Writing the value already held returns early, so setting false on a valid model does
            // not push expiry forward. For example, a model made valid at time 1000 with interval
            // 60 keeps expiry 1060.
            set
            {
                if (value == isOutdated)
                {
                    return;
                }

                isOutdated = value;
                if (!isOutdated)
                {
                    ExpirationTimestamp = DateTimeHelper.ToUnixTime(DateTime.UtcNow) + ExpirationInterval;
                }
            }
        }

        protected ExpireableModel()
        {
            isOutdated = true;
            // Relies on ExpirationService being bound before any subclass instance is created.
            ServiceRegistry.Get<ExpirationService>().RegisterExpirable(this);
        }

        public bool IsValid()
        {
            return !isOutdated;
        }

        public virtual void OnExpired()
        {
            IsOutdated = true;
        }

        internal override void Reset()
        {
            IsOutdated = true;
        }
    }
}
