/*
 * Serializable int-to-int dictionary forming the inner level of RuneUpgradeSCCostLookUp, built
 * through the base constructor.
 */
using System;
using Assets;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Config
{
    [Serializable]
    public class InnerRuneUpgradeSCCostLookUp : SerializableDictionary<int, int>
    {
        public InnerRuneUpgradeSCCostLookUp(Dictionary<int, int> dictionary) : base(dictionary) { }
    }
}
