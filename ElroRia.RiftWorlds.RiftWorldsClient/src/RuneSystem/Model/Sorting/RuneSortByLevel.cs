/*
 * Ranks runes by level; for example, comparing level 2 with level 5 gives a negative result.
 */
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model.Sorting
{
    public class RuneSortByLevel : BaseComparer<RuneVO>
    {
        public override int SortCriteria(RuneVO x, RuneVO y)
        {
            return x.Level.CompareTo(y.Level);
        }
    }
}
