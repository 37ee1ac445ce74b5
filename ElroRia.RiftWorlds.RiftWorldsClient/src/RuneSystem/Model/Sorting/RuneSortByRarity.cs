/*
 * Ranks runes by how many secondary effects they have, so a rune with 1 effect compares below a
 * rune with 3.
 */
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model.Sorting
{
    public class RuneSortByRarity : BaseComparer<RuneVO>
    {
        public override int SortCriteria(RuneVO x, RuneVO y)
        {
            return x.SecondaryEffects.Count.CompareTo(y.SecondaryEffects.Count);
        }
    }
}
