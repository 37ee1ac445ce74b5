/*
 * A sort criterion that orders RuneVO instances by comparing their Type values.
 */
using System;

using ElroRia.RiftWorlds.GeneralUtilities;

using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model.Sorting
{
    public class RuneSortByShape : BaseComparer<RuneVO>
    {
        public override int SortCriteria(RuneVO x, RuneVO y)
        {
            return x.Type.CompareTo(y.Type);
        }
    }
}
