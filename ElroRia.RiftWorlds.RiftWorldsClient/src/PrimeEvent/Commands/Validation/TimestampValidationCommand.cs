using System;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Commands.Validation
{
    /// <summary>
    /// Cares about timestamp expiration for a given expirable entity.
    /// The entity specific validation is done by a concrete command deriving from this command.
    /// </summary>
    class TimestampValidationCommand : Command<IExpirable>
    {
        /// <summary>
        /// Checks the given expirable entity for its expiration status.
        /// </summary>
        /// <param name="expirableEntity">Expirable entity.</param>
        public override void Execute(IExpirable expirableEntity)
        {
            // Inactive entities are skipped, so a timer or service that already expired is not
            // expired a second time by a late tick.
            if (!expirableEntity.IsValid()) return;

            long currentUnixTimestamp = DateTimeHelper.ToUnixTime(DateTime.UtcNow);
            // The comparison uses whole Unix seconds, so an entity expires on the tick where the
            // current second reaches its timestamp, not strictly after it.
            if (expirableEntity.ExpirationTimestamp <= currentUnixTimestamp)
            {
                expirableEntity.OnExpired();
            }
        }
    }
}
