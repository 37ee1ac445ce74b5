/*
 * Stores the Unix time 24 hours from now under the same key that RatingModel reads as
 * NextRatingTimeStampKey, overwriting any earlier value.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Rating.Commands
{
    internal class UpdateLastRatingPostponeCommand : Command
    {
        public override void Execute()
        {
            ILocalKeyValueStorageProvider storageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            TimeSpan postponeDuration = new TimeSpan(24, 0, 0); // postpone rating by 1 day
            long nextRatingTimestamp = DateTimeHelper.ToUnixTime(DateTime.UtcNow + postponeDuration);
            // The value is stored as text rather than as an integer, and RatingModel.NextTimeStamp
            // parses it back with Convert.ToInt64.
            storageProvider.SetString("nextRatingTimeStamp", nextRatingTimestamp.ToString());
        }
    }
}
