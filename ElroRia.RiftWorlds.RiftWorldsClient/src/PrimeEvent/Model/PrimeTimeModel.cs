using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.Model
{
    /// <summary>
    /// Holds information about the prime time.
    /// </summary>
    public class PrimeTimeModel : BasePrimeModel
    {
        /// <summary>
        /// Info object for the prime time.
        /// </summary> 
        public PrimeTimeInfoVO PrimeTimeInfo { get; internal set; }

        /// <summary>
        /// Gets the info object.
        /// </summary>
        /// <returns>The info object.</returns>
        internal override PrimeInfoVO GetPrimeInfo()
        {
            // Null until prime time info has been set; BasePrimeService.Activate refuses to
            // activate while this is null.
            return PrimeTimeInfo;
        }
    }
}
