/*
 * Reads the next rating timestamp, which UpdateLastRatingPostponeCommand stores as text in the
 * local key-value store, and parses it to a long on every access.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Rating.Model
{
    public class RatingModel : BaseModel
    {
        public const string NextRatingTimeStampKey = "nextRatingTimeStamp";
        private ILocalKeyValueStorageProvider kvStorageProvider;

        public RatingModel()
        {
            kvStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
        }

        internal long NextTimeStamp
        {
            get 
            { 
                var nextRatingTimestampStr = kvStorageProvider.GetString(NextRatingTimeStampKey, "");
                long nextRatingTimestamp = 0;
                // A missing or empty value yields 0; a non-numeric string makes Convert.ToInt64
                // throw a FormatException.
                if (!string.IsNullOrEmpty(nextRatingTimestampStr))
                {
                    nextRatingTimestamp = Convert.ToInt64(nextRatingTimestampStr);
                }

                return nextRatingTimestamp;
            }
        }
    }
}
