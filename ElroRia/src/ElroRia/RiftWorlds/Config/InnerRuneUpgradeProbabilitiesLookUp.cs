/*
 * Serializable int-to-float dictionary forming the inner level of RuneUpgradeProbabilitiesLookUp,
 * built through the base constructor.
 */
using System;
using Assets;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Config
{
    [Serializable]
    public class InnerRuneUpgradeProbabilitiesLookUp : SerializableDictionary<int, float>
    {
        public InnerRuneUpgradeProbabilitiesLookUp(Dictionary<int, float> dictionary) : base(dictionary) { }
    }
}
