/*
 * Ranks runes by star count; comparing a 2-star rune with a 4-star rune gives a negative value.
 */
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model.Sorting
{
    public class RuneSortByStarLevel : BaseComparer<RuneVO>
    {
        public override int SortCriteria(RuneVO x, RuneVO y)
        {
            return x.Stars.CompareTo(y.Stars);
        }
    }
}
