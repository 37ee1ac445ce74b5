/*
 * Filter that accepts only runes whose star count exactly equals the given number.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Filtering;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model.Filtering
{
    public class RuneStarFilter : IFilter<RuneVO>
    {
        private readonly int stars;

        public RuneStarFilter(int stars)
        {
            this.stars = stars;
        }

        /// <summary>
        /// With stars set to 3, a 3-star rune passes and a 4-star rune does not.
        /// </summary>
        public bool Accepts(RuneVO item)
        {
            return item.Stars == stars;
        }
    }
}
