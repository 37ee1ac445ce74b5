/*
 * Serializable int-to-int dictionary forming the inner level of HeroRequiredXpProgressionLookUp,
 * filled by passing the given dictionary to the base constructor.
 */
using System;
using Assets;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    [Serializable]
    public class InnerHeroRequiredXpProgressionLookUp : SerializableDictionary<int, int>
    {
        public InnerHeroRequiredXpProgressionLookUp(Dictionary<int, int> dictionary) : base(dictionary) { }
    }
}
