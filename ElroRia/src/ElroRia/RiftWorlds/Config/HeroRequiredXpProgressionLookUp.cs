/*
 * Builds a two-level serializable lookup of hero required XP progression from a nested int-to-int
 * dictionary, wrapping each inner map in an InnerHeroRequiredXpProgressionLookUp stored under its
 * outer key.
 */
using System;
using Assets;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Config
{
    [Serializable]
    public class HeroRequiredXpProgressionLookUp : SerializableDictionary<int, InnerHeroRequiredXpProgressionLookUp>
    {
        public HeroRequiredXpProgressionLookUp(Dictionary<int, Dictionary<int, Int32>> dictionary)
        {
            foreach (KeyValuePair<int, Dictionary<int, Int32>> entry in dictionary)
            {
                Add(entry.Key, new InnerHeroRequiredXpProgressionLookUp(entry.Value));
            }
        }
    }
}
