/*
 * Builds a two-level serializable lookup of hero attribute progression values from a nested
 * int-to-float dictionary, wrapping each inner map in an InnerHeroAttributeProgressionLookup under
 * its outer key.
 */
using System;
using Assets;
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Config
{
    [Serializable]
    public class HeroAttributeProgressionLookup : SerializableDictionary<int, InnerHeroAttributeProgressionLookup>
    {
        public HeroAttributeProgressionLookup(Dictionary<int, Dictionary<int, Single>> dictionary)
        {
            foreach (var entry in dictionary)
            {
                Add(entry.Key, new InnerHeroAttributeProgressionLookup(entry.Value));
            }
        }
    }
}
