/*
 * Holds the hero ids to leave out and the sort mode to use when sorting heroes.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers
{
    public class HeroSortingOptions
    {
        public InternalList<long> ExcludedHeroes;
        public SortModes SortOrder;
    }
}
