/*
 * [Flags] powers of two combine bitwise, e.g. Tank | Ranged = 1 + 4 = 5; SortModes counts 0 to 2.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums
{
    [Flags]
    public enum HeroTypes
    {
        Tank      = 1,
        Warrior   = 2,
        Ranged    = 4,
        Support   = 8,
        Assassin  = 16,
    }

    public enum SortModes
    {
        Strength,
        EquippedRunes,
        HeroType // always maximum
    }
}
