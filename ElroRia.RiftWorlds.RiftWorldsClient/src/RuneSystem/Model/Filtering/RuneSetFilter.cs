/*
 * Filter that accepts a rune only when its set id equals the id given at construction.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Filtering;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model.Filtering
{
    public class RuneSetFilter : IFilter<RuneVO>
    {
        private readonly int runeSetId;

        public RuneSetFilter(int runeSetId)
        {
            this.runeSetId = runeSetId;
        }

        /// <summary>
        /// The comparison is exact, so each filter instance matches exactly one set id.
        /// </summary>
        public bool Accepts(RuneVO item)
        {
            return item.SetId == runeSetId;
        }
    }
}
